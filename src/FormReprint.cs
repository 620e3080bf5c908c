/*
 * Lists the orders returned by ClassUtil.GetSavedOrders and reprints the one the user picks. The
 * load handler adds one list box line per order, in the same order as orderList, so a list box
 * index is also an index into orderList. btnReprint_Click relies on this when it passes the
 * selected order to ClassUtil.PrintOrderFromList.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
    public class FormReprint : Form
    {
        /// <summary>
        /// Starts as an empty list so the field is not null before Load replaces it.
        /// </summary>
        private List<Order> orderList = new List<Order>();

        private IContainer components = null;
        private ListBox listBoxOrders;
        private Button btnReprint;
        private Button btnClose;

        public FormReprint()
        {
            InitializeComponent();
        }

        private void FormReprint_Load(object sender, EventArgs e)
        {
            orderList = ClassUtil.GetSavedOrders();
            foreach (Order order in orderList)
            {
                // Each line is company, id and customer separated by two spaces, for example "X
                // 123  Smith".
                listBoxOrders.Items.Add(order.DeliveryCompany + "  " + order.OrderId + "  " + order.Customer);
            }
        }

        private void btnReprint_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no line is selected.
            if (listBoxOrders.SelectedIndex > -1)
            {
                if (ClassUtil.PrintOrderFromList(orderList[listBoxOrders.SelectedIndex]))
                {
                    MessageBox.Show("Order is printed.", "Print Delivery Order");
                }
                else
                {
                    MessageBox.Show("Failed to print order.", "Print Delivery Order");
                }
            }
            else
            {
                MessageBox.Show("Select order to reprint.", "Print Delivery Order");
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
        /// Sorted is left false, which keeps list box positions matching orderList.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxOrders = new ListBox();
            this.btnReprint = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // listBoxOrders
            // 
            this.listBoxOrders.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.listBoxOrders.Location = new Point(12, 12);
            this.listBoxOrders.Name = "listBoxOrders";
            this.listBoxOrders.Size = new Size(460, 264);
            this.listBoxOrders.TabIndex = 0;
            // 
            // btnReprint
            // 
            this.btnReprint.Location = new Point(12, 285);
            this.btnReprint.Name = "btnReprint";
            this.btnReprint.Size = new Size(124, 42);
            this.btnReprint.TabIndex = 1;
            this.btnReprint.Text = "Reprint";
            this.btnReprint.UseVisualStyleBackColor = true;
            this.btnReprint.Click += new EventHandler(this.btnReprint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(348, 285);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(124, 42);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormReprint
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 339);
            this.Controls.Add(this.listBoxOrders);
            this.Controls.Add(this.btnReprint);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormReprint";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Reprint";
            this.Load += new EventHandler(this.FormReprint_Load);
            this.ResumeLayout(false);
        }
    }
}
