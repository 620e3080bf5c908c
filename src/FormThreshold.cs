/*
 * Shows the current threshold, and an instruction text and a coin list read from the app file.
 * Load sets the threshold label first, outside the try. It then reads ClassUtil.ReadAppFile and
 * fills the read-only instruction box and one list row per UserCrypto. If any of that throws, the
 * error is written to the log, and whatever was filled before the failure stays.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
    public class FormThreshold : Form
    {
        private IContainer components = null;
        private Label lblThreshold;
        private TextBox txtInstruction;
        private ListView listViewCoins;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnClose;

        public FormThreshold()
        {
            InitializeComponent();
        }

        private void FormThreshold_Load(object sender, EventArgs e)
        {
            // F2 gives two decimals, so 12.5 shows as "12.50".
            lblThreshold.Text = "Current threshold: " + ClassUtil.GetCurrentThreshold().ToString("F2");
            try
            {
                AppFile app = ClassUtil.ReadAppFile();
                txtInstruction.Text = app.instruction;
                foreach (UserCrypto crypto in app.userCrypto)
                {
                    // The first column shows name and coin, as "name (coin)". The address goes in
                    // as a subitem, which the Details view shows in the second column.
                    ListViewItem lv = new ListViewItem(crypto.name + " (" + crypto.coin + ")");
                    lv.SubItems.Add(crypto.address);
                    listViewCoins.Items.Add(lv);
                }
            }
            catch (Exception ex)
            {
                ClassUtil.WriteLogFile("Error on FormThreshold_Load() - " + ex.Message);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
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
        /// View.Details is what makes the two column headers and their subitems visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblThreshold = new Label();
            this.txtInstruction = new TextBox();
            this.listViewCoins = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblThreshold
            // 
            this.lblThreshold.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblThreshold.Location = new Point(12, 12);
            this.lblThreshold.Name = "lblThreshold";
            this.lblThreshold.Size = new Size(560, 25);
            this.lblThreshold.TabIndex = 0;
            // 
            // txtInstruction
            // 
            this.txtInstruction.Location = new Point(12, 45);
            this.txtInstruction.Multiline = true;
            this.txtInstruction.Name = "txtInstruction";
            this.txtInstruction.ReadOnly = true;
            this.txtInstruction.ScrollBars = ScrollBars.Vertical;
            this.txtInstruction.Size = new Size(560, 110);
            this.txtInstruction.TabIndex = 1;
            // 
            // listViewCoins
            // 
            this.listViewCoins.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listViewCoins.FullRowSelect = true;
            this.listViewCoins.GridLines = true;
            this.listViewCoins.Location = new Point(12, 165);
            this.listViewCoins.Name = "listViewCoins";
            this.listViewCoins.Size = new Size(560, 130);
            this.listViewCoins.TabIndex = 2;
            this.listViewCoins.View = View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Coin";
            this.columnHeader1.Width = 150;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Address";
            this.columnHeader2.Width = 400;
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(448, 305);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(124, 42);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormThreshold
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 359);
            this.Controls.Add(this.lblThreshold);
            this.Controls.Add(this.txtInstruction);
            this.Controls.Add(this.listViewCoins);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormThreshold";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Threshold";
            this.Load += new EventHandler(this.FormThreshold_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
