namespace Print_Delivery_Order
{
    partial class FormOpos
    {
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.panelMain = new System.Windows.Forms.Panel();
            this.cboxModel = new System.Windows.Forms.ComboBox();
            this.lblModel = new System.Windows.Forms.Label();
            this.lblLater = new System.Windows.Forms.Label();
            this.linkLblStar = new System.Windows.Forms.LinkLabel();
            this.lblNetwork = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.cBoxManufacturer = new System.Windows.Forms.ComboBox();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(287, 17);
            this.label1.TabIndex = 4;
            this.label1.Text = "Select POS printer manufacturer and model.";
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.cboxModel);
            this.panelMain.Controls.Add(this.lblModel);
            this.panelMain.Controls.Add(this.lblLater);
            this.panelMain.Controls.Add(this.linkLblStar);
            this.panelMain.Controls.Add(this.lblNetwork);
            this.panelMain.Controls.Add(this.btnSelect);
            this.panelMain.Controls.Add(this.btnCancel);
            this.panelMain.Controls.Add(this.lblManufacturer);
            this.panelMain.Controls.Add(this.cBoxManufacturer);
            this.panelMain.Location = new System.Drawing.Point(11, 58);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(346, 310);
            this.panelMain.TabIndex = 3;
            // 
            // cboxModel
            // 
            this.cboxModel.FormattingEnabled = true;
            this.cboxModel.Location = new System.Drawing.Point(126, 63);
            this.cboxModel.Name = "cboxModel";
            this.cboxModel.Size = new System.Drawing.Size(203, 24);
            this.cboxModel.TabIndex = 10;
            // 
            // lblModel
            // 
            this.lblModel.AutoSize = true;
            this.lblModel.Location = new System.Drawing.Point(70, 70);
            this.lblModel.Name = "lblModel";
            this.lblModel.Size = new System.Drawing.Size(50, 17);
            this.lblModel.TabIndex = 9;
            this.lblModel.Text = "Model:";
            // 
            // lblLater
            // 
            this.lblLater.AutoSize = true;
            this.lblLater.Location = new System.Drawing.Point(125, 129);
            this.lblLater.Name = "lblLater";
            this.lblLater.Size = new System.Drawing.Size(204, 17);
            this.lblLater.TabIndex = 8;
            this.lblLater.Text = "You can install OPOS Util later.";
            // 
            // linkLblStar
            // 
            this.linkLblStar.AutoSize = true;
            this.linkLblStar.Location = new System.Drawing.Point(46, 155);
            this.linkLblStar.Name = "linkLblStar";
            this.linkLblStar.Size = new System.Drawing.Size(283, 17);
            this.linkLblStar.TabIndex = 7;
            this.linkLblStar.TabStop = true;
            this.linkLblStar.Text = "Manually install Star Micronics OPOS Driver";
            this.linkLblStar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLblStar_LinkClicked);
            // 
            // lblNetwork
            // 
            this.lblNetwork.AutoSize = true;
            this.lblNetwork.Location = new System.Drawing.Point(40, 112);
            this.lblNetwork.Name = "lblNetwork";
            this.lblNetwork.Size = new System.Drawing.Size(289, 17);
            this.lblNetwork.TabIndex = 6;
            this.lblNetwork.Text = "Kitchen printer must have ethernet interface.";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(205, 259);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(124, 32);
            this.btnSelect.TabIndex = 5;
            this.btnSelect.Text = "Install Now";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(43, 259);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(129, 32);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Install Later";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(24, 30);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Size = new System.Drawing.Size(96, 17);
            this.lblManufacturer.TabIndex = 1;
            this.lblManufacturer.Text = "Manufacturer:";
            // 
            // cBoxManufacturer
            // 
            this.cBoxManufacturer.FormattingEnabled = true;
            this.cBoxManufacturer.Items.AddRange(new object[] {
            "Bixolon",
            "Citizen",
            "Epson",
            "Star Micronics"});
            this.cBoxManufacturer.Location = new System.Drawing.Point(126, 23);
            this.cBoxManufacturer.Name = "cBoxManufacturer";
            this.cBoxManufacturer.Size = new System.Drawing.Size(203, 24);
            this.cBoxManufacturer.TabIndex = 0;
            this.cBoxManufacturer.SelectedIndexChanged += new System.EventHandler(this.cBoxManufacturer_SelectedIndexChanged);
            // 
            // FormOpos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(367, 377);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormOpos";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Opos Util";
            this.Load += new System.EventHandler(this.FormOpos_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.ComboBox cboxModel;
        private System.Windows.Forms.Label lblModel;
        private System.Windows.Forms.Label lblLater;
        private System.Windows.Forms.LinkLabel linkLblStar;
        private System.Windows.Forms.Label lblNetwork;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ComboBox cBoxManufacturer;
    }
}
