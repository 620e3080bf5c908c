/*
 * A Windows Forms dialog that lists delivery orders from this month's and the two previous months'
 * DoorDash and Grubhub log files, and manages a separate blocked-customer file. It rebuilds the
 * shared orderList either from those logs or from BlockedList.dat, then copies it into the list
 * view. The Block and Unblock buttons read the selected row's columns by position. They append
 * that row as one " @ "-joined line, or remove an exactly matching line, and then reload whichever
 * view the showingAll flag marks as active.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
  public class FormDoNotConfirm : Form
  {
    public class Order
    {
      public DateTime Time { get; set; }
      public string Company { get; set; }
      public string Name { get; set; }
      public string Amount { get; set; }
      public string OrderNumber { get; set; }
    }

    /// <summary>
    /// True because the form opens on the order-log view; Unblock uses it to decide which source to
    /// reload.
    /// </summary>
    private bool showingAll = true;
    /// <summary>
    /// Scratch instance reused by both readers; each parsed line gets a new Order before it is
    /// added.
    /// </summary>
    private Order order;
    private List<Order> orderList = new List<Order>();

    private IContainer components = null;
    private Panel panelMain;
    private ListView listViewOrders;
    private ColumnHeader columnHeader1;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private Button btnClose;
    private Button btnUnblock;
    private Button btnBlock;
    private Button btnShowAll;
    private Button btnShowBlocked;

    public FormDoNotConfirm()
    {
      InitializeComponent();
    }

    private void btnClose_Click(object sender, EventArgs e)
    {
      Close();
    }

    string programLogFolder = Program.logDir;

    private void ReadFilesAll()
    {
      StreamReader sr = null;
      string entry = null;
      FileInfo[] files;
      List<FileInfo[]> listFileInfo = new List<FileInfo[]>();
      DateTime fileCheckTime;

      string yyyymm = null;
      DirectoryInfo di = new DirectoryInfo(programLogFolder);

      orderList.Clear();

      // Checks the current month and the two before it; the year is padded to four digits and the
      // month to two, so the file pattern is the text YYYYMM wrapped in wildcards.
      for (int i = 0; i < 3; i++)
      {
        fileCheckTime = DateTime.Now.AddMonths(-i);
        yyyymm = fileCheckTime.Year.ToString("0000") + fileCheckTime.Month.ToString("00");

        files = di.GetFiles("*" + yyyymm + "*");

        if (files.Length > 0)
        {
          listFileInfo.Add(files);
        }
      }

      try
      {
        foreach (var filesEntry in listFileInfo)
        {
          foreach (FileInfo fi in filesEntry)
          {
            // Only files whose names begin with either delivery prefix are parsed, even when other
            // files match the month pattern.
            if (fi.Name.StartsWith("DoorDash") || fi.Name.StartsWith("Grubhub"))
            {
              sr = new StreamReader(Path.Combine(programLogFolder, fi.Name));

              while ((entry = sr.ReadLine()) != null)
              {
                order = new Order();

                // Each line is split on '@' into time, customer name, and "orderNumber : $amount".
                // The third part is split again on ':' and the leading '$' is stripped from the
                // amount.
                order.Time = Convert.ToDateTime(entry.Split('@')[0]);
                order.Name = entry.Split('@')[1].Trim();
                order.OrderNumber = entry.Split('@')[2].Split(':')[0].Trim();
                order.Amount = entry.Split('@')[2].Split(':')[1].Trim().TrimStart('$');
                // The company is the file name up to its first space.
                order.Company = fi.Name.Split(' ')[0];

                orderList.Add(order);
              }

              sr.Close();
            }
          }
        }

        //order is descending
        orderList.Sort((y, x) => x.Time.CompareTo(y.Time));
      }
      catch (Exception)
      {
        // Any bad line or I/O error stops all further reading. Orders parsed before it stay in the
        // list, and because the sort is skipped they stay in file order.
        if (sr != null) sr.Close();
      }
    }

    /// <summary>
    /// Subitem positions 0 to 4 are Time, Company, Name, Amount and Order Number; the block and
    /// unblock handlers index the selected row by these positions.
    /// </summary>
    private void PopulateListView()
    {
      listViewOrders.Items.Clear();

      ListViewItem lv;

      foreach (var orderItem in orderList)
      {
        // The time is written in the culture's general "G" format, and ReadBlockedList parses that
        // same text back with Convert.ToDateTime.
        lv = new ListViewItem(orderItem.Time.ToString("G"));
        lv.SubItems.Add(orderItem.Company);
        lv.SubItems.Add(orderItem.Name);
        lv.SubItems.Add(orderItem.Amount);
        lv.SubItems.Add(orderItem.OrderNumber);

        listViewOrders.Items.Add(lv);
      }
    }

    private void FormDoNotConfirm_Load(object sender, EventArgs e)
    {
      ReadFilesAll();
      PopulateListView();
    }

    private void btnBlock_Click(object sender, EventArgs e)
    {
      bool blocked = false;
      string entry = null;
      StreamReader sr = null;

      if (listViewOrders.Items.Count > 0)
      {
        // MultiSelect is off, so this only rules out having nothing selected.
        if (listViewOrders.SelectedItems.Count == 1)
        {
          if (File.Exists(Path.Combine(programLogFolder, "BlockedList.dat")))
          {
            using (sr = new StreamReader(Path.Combine(programLogFolder, "BlockedList.dat")))
            {
              while ((entry = sr.ReadLine()) != null)
              {
                // This matches the customer name in a blocked line's name field only.
                string[] entries = entry.Split('@');
                if (entries.Length > 2 && entries[2].Trim() == listViewOrders.SelectedItems[0].SubItems[2].Text)
                {
                  blocked = true;
                  break;
                }
              }
            }
          }

          if (blocked)
          {
            MessageBox.Show(listViewOrders.SelectedItems[0].SubItems[2].Text + " is already found in blocked list.");
          }
          else
          {
            string msg = "When auto-confirm is on, order from " + listViewOrders.SelectedItems[0].SubItems[2].Text + " will be printed but will not be confirmed automatically, " +
                        "and printer will print warning message." +
                        "If you want to confirm, use e-mail or automated call from delivery company." + Environment.NewLine +
                        "Click OK to block this customer.";

            DialogResult result = MessageBox.Show(msg, "Block Order", MessageBoxButtons.OKCancel);

            if (result.Equals(DialogResult.OK))
            {
              try
              {
                // Opened in append mode, so the file is created on first use and each block adds
                // one line.
                StreamWriter sw = new StreamWriter(Path.Combine(programLogFolder, "BlockedList.dat"), true);

                // The line stores time, company, name, amount and order number in that order,
                // which is the field order ReadBlockedList expects.
                sw.WriteLine(listViewOrders.SelectedItems[0].Text + " @ " +
                             listViewOrders.SelectedItems[0].SubItems[1].Text + " @ " +
                             listViewOrders.SelectedItems[0].SubItems[2].Text + " @ " +
                             listViewOrders.SelectedItems[0].SubItems[3].Text + " @ " +
                             listViewOrders.SelectedItems[0].SubItems[4].Text);
                sw.Close();

                MessageBox.Show(listViewOrders.SelectedItems[0].SubItems[2].Text + " is blocked.");
              }
              catch (Exception ex)
              {
                MessageBox.Show("Error on block order - " + ex.Message);
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Copies every BlockedList.dat line except those equal to target into a temp file, then swaps
    /// it in. Returns true when a line was removed and no exception occurs.
    /// </summary>
    private bool Unblock(string target)
    {
      bool found = false;
      // The temp file is created in the system temp folder, not in the log folder.
      string tempFile = Path.GetTempFileName();

      StreamReader sr = null;

      try
      {
        if (File.Exists(Path.Combine(programLogFolder, "BlockedList.dat")))
        {
          using (sr = new StreamReader(Path.Combine(programLogFolder, "BlockedList.dat")))
          {
            using (StreamWriter sw = new StreamWriter(tempFile))
            {
              string line;
              while ((line = sr.ReadLine()) != null)
              {
                // Matching compares the whole line, so every identical duplicate is dropped. A row
                // whose displayed text differs at all from the stored line, such as a reformatted
                // time, is not removed.
                if (line != target)
                  sw.WriteLine(line);
                else
                  found = true;
              }
            }
          }
        }

        // This runs even when BlockedList.dat does not exist. File.Delete does not throw for a
        // missing file, so the empty temp file is moved in and the method returns false.
        File.Delete(Path.Combine(programLogFolder, "BlockedList.dat"));
        File.Move(tempFile, Path.Combine(programLogFolder, "BlockedList.dat"));
      }
      catch (Exception ex)
      {
        found = false;
        MessageBox.Show("Error on unblock order - " + ex.Message);
      }

      return found;
    }

    private void btnUnblock_Click(object sender, EventArgs e)
    {
      string target = null;

      if (listViewOrders.Items.Count > 0)
      {
        if (listViewOrders.SelectedItems.Count == 1)
        {
          // The unblock confirmation is offered only when this check on the selected customer name
          // passes; otherwise the not-found message is shown directly.
          if (ClassUtil.IsBlockedCustomer(listViewOrders.SelectedItems[0].SubItems[2].Text))
          {
            string msg = "Unblock " + listViewOrders.SelectedItems[0].SubItems[2].Text + "?" + Environment.NewLine +
                         "Click OK to unblock this customer.";

            DialogResult result = MessageBox.Show(msg, "Unblock Order", MessageBoxButtons.OKCancel);

            if (result.Equals(DialogResult.OK))
            {
              // Rebuilt with the same separator and column order that btnBlock_Click writes, so it
              // can equal the stored line.
              target = listViewOrders.SelectedItems[0].Text + " @ " +
                               listViewOrders.SelectedItems[0].SubItems[1].Text + " @ " +
                               listViewOrders.SelectedItems[0].SubItems[2].Text + " @ " +
                               listViewOrders.SelectedItems[0].SubItems[3].Text + " @ " +
                               listViewOrders.SelectedItems[0].SubItems[4].Text;

              if (Unblock(target))
              {
                MessageBox.Show(listViewOrders.SelectedItems[0].SubItems[2].Text + " is unblocked.");

                // Reloads the view that was showing, so the unblocked entry disappears from the
                // blocked view.
                if (showingAll)
                {
                  ReadFilesAll();
                }
                else
                {
                  ReadBlockedList();
                }

                PopulateListView();
              }
              else
              {
                MessageBox.Show("Could not find " + listViewOrders.SelectedItems[0].SubItems[2].Text + " in blocked list.");
              }
            }
          }
          else
          {
            MessageBox.Show("Could not find " + listViewOrders.SelectedItems[0].SubItems[2].Text + " in blocked list.");
          }      
        }
      }
    }

    private void btnShowBlocked_Click(object sender, EventArgs e)
    {
      showingAll = false;

      ReadBlockedList();
      PopulateListView();
    }

    private void ReadBlockedList()
    {
      string entry = null;
      string[] entries = null;

      if (File.Exists(Path.Combine(programLogFolder, "BlockedList.dat")))
      {
        StreamReader sr = new StreamReader(Path.Combine(programLogFolder, "BlockedList.dat"));
        // Cleared only when the file exists; when it is missing, the previous list stays and the
        // caller's PopulateListView shows it again.
        orderList.Clear();

        while ((entry = sr.ReadLine()) != null)
        {
          entries = entry.Split('@');

          // Field indices follow the order written by btnBlock_Click. A line with fewer than five
          // '@' parts throws here and is not caught, and neither the reader nor the rest of the
          // list is handled.
          order = new Order
          {
            Time = Convert.ToDateTime(entries[0]),
            Name = entries[2].Trim(),
            OrderNumber = entries[4].Trim(),
            Amount = entries[3].Trim(),
            Company = entries[1].Trim()
          };

          orderList.Add(order);
        }

        if (sr != null) sr.Close();
      }
      else
      {
        MessageBox.Show("No blocked list found.");
      }

    }

    private void btnShowAll_Click(object sender, EventArgs e)
    {
      showingAll = true;
      ReadFilesAll();
      PopulateListView();
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out a borderless dialog with a five-column, full-row, single-select details list and
    /// five buttons, and wires each button to its click handler and the form to its Load handler.
    /// </summary>
    private void InitializeComponent()
    {
      this.panelMain = new Panel();
      this.listViewOrders = new ListView();
      this.columnHeader1 = new ColumnHeader();
      this.columnHeader2 = new ColumnHeader();
      this.columnHeader3 = new ColumnHeader();
      this.columnHeader4 = new ColumnHeader();
      this.columnHeader5 = new ColumnHeader();
      this.btnClose = new Button();
      this.btnShowAll = new Button();
      this.btnBlock = new Button();
      this.btnUnblock = new Button();
      this.btnShowBlocked = new Button();
      this.panelMain.SuspendLayout();
      this.SuspendLayout();
      // 
      // panelMain
      // 
      this.panelMain.BackColor = SystemColors.Control;
      this.panelMain.Controls.Add(this.btnShowBlocked);
      this.panelMain.Controls.Add(this.btnUnblock);
      this.panelMain.Controls.Add(this.btnBlock);
      this.panelMain.Controls.Add(this.btnShowAll);
      this.panelMain.Controls.Add(this.btnClose);
      this.panelMain.Controls.Add(this.listViewOrders);
      this.panelMain.Location = new Point(12, 12);
      this.panelMain.Name = "panelMain";
      this.panelMain.Size = new Size(824, 327);
      this.panelMain.TabIndex = 0;
      // 
      // listViewOrders
      // 
      this.listViewOrders.BackColor = SystemColors.Window;
      this.listViewOrders.Columns.AddRange(new ColumnHeader[] {
        this.columnHeader1,
        this.columnHeader2,
        this.columnHeader3,
        this.columnHeader4,
        this.columnHeader5});
      this.listViewOrders.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.listViewOrders.FullRowSelect = true;
      this.listViewOrders.GridLines = true;
      this.listViewOrders.HideSelection = false;
      this.listViewOrders.Location = new Point(0, 0);
      this.listViewOrders.MultiSelect = false;
      this.listViewOrders.Name = "listViewOrders";
      this.listViewOrders.Size = new Size(822, 276);
      this.listViewOrders.TabIndex = 1;
      this.listViewOrders.UseCompatibleStateImageBehavior = false;
      this.listViewOrders.View = View.Details;
      // 
      // columnHeader1
      // 
      this.columnHeader1.Text = "Time";
      this.columnHeader1.Width = 240;
      // 
      // columnHeader2
      // 
      this.columnHeader2.Text = "From";
      this.columnHeader2.Width = 120;
      // 
      // columnHeader3
      // 
      this.columnHeader3.Text = "Name";
      this.columnHeader3.Width = 140;
      // 
      // columnHeader4
      // 
      this.columnHeader4.Text = "Amt";
      this.columnHeader4.TextAlign = HorizontalAlignment.Right;
      this.columnHeader4.Width = 80;
      // 
      // columnHeader5
      // 
      this.columnHeader5.Text = "Order Number";
      this.columnHeader5.Width = 200;
      // 
      // btnClose
      // 
      this.btnClose.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnClose.Location = new Point(697, 282);
      this.btnClose.Name = "btnClose";
      this.btnClose.Size = new Size(124, 42);
      this.btnClose.TabIndex = 2;
      this.btnClose.Text = "Close";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new EventHandler(this.btnClose_Click);
      // 
      // btnShowAll
      // 
      this.btnShowAll.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnShowAll.Location = new Point(3, 282);
      this.btnShowAll.Name = "btnShowAll";
      this.btnShowAll.Size = new Size(144, 42);
      this.btnShowAll.TabIndex = 3;
      this.btnShowAll.Text = "Show Orders";
      this.btnShowAll.UseVisualStyleBackColor = true;
      this.btnShowAll.Click += new EventHandler(this.btnShowAll_Click);
      // 
      // btnBlock
      // 
      this.btnBlock.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnBlock.Location = new Point(352, 282);
      this.btnBlock.Name = "btnBlock";
      this.btnBlock.Size = new Size(85, 42);
      this.btnBlock.TabIndex = 4;
      this.btnBlock.Text = "Block";
      this.btnBlock.UseVisualStyleBackColor = true;
      this.btnBlock.Click += new EventHandler(this.btnBlock_Click);
      // 
      // btnUnblock
      // 
      this.btnUnblock.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnUnblock.Location = new Point(443, 282);
      this.btnUnblock.Name = "btnUnblock";
      this.btnUnblock.Size = new Size(85, 42);
      this.btnUnblock.TabIndex = 5;
      this.btnUnblock.Text = "Unblock";
      this.btnUnblock.UseVisualStyleBackColor = true;
      this.btnUnblock.Click += new EventHandler(this.btnUnblock_Click);
      // 
      // btnShowBlocked
      // 
      this.btnShowBlocked.Font = new Font("Microsoft Sans Serif", 10.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
      this.btnShowBlocked.Location = new Point(153, 282);
      this.btnShowBlocked.Name = "btnShowBlocked";
      this.btnShowBlocked.Size = new Size(136, 42);
      this.btnShowBlocked.TabIndex = 6;
      this.btnShowBlocked.Text = "Show Blocked";
      this.btnShowBlocked.UseVisualStyleBackColor = true;
      this.btnShowBlocked.Click += new EventHandler(this.btnShowBlocked_Click);
      // 
      // FormDoNotConfirm
      // 
      this.AutoScaleDimensions = new SizeF(8F, 16F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.BackColor = SystemColors.ControlDarkDark;
      this.ClientSize = new Size(849, 351);
      this.Controls.Add(this.panelMain);
      this.FormBorderStyle = FormBorderStyle.None;
      this.Name = "FormDoNotConfirm";
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Text = "FormDoNotConfirm";
      this.Load += new EventHandler(this.FormDoNotConfirm_Load);
      this.panelMain.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
