/*
 * Lets the user raise the stored threshold by entering a cryptocurrency transaction id. On load,
 * the coin combo box is filled from the app file's userCrypto entries in the same order, so its
 * selected index picks the matching entry. Check first refuses a transaction already listed in
 * CreditedList.dat, then asks the payment service how much the transaction paid to the coin's
 * address. It raises the threshold by that amount through ClassUtil.ChangeThreshold and only then
 * records the transaction as credited.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Print_Delivery_Order
{
    public class FormAdjustThreshold : Form
    {
        /// <summary>
        /// Its indexes must line up with cBoxCoin's items, since btnCheck_Click picks the entry by
        /// SelectedIndex.
        /// </summary>
        private List<UserCrypto> userCrypto = new List<UserCrypto>();
        private string creditedFile = Program.logDir + "CreditedList.dat";

        private IContainer components = null;
        private Label lblCoin;
        private ComboBox cBoxCoin;
        private Label lblTransaction;
        private TextBox txtTransaction;
        private Button btnCheck;
        private Button btnClose;

        public FormAdjustThreshold()
        {
            InitializeComponent();
        }

        private void FormAdjustThreshold_Load(object sender, EventArgs e)
        {
            try
            {
                userCrypto = ClassUtil.ReadAppFile().userCrypto;
                foreach (UserCrypto crypto in userCrypto)
                {
                    cBoxCoin.Items.Add(crypto.coin);
                }
                // With no coins this throws and is logged, leaving the index at -1, so Check only
                // asks for a transaction id.
                cBoxCoin.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ClassUtil.WriteLogFile("Error on FormAdjustThreshold_Load() - " + ex.Message);
            }
        }

        /// <summary>
        /// Asks the payment service about the transaction; the amount paid to the coin's address,
        /// or 0 when nothing was paid to it.
        /// </summary>
        private decimal GetPaidAmount(UserCrypto crypto, string transaction)
        {
            decimal ret = 0;
            // Coin and transaction are escaped, so characters such as "&" or spaces in the entered
            // id cannot break the query string.
            string url = ConfigurationManager.AppSettings["PaymentServiceUrl"] + "?coin=" + Uri.EscapeDataString(crypto.coin) + "&tx=" + Uri.EscapeDataString(transaction);
            using (WebClient wc = new WebClient())
            {
                List<SearchResultETH> results = JsonConvert.DeserializeObject<List<SearchResultETH>>(wc.DownloadString(url));
                foreach (SearchResultETH result in results)
                {
                    // All three conditions must hold; for example, two transferred results of 20
                    // and 5 USD to this address sum to 25, while a result paid to another address
                    // adds nothing.
                    if (result.transferred && result.transaction_hash == transaction && result.recipient == crypto.address)
                    {
                        ret += result.value_usd;
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// True when CreditedList.dat holds the transaction, one "coin @ transaction" line each.
        /// </summary>
        private bool IsCreditedTransaction(string coin, string transaction)
        {
            bool ret = false;
            if (File.Exists(creditedFile))
            {
                // Whole lines are compared exactly and case-sensitively, so the same id typed in a
                // different case is not seen as credited.
                ret = File.ReadAllLines(creditedFile).Contains(coin + " @ " + transaction);
            }
            return ret;
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            string transaction = txtTransaction.Text.Trim();

            // The text is trimmed first, so an entry of only spaces counts as empty.
            if (transaction.Length > 0 && cBoxCoin.SelectedIndex > -1)
            {
                UserCrypto crypto = userCrypto[cBoxCoin.SelectedIndex];
                try
                {
                    if (IsCreditedTransaction(crypto.coin, transaction))
                    {
                        MessageBox.Show("Transaction is already added. Threshold is not changed.", "Print Delivery Order");
                    }
                    else
                    {
                        decimal amount = GetPaidAmount(crypto, transaction);
                        if (amount > 0)
                        {
                            if (ClassUtil.ChangeThreshold("Purchase", crypto.coin, crypto.address, amount))
                            {
                                // The transaction is recorded as credited only after the threshold
                                // is stored, so a failed update can be checked again later.
                                File.AppendAllText(creditedFile, crypto.coin + " @ " + transaction + Environment.NewLine);
                                txtTransaction.Clear();
                                MessageBox.Show("Threshold is added by " + amount.ToString("F2") + ". New threshold is " + ClassUtil.GetCurrentThreshold().ToString("F2") + ".", "Print Delivery Order");
                            }
                            else
                            {
                                MessageBox.Show("Failed to update threshold.", "Print Delivery Order");
                            }
                        }
                        else
                        {
                            MessageBox.Show("Transaction is not paid. Threshold is not changed.", "Print Delivery Order");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Network or parse errors from the payment service land here, before any
                    // threshold change.
                    ClassUtil.WriteLogFile(LogAction.Exception, "Error on checking transaction " + transaction + " - " + ex.Message);
                    MessageBox.Show("Could not check transaction. Threshold is not changed.", "Print Delivery Order");
                }
            }
            else
            {
                MessageBox.Show("Enter transaction id.", "Print Delivery Order");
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

        private void InitializeComponent()
        {
            this.lblCoin = new Label();
            this.cBoxCoin = new ComboBox();
            this.lblTransaction = new Label();
            this.txtTransaction = new TextBox();
            this.btnCheck = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblCoin
            // 
            this.lblCoin.Location = new Point(12, 15);
            this.lblCoin.Name = "lblCoin";
            this.lblCoin.Size = new Size(110, 20);
            this.lblCoin.TabIndex = 0;
            this.lblCoin.Text = "Coin:";
            // 
            // cBoxCoin
            // 
            this.cBoxCoin.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cBoxCoin.Location = new Point(128, 12);
            this.cBoxCoin.Name = "cBoxCoin";
            this.cBoxCoin.Size = new Size(150, 24);
            this.cBoxCoin.TabIndex = 1;
            // 
            // lblTransaction
            // 
            this.lblTransaction.Location = new Point(12, 50);
            this.lblTransaction.Name = "lblTransaction";
            this.lblTransaction.Size = new Size(110, 20);
            this.lblTransaction.TabIndex = 2;
            this.lblTransaction.Text = "Transaction ID:";
            // 
            // txtTransaction
            // 
            this.txtTransaction.Location = new Point(128, 47);
            this.txtTransaction.Name = "txtTransaction";
            this.txtTransaction.Size = new Size(444, 22);
            this.txtTransaction.TabIndex = 3;
            // 
            // btnCheck
            // 
            this.btnCheck.Location = new Point(318, 85);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(124, 42);
            this.btnCheck.TabIndex = 4;
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new Point(448, 85);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(124, 42);
            this.btnClose.TabIndex = 5;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new EventHandler(this.btnClose_Click);
            // 
            // FormAdjustThreshold
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(584, 139);
            this.Controls.Add(this.lblCoin);
            this.Controls.Add(this.cBoxCoin);
            this.Controls.Add(this.lblTransaction);
            this.Controls.Add(this.txtTransaction);
            this.Controls.Add(this.btnCheck);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormAdjustThreshold";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Adjust Threshold";
            this.Load += new EventHandler(this.FormAdjustThreshold_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
