/*
 * A fixed dialog that mails the user's message to the address in the ContactEmail app setting. On
 * load the email box is filled from ClassUtil.GetUserEmail, and the user may edit it. Send checks
 * that a message was typed, builds the subject and an HTML-style body, and reports whether
 * ClassUtil.SendMail returned true.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Windows.Forms;

namespace Print_Delivery_Order
{
    public class FormContact : Form
    {
        private IContainer components = null;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblMessage;
        private TextBox txtMessage;
        private Button btnSend;
        private Button btnClose;

        public FormContact()
        {
            InitializeComponent();
        }

        private void FormContact_Load(object sender, EventArgs e)
        {
            txtEmail.Text = ClassUtil.GetUserEmail();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // A message of only spaces or line breaks counts as empty, so nothing is sent.
            if (txtMessage.Text.Trim().Length > 0)
            {
                this.Cursor = Cursors.WaitCursor;
                // The trimmed email goes into both the subject and the first body line. Each
                // Environment.NewLine becomes <br>, so "Hi" and "Bye" on two lines arrive as
                // "From: x<br>Hi<br>Bye".
                bool sent = ClassUtil.SendMail(ConfigurationManager.AppSettings["ContactEmail"], "Print Delivery Order - Contact from " + txtEmail.Text.Trim(),
                    "From: " + txtEmail.Text.Trim() + "<br>" + txtMessage.Text.Trim().Replace(Environment.NewLine, "<br>"));
                this.Cursor = Cursors.Default;

                if (sent)
                {
                    // The text is cleared only on success, so a failed message stays in the box
                    // and can be sent again.
                    txtMessage.Clear();
                    MessageBox.Show("Message was sent.", "Print Delivery Order");
                }
                else
                {
                    MessageBox.Show("Failed to send message.", "Print Delivery Order");
                }
            }
            else
            {
                MessageBox.Show("Enter message.", "Print Delivery Order");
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
        /// Wires the Load event here, which is what makes FormContact_Load fill the email box when
        /// the form is shown.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblMessage = new Label();
            this.txtMessage = new TextBox();
            this.btnSend = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblEmail
            // 
            this.lblEmail.Location = new Point(12, 15);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(80, 20);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Your email:";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(98, 12);
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(374, 22);
            this.txtEmail.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.Location = new Point(12, 45);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new Size(80, 20);
            this.lblMessage.TabIndex = 2;
            this.lblMessage.Text = "Message:";
            // 
            // txtMessage
            // 
            this.txtMessage.Location = new Point(98, 45);
            this.txtMessage.Multiline = true;
            this.txtMessage.Name = "txtMessage";
            this.txtMessage.ScrollBars = ScrollBars.Vertical;
            this.txtMessage.Size = new Size(374, 150);
            this.txtMessage.TabIndex = 3;
            // 
            // btnSend
            // 
            this.btnSend.Location = new Point(218, 205);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(124, 42);
            this.btnSend.TabIndex = 4;
            this.btnSend.Text = "Send";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(348, 205);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(124, 42);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormContact
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(484, 259);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.txtEmail);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.txtMessage);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormContact";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Contact Us";
            this.Load += new EventHandler(this.FormContact_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
