namespace Print_Delivery_Order {
    partial class FormConfig {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelMain = new System.Windows.Forms.Panel();
            this.cBoxUtility = new System.Windows.Forms.ComboBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnRemove = new System.Windows.Forms.Button();
            this.txtNumberOfCopy = new System.Windows.Forms.TextBox();
            this.txtFooter = new System.Windows.Forms.TextBox();
            this.lblFoodNote = new System.Windows.Forms.Label();
            this.lblNumberOfCopy = new System.Windows.Forms.Label();
            this.lblCopyType = new System.Windows.Forms.Label();
            this.gBoxType = new System.Windows.Forms.GroupBox();
            this.rbtnBoth = new System.Windows.Forms.RadioButton();
            this.rbtnCustomer = new System.Windows.Forms.RadioButton();
            this.rbtnKitchen = new System.Windows.Forms.RadioButton();
            this.cBoxPrinters = new System.Windows.Forms.ComboBox();
            this.lblPrinters = new System.Windows.Forms.Label();
            this.lblMustPassPrinterTest = new System.Windows.Forms.Label();
            this.lblMustPassEmailTest = new System.Windows.Forms.Label();
            this.cBoxAutoConfirm = new System.Windows.Forms.ComboBox();
            this.lblAutoConfirm = new System.Windows.Forms.Label();
            this.lblHoverMouse = new System.Windows.Forms.Label();
            this.btnHelp = new System.Windows.Forms.Button();
            this.lblUtil = new System.Windows.Forms.Label();
            this.btnTestEmail = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnTest = new System.Windows.Forms.Button();
            this.txtPrinterName = new System.Windows.Forms.TextBox();
            this.lblPrinterName = new System.Windows.Forms.Label();
            this.lblPrinterConfig = new System.Windows.Forms.Label();
            this.cBoxUseSSL = new System.Windows.Forms.ComboBox();
            this.lblSSL = new System.Windows.Forms.Label();
            this.txtPopPort = new System.Windows.Forms.TextBox();
            this.lblPopPort = new System.Windows.Forms.Label();
            this.txtPopServer = new System.Windows.Forms.TextBox();
            this.lblPopServer = new System.Windows.Forms.Label();
            this.txtEmailPassword = new System.Windows.Forms.TextBox();
            this.lblEmailPass = new System.Windows.Forms.Label();
            this.txtEmailAddress = new System.Windows.Forms.TextBox();
            this.lblEmailAddress = new System.Windows.Forms.Label();
            this.lblEmailTitle = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.txtWebSite = new System.Windows.Forms.TextBox();
            this.lblWebSite = new System.Windows.Forms.Label();
            this.txtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblCompanyPhoneNumber = new System.Windows.Forms.Label();
            this.txtCompanyName = new System.Windows.Forms.TextBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblCompanyName = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelMain.SuspendLayout();
            this.gBoxType.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackColor = System.Drawing.SystemColors.Control;
            this.panelMain.Controls.Add(this.cBoxUtility);
            this.panelMain.Controls.Add(this.btnRun);
            this.panelMain.Controls.Add(this.btnRemove);
            this.panelMain.Controls.Add(this.txtNumberOfCopy);
            this.panelMain.Controls.Add(this.txtFooter);
            this.panelMain.Controls.Add(this.lblFoodNote);
            this.panelMain.Controls.Add(this.lblNumberOfCopy);
            this.panelMain.Controls.Add(this.lblCopyType);
            this.panelMain.Controls.Add(this.gBoxType);
            this.panelMain.Controls.Add(this.cBoxPrinters);
            this.panelMain.Controls.Add(this.lblPrinters);
            this.panelMain.Controls.Add(this.lblMustPassPrinterTest);
            this.panelMain.Controls.Add(this.lblMustPassEmailTest);
            this.panelMain.Controls.Add(this.cBoxAutoConfirm);
            this.panelMain.Controls.Add(this.lblAutoConfirm);
            this.panelMain.Controls.Add(this.lblHoverMouse);
            this.panelMain.Controls.Add(this.btnHelp);
            this.panelMain.Controls.Add(this.lblUtil);
            this.panelMain.Controls.Add(this.btnTestEmail);
            this.panelMain.Controls.Add(this.btnClose);
            this.panelMain.Controls.Add(this.btnTest);
            this.panelMain.Controls.Add(this.txtPrinterName);
            this.panelMain.Controls.Add(this.lblPrinterName);
            this.panelMain.Controls.Add(this.lblPrinterConfig);
            this.panelMain.Controls.Add(this.cBoxUseSSL);
            this.panelMain.Controls.Add(this.lblSSL);
            this.panelMain.Controls.Add(this.txtPopPort);
            this.panelMain.Controls.Add(this.lblPopPort);
            this.panelMain.Controls.Add(this.txtPopServer);
            this.panelMain.Controls.Add(this.lblPopServer);
            this.panelMain.Controls.Add(this.txtEmailPassword);
            this.panelMain.Controls.Add(this.lblEmailPass);
            this.panelMain.Controls.Add(this.txtEmailAddress);
            this.panelMain.Controls.Add(this.lblEmailAddress);
            this.panelMain.Controls.Add(this.lblEmailTitle);
            this.panelMain.Controls.Add(this.lblAddress);
            this.panelMain.Controls.Add(this.txtAddress);
            this.panelMain.Controls.Add(this.txtWebSite);
            this.panelMain.Controls.Add(this.lblWebSite);
            this.panelMain.Controls.Add(this.txtPhoneNumber);
            this.panelMain.Controls.Add(this.lblCompanyPhoneNumber);
            this.panelMain.Controls.Add(this.txtCompanyName);
            this.panelMain.Controls.Add(this.lblTitle);
            this.panelMain.Controls.Add(this.lblCompanyName);
            this.panelMain.Location = new System.Drawing.Point(12, 12);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(768, 679);
            this.panelMain.TabIndex = 0;
            // 
            // cBoxUtility
            // 
            this.cBoxUtility.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxUtility.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F);
            this.cBoxUtility.FormattingEnabled = true;
            this.cBoxUtility.Location = new System.Drawing.Point(418, 83);
            this.cBoxUtility.Name = "cBoxUtility";
            this.cBoxUtility.Size = new System.Drawing.Size(245, 28);
            this.cBoxUtility.TabIndex = 62;
            // 
            // btnRun
            // 
            this.btnRun.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnRun.Location = new System.Drawing.Point(669, 81);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(82, 28);
            this.btnRun.TabIndex = 61;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnRemove
            // 
            this.btnRemove.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnRemove.Location = new System.Drawing.Point(669, 277);
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.Size = new System.Drawing.Size(82, 28);
            this.btnRemove.TabIndex = 12;
            this.btnRemove.Text = "Remove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // txtNumberOfCopy
            // 
            this.txtNumberOfCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtNumberOfCopy.Location = new System.Drawing.Point(721, 355);
            this.txtNumberOfCopy.MaxLength = 1;
            this.txtNumberOfCopy.Name = "txtNumberOfCopy";
            this.txtNumberOfCopy.Size = new System.Drawing.Size(30, 26);
            this.txtNumberOfCopy.TabIndex = 14;
            this.txtNumberOfCopy.MouseHover += new System.EventHandler(this.txtNumberOfCopy_MouseHover);
            // 
            // txtFooter
            // 
            this.txtFooter.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtFooter.Location = new System.Drawing.Point(496, 395);
            this.txtFooter.MaxLength = 400;
            this.txtFooter.Multiline = true;
            this.txtFooter.Name = "txtFooter";
            this.txtFooter.Size = new System.Drawing.Size(255, 58);
            this.txtFooter.TabIndex = 15;
            this.txtFooter.MouseHover += new System.EventHandler(this.txtFooter_MouseHover);
            // 
            // lblFoodNote
            // 
            this.lblFoodNote.AutoSize = true;
            this.lblFoodNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblFoodNote.Location = new System.Drawing.Point(428, 398);
            this.lblFoodNote.Name = "lblFoodNote";
            this.lblFoodNote.Size = new System.Drawing.Size(62, 20);
            this.lblFoodNote.TabIndex = 60;
            this.lblFoodNote.Text = "Footer:";
            // 
            // lblNumberOfCopy
            // 
            this.lblNumberOfCopy.AutoSize = true;
            this.lblNumberOfCopy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblNumberOfCopy.Location = new System.Drawing.Point(580, 365);
            this.lblNumberOfCopy.Name = "lblNumberOfCopy";
            this.lblNumberOfCopy.Size = new System.Drawing.Size(135, 20);
            this.lblNumberOfCopy.TabIndex = 58;
            this.lblNumberOfCopy.Text = "Number of Copy:";
            // 
            // lblCopyType
            // 
            this.lblCopyType.AutoSize = true;
            this.lblCopyType.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCopyType.Location = new System.Drawing.Point(454, 325);
            this.lblCopyType.Name = "lblCopyType";
            this.lblCopyType.Size = new System.Drawing.Size(50, 20);
            this.lblCopyType.TabIndex = 57;
            this.lblCopyType.Text = "Type:";
            // 
            // gBoxType
            // 
            this.gBoxType.Controls.Add(this.rbtnBoth);
            this.gBoxType.Controls.Add(this.rbtnCustomer);
            this.gBoxType.Controls.Add(this.rbtnKitchen);
            this.gBoxType.Location = new System.Drawing.Point(510, 309);
            this.gBoxType.Name = "gBoxType";
            this.gBoxType.Size = new System.Drawing.Size(241, 44);
            this.gBoxType.TabIndex = 13;
            this.gBoxType.TabStop = false;
            // 
            // rbtnBoth
            // 
            this.rbtnBoth.AutoSize = true;
            this.rbtnBoth.Checked = true;
            this.rbtnBoth.Location = new System.Drawing.Point(183, 17);
            this.rbtnBoth.Name = "rbtnBoth";
            this.rbtnBoth.Size = new System.Drawing.Size(58, 21);
            this.rbtnBoth.TabIndex = 2;
            this.rbtnBoth.TabStop = true;
            this.rbtnBoth.Text = "Both";
            this.rbtnBoth.UseVisualStyleBackColor = true;
            this.rbtnBoth.MouseHover += new System.EventHandler(this.rbtnBoth_MouseHover);
            // 
            // rbtnCustomer
            // 
            this.rbtnCustomer.AutoSize = true;
            this.rbtnCustomer.Location = new System.Drawing.Point(88, 17);
            this.rbtnCustomer.Name = "rbtnCustomer";
            this.rbtnCustomer.Size = new System.Drawing.Size(89, 21);
            this.rbtnCustomer.TabIndex = 1;
            this.rbtnCustomer.Text = "Customer";
            this.rbtnCustomer.UseVisualStyleBackColor = true;
            this.rbtnCustomer.MouseHover += new System.EventHandler(this.rbtnCustomer_MouseHover);
            // 
            // rbtnKitchen
            // 
            this.rbtnKitchen.AutoSize = true;
            this.rbtnKitchen.Location = new System.Drawing.Point(6, 17);
            this.rbtnKitchen.Name = "rbtnKitchen";
            this.rbtnKitchen.Size = new System.Drawing.Size(76, 21);
            this.rbtnKitchen.TabIndex = 0;
            this.rbtnKitchen.Text = "Kitchen";
            this.rbtnKitchen.UseVisualStyleBackColor = true;
            this.rbtnKitchen.MouseHover += new System.EventHandler(this.rbtnKitchen_MouseHover);
            // 
            // cBoxPrinters
            // 
            this.cBoxPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cBoxPrinters.FormattingEnabled = true;
            this.cBoxPrinters.Location = new System.Drawing.Point(510, 277);
            this.cBoxPrinters.Name = "cBoxPrinters";
            this.cBoxPrinters.Size = new System.Drawing.Size(153, 28);
            this.cBoxPrinters.TabIndex = 11;
            this.cBoxPrinters.SelectedIndexChanged += new System.EventHandler(this.cBoxPrinters_SelectedIndexChanged);
            this.cBoxPrinters.MouseHover += new System.EventHandler(this.cBoxPrinters_MouseHover);
            // 
            // lblPrinters
            // 
            this.lblPrinters.AutoSize = true;
            this.lblPrinters.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPrinters.Location = new System.Drawing.Point(431, 285);
            this.lblPrinters.Name = "lblPrinters";
            this.lblPrinters.Size = new System.Drawing.Size(73, 20);
            this.lblPrinters.TabIndex = 54;
            this.lblPrinters.Text = "Printers:";
            // 
            // lblMustPassPrinterTest
            // 
            this.lblMustPassPrinterTest.AutoSize = true;
            this.lblMustPassPrinterTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblMustPassPrinterTest.ForeColor = System.Drawing.Color.Red;
            this.lblMustPassPrinterTest.Location = new System.Drawing.Point(446, 527);
            this.lblMustPassPrinterTest.Name = "lblMustPassPrinterTest";
            this.lblMustPassPrinterTest.Size = new System.Drawing.Size(94, 20);
            this.lblMustPassPrinterTest.TabIndex = 52;
            this.lblMustPassPrinterTest.Text = "Must Pass:";
            // 
            // lblMustPassEmailTest
            // 
            this.lblMustPassEmailTest.AutoSize = true;
            this.lblMustPassEmailTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblMustPassEmailTest.ForeColor = System.Drawing.Color.Red;
            this.lblMustPassEmailTest.Location = new System.Drawing.Point(65, 523);
            this.lblMustPassEmailTest.Name = "lblMustPassEmailTest";
            this.lblMustPassEmailTest.Size = new System.Drawing.Size(94, 20);
            this.lblMustPassEmailTest.TabIndex = 51;
            this.lblMustPassEmailTest.Text = "Must Pass:";
            // 
            // cBoxAutoConfirm
            // 
            this.cBoxAutoConfirm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxAutoConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cBoxAutoConfirm.FormattingEnabled = true;
            this.cBoxAutoConfirm.Items.AddRange(new object[] {
            "true",
            "false"});
            this.cBoxAutoConfirm.Location = new System.Drawing.Point(165, 474);
            this.cBoxAutoConfirm.Name = "cBoxAutoConfirm";
            this.cBoxAutoConfirm.Size = new System.Drawing.Size(121, 28);
            this.cBoxAutoConfirm.TabIndex = 9;
            this.cBoxAutoConfirm.SelectedIndexChanged += new System.EventHandler(this.cBoxAutoConfirm_SelectedIndexChanged);
            this.cBoxAutoConfirm.MouseHover += new System.EventHandler(this.cBoxAutoConfirm_MouseHover);
            // 
            // lblAutoConfirm
            // 
            this.lblAutoConfirm.AutoSize = true;
            this.lblAutoConfirm.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblAutoConfirm.Location = new System.Drawing.Point(47, 482);
            this.lblAutoConfirm.Name = "lblAutoConfirm";
            this.lblAutoConfirm.Size = new System.Drawing.Size(112, 20);
            this.lblAutoConfirm.TabIndex = 40;
            this.lblAutoConfirm.Text = "Auto Confirm:";
            // 
            // lblHoverMouse
            // 
            this.lblHoverMouse.AutoSize = true;
            this.lblHoverMouse.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHoverMouse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblHoverMouse.Location = new System.Drawing.Point(25, 638);
            this.lblHoverMouse.Name = "lblHoverMouse";
            this.lblHoverMouse.Size = new System.Drawing.Size(281, 20);
            this.lblHoverMouse.TabIndex = 35;
            this.lblHoverMouse.Text = "Hover mouse on field or click [Help].";
            // 
            // btnHelp
            // 
            this.btnHelp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.btnHelp.Location = new System.Drawing.Point(312, 619);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(58, 39);
            this.btnHelp.TabIndex = 20;
            this.btnHelp.Text = "Help";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // lblUtil
            // 
            this.lblUtil.AutoSize = true;
            this.lblUtil.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblUtil.Location = new System.Drawing.Point(410, 27);
            this.lblUtil.Name = "lblUtil";
            this.lblUtil.Size = new System.Drawing.Size(304, 39);
            this.lblUtil.TabIndex = 27;
            this.lblUtil.Text = "Installed Untilities";
            // 
            // btnTestEmail
            // 
            this.btnTestEmail.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnTestEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.btnTestEmail.Location = new System.Drawing.Point(165, 508);
            this.btnTestEmail.Name = "btnTestEmail";
            this.btnTestEmail.Size = new System.Drawing.Size(205, 39);
            this.btnTestEmail.TabIndex = 10;
            this.btnTestEmail.Text = "Test Email";
            this.btnTestEmail.UseVisualStyleBackColor = false;
            this.btnTestEmail.Click += new System.EventHandler(this.btnTestEmail_Click);
            this.btnTestEmail.MouseHover += new System.EventHandler(this.btnTestEmail_MouseHover);
            // 
            // btnClose
            // 
            this.btnClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.btnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.btnClose.Location = new System.Drawing.Point(547, 619);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(204, 39);
            this.btnClose.TabIndex = 21;
            this.btnClose.Text = "Save and Exit";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnTest
            // 
            this.btnTest.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.btnTest.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.btnTest.Location = new System.Drawing.Point(546, 508);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(205, 39);
            this.btnTest.TabIndex = 17;
            this.btnTest.Text = "Test Printer";
            this.btnTest.UseVisualStyleBackColor = false;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            this.btnTest.MouseHover += new System.EventHandler(this.btnTest_MouseHover);
            // 
            // txtPrinterName
            // 
            this.txtPrinterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtPrinterName.Location = new System.Drawing.Point(546, 476);
            this.txtPrinterName.MaxLength = 100;
            this.txtPrinterName.Name = "txtPrinterName";
            this.txtPrinterName.Size = new System.Drawing.Size(205, 26);
            this.txtPrinterName.TabIndex = 16;
            this.txtPrinterName.MouseHover += new System.EventHandler(this.txtPrinterName_MouseHover);
            // 
            // lblPrinterName
            // 
            this.lblPrinterName.AutoSize = true;
            this.lblPrinterName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Bold);
            this.lblPrinterName.Location = new System.Drawing.Point(414, 482);
            this.lblPrinterName.Name = "lblPrinterName";
            this.lblPrinterName.Size = new System.Drawing.Size(126, 20);
            this.lblPrinterName.TabIndex = 21;
            this.lblPrinterName.Text = "Printer Name:";
            // 
            // lblPrinterConfig
            // 
            this.lblPrinterConfig.AutoSize = true;
            this.lblPrinterConfig.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblPrinterConfig.Location = new System.Drawing.Point(424, 225);
            this.lblPrinterConfig.Name = "lblPrinterConfig";
            this.lblPrinterConfig.Size = new System.Drawing.Size(239, 39);
            this.lblPrinterConfig.TabIndex = 20;
            this.lblPrinterConfig.Text = "Printer Config";
            // 
            // cBoxUseSSL
            // 
            this.cBoxUseSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBoxUseSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.cBoxUseSSL.FormattingEnabled = true;
            this.cBoxUseSSL.Items.AddRange(new object[] {
            "true",
            "false"});
            this.cBoxUseSSL.Location = new System.Drawing.Point(165, 440);
            this.cBoxUseSSL.Name = "cBoxUseSSL";
            this.cBoxUseSSL.Size = new System.Drawing.Size(121, 28);
            this.cBoxUseSSL.TabIndex = 8;
            this.cBoxUseSSL.MouseHover += new System.EventHandler(this.cBoxUseSSL_MouseHover);
            // 
            // lblSSL
            // 
            this.lblSSL.AutoSize = true;
            this.lblSSL.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblSSL.Location = new System.Drawing.Point(78, 448);
            this.lblSSL.Name = "lblSSL";
            this.lblSSL.Size = new System.Drawing.Size(81, 20);
            this.lblSSL.TabIndex = 18;
            this.lblSSL.Text = "Use SSL:";
            // 
            // txtPopPort
            // 
            this.txtPopPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtPopPort.Location = new System.Drawing.Point(165, 407);
            this.txtPopPort.MaxLength = 10;
            this.txtPopPort.Name = "txtPopPort";
            this.txtPopPort.Size = new System.Drawing.Size(205, 26);
            this.txtPopPort.TabIndex = 7;
            this.txtPopPort.MouseHover += new System.EventHandler(this.txtPopPort_MouseHover);
            // 
            // lblPopPort
            // 
            this.lblPopPort.AutoSize = true;
            this.lblPopPort.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPopPort.Location = new System.Drawing.Point(74, 413);
            this.lblPopPort.Name = "lblPopPort";
            this.lblPopPort.Size = new System.Drawing.Size(85, 20);
            this.lblPopPort.TabIndex = 16;
            this.lblPopPort.Text = "POP Port:";
            // 
            // txtPopServer
            // 
            this.txtPopServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtPopServer.Location = new System.Drawing.Point(165, 375);
            this.txtPopServer.MaxLength = 50;
            this.txtPopServer.Name = "txtPopServer";
            this.txtPopServer.Size = new System.Drawing.Size(205, 26);
            this.txtPopServer.TabIndex = 6;
            this.txtPopServer.MouseHover += new System.EventHandler(this.txtPopServer_MouseHover);
            // 
            // lblPopServer
            // 
            this.lblPopServer.AutoSize = true;
            this.lblPopServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPopServer.Location = new System.Drawing.Point(56, 381);
            this.lblPopServer.Name = "lblPopServer";
            this.lblPopServer.Size = new System.Drawing.Size(103, 20);
            this.lblPopServer.TabIndex = 14;
            this.lblPopServer.Text = "POP Server:";
            // 
            // txtEmailPassword
            // 
            this.txtEmailPassword.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtEmailPassword.Location = new System.Drawing.Point(165, 343);
            this.txtEmailPassword.MaxLength = 20;
            this.txtEmailPassword.Name = "txtEmailPassword";
            this.txtEmailPassword.Size = new System.Drawing.Size(205, 26);
            this.txtEmailPassword.TabIndex = 5;
            this.txtEmailPassword.MouseHover += new System.EventHandler(this.txtEmailPassword_MouseHover);
            // 
            // lblEmailPass
            // 
            this.lblEmailPass.AutoSize = true;
            this.lblEmailPass.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblEmailPass.Location = new System.Drawing.Point(71, 349);
            this.lblEmailPass.Name = "lblEmailPass";
            this.lblEmailPass.Size = new System.Drawing.Size(88, 20);
            this.lblEmailPass.TabIndex = 12;
            this.lblEmailPass.Text = "Password:";
            // 
            // txtEmailAddress
            // 
            this.txtEmailAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtEmailAddress.Location = new System.Drawing.Point(165, 311);
            this.txtEmailAddress.MaxLength = 50;
            this.txtEmailAddress.Name = "txtEmailAddress";
            this.txtEmailAddress.Size = new System.Drawing.Size(205, 26);
            this.txtEmailAddress.TabIndex = 4;
            this.txtEmailAddress.MouseHover += new System.EventHandler(this.txtEmailAddress_MouseHover);
            // 
            // lblEmailAddress
            // 
            this.lblEmailAddress.AutoSize = true;
            this.lblEmailAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblEmailAddress.Location = new System.Drawing.Point(36, 317);
            this.lblEmailAddress.Name = "lblEmailAddress";
            this.lblEmailAddress.Size = new System.Drawing.Size(123, 20);
            this.lblEmailAddress.TabIndex = 10;
            this.lblEmailAddress.Text = "Email Address:";
            // 
            // lblEmailTitle
            // 
            this.lblEmailTitle.AutoSize = true;
            this.lblEmailTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblEmailTitle.Location = new System.Drawing.Point(22, 257);
            this.lblEmailTitle.Name = "lblEmailTitle";
            this.lblEmailTitle.Size = new System.Drawing.Size(223, 39);
            this.lblEmailTitle.TabIndex = 9;
            this.lblEmailTitle.Text = "Email Config";
            // 
            // lblAddress
            // 
            this.lblAddress.AutoSize = true;
            this.lblAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblAddress.Location = new System.Drawing.Point(33, 121);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(126, 20);
            this.lblAddress.TabIndex = 8;
            this.lblAddress.Text = "Street Address:";
            // 
            // txtAddress
            // 
            this.txtAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtAddress.Location = new System.Drawing.Point(165, 115);
            this.txtAddress.MaxLength = 100;
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(205, 26);
            this.txtAddress.TabIndex = 1;
            this.txtAddress.MouseHover += new System.EventHandler(this.txtAddress_MouseHover);
            // 
            // txtWebSite
            // 
            this.txtWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtWebSite.Location = new System.Drawing.Point(165, 179);
            this.txtWebSite.MaxLength = 100;
            this.txtWebSite.Name = "txtWebSite";
            this.txtWebSite.Size = new System.Drawing.Size(205, 26);
            this.txtWebSite.TabIndex = 3;
            this.txtWebSite.MouseHover += new System.EventHandler(this.txtWebSite_MouseHover);
            // 
            // lblWebSite
            // 
            this.lblWebSite.AutoSize = true;
            this.lblWebSite.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblWebSite.Location = new System.Drawing.Point(77, 185);
            this.lblWebSite.Name = "lblWebSite";
            this.lblWebSite.Size = new System.Drawing.Size(82, 20);
            this.lblWebSite.TabIndex = 5;
            this.lblWebSite.Text = "Web Site:";
            // 
            // txtPhoneNumber
            // 
            this.txtPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtPhoneNumber.Location = new System.Drawing.Point(165, 147);
            this.txtPhoneNumber.MaxLength = 12;
            this.txtPhoneNumber.Name = "txtPhoneNumber";
            this.txtPhoneNumber.Size = new System.Drawing.Size(205, 26);
            this.txtPhoneNumber.TabIndex = 2;
            this.txtPhoneNumber.MouseHover += new System.EventHandler(this.txtPhoneNumber_MouseHover);
            // 
            // lblCompanyPhoneNumber
            // 
            this.lblCompanyPhoneNumber.AutoSize = true;
            this.lblCompanyPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCompanyPhoneNumber.Location = new System.Drawing.Point(34, 153);
            this.lblCompanyPhoneNumber.Name = "lblCompanyPhoneNumber";
            this.lblCompanyPhoneNumber.Size = new System.Drawing.Size(125, 20);
            this.lblCompanyPhoneNumber.TabIndex = 3;
            this.lblCompanyPhoneNumber.Text = "Phone Number:";
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.txtCompanyName.Location = new System.Drawing.Point(165, 83);
            this.txtCompanyName.MaxLength = 100;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(205, 26);
            this.txtCompanyName.TabIndex = 0;
            this.txtCompanyName.MouseHover += new System.EventHandler(this.txtCompanyName_MouseHover);
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(22, 27);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(241, 39);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Company Info";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCompanyName.Location = new System.Drawing.Point(26, 89);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new System.Drawing.Size(133, 20);
            this.lblCompanyName.TabIndex = 0;
            this.lblCompanyName.Text = "Company Name:";
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ReshowDelay = 100;
            // 
            // FormConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ClientSize = new System.Drawing.Size(791, 701);
            this.ControlBox = false;
            this.Controls.Add(this.panelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormConfig";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Print Delivery Order Configuration";
            this.Load += new System.EventHandler(this.FormConfig_Load);
            this.panelMain.ResumeLayout(false);
            this.panelMain.PerformLayout();
            this.gBoxType.ResumeLayout(false);
            this.gBoxType.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.TextBox txtWebSite;
        private System.Windows.Forms.Label lblWebSite;
        private System.Windows.Forms.TextBox txtPhoneNumber;
        private System.Windows.Forms.Label lblCompanyPhoneNumber;
        private System.Windows.Forms.TextBox txtCompanyName;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblCompanyName;
        private System.Windows.Forms.Label lblAddress;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label lblEmailAddress;
        private System.Windows.Forms.Label lblEmailTitle;
        private System.Windows.Forms.TextBox txtEmailPassword;
        private System.Windows.Forms.Label lblEmailPass;
        private System.Windows.Forms.TextBox txtEmailAddress;
        private System.Windows.Forms.Label lblPopServer;
        private System.Windows.Forms.TextBox txtPopPort;
        private System.Windows.Forms.Label lblPopPort;
        private System.Windows.Forms.TextBox txtPopServer;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ComboBox cBoxUseSSL;
        private System.Windows.Forms.Label lblSSL;
        private System.Windows.Forms.Label lblPrinterConfig;
        private System.Windows.Forms.TextBox txtPrinterName;
        private System.Windows.Forms.Label lblPrinterName;
        private System.Windows.Forms.Button btnTestEmail;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblUtil;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Label lblHoverMouse;
        private System.Windows.Forms.ComboBox cBoxAutoConfirm;
        private System.Windows.Forms.Label lblAutoConfirm;
        private System.Windows.Forms.Label lblMustPassEmailTest;
        private System.Windows.Forms.Label lblMustPassPrinterTest;
        private System.Windows.Forms.ComboBox cBoxPrinters;
        private System.Windows.Forms.Label lblPrinters;
        private System.Windows.Forms.Label lblCopyType;
        private System.Windows.Forms.GroupBox gBoxType;
        private System.Windows.Forms.RadioButton rbtnBoth;
        private System.Windows.Forms.RadioButton rbtnCustomer;
        private System.Windows.Forms.RadioButton rbtnKitchen;
        private System.Windows.Forms.Label lblNumberOfCopy;
        private System.Windows.Forms.TextBox txtFooter;
        private System.Windows.Forms.Label lblFoodNote;
        private System.Windows.Forms.TextBox txtNumberOfCopy;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ComboBox cBoxUtility;
    }
}
