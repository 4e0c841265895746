namespace Obremex.FileBatch
{
    partial class MainForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.label1 = new System.Windows.Forms.Label();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonPause = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.timerCheckStatus = new System.Windows.Forms.Timer(this.components);
            this.cbxTemplate = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxSaveFolder = new System.Windows.Forms.TextBox();
            this.btnOpenFolder = new System.Windows.Forms.Button();
            this.btnSelectSaveFolder = new System.Windows.Forms.Button();
            this.lblUserInputTip = new System.Windows.Forms.Label();
            this.tbxTargetFolder = new System.Windows.Forms.TextBox();
            this.llSoftwareUpdate = new System.Windows.Forms.LinkLabel();
            this.lblProgressInfo = new System.Windows.Forms.Label();
            this.tSmartProgressBar1 = new Obremex.ThirdPart.WinForm.Control.TSmartProgressBar();
            this.timerCheckOther = new System.Windows.Forms.Timer(this.components);
            this.toolTipHelp = new System.Windows.Forms.ToolTip(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.tsmiSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiMore = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiOpenAppFolder = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWebSite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCooperation = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.llMethodSetting = new System.Windows.Forms.LinkLabel();
            this.btnSelectTargetFolder = new System.Windows.Forms.Button();
            this.lblFreeDiskSpace = new System.Windows.Forms.Label();
            this.tbxLogs = new System.Windows.Forms.TextBox();
            this.llLogin = new System.Windows.Forms.LinkLabel();
            this.lblUserInfo = new System.Windows.Forms.Label();
            this.llClear = new System.Windows.Forms.LinkLabel();
            this.tsmiActivation = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "处理模块：";
            // 
            // buttonStart
            // 
            this.buttonStart.Location = new System.Drawing.Point(334, 145);
            this.buttonStart.Name = "buttonStart";
            this.buttonStart.Size = new System.Drawing.Size(70, 23);
            this.buttonStart.TabIndex = 3;
            this.buttonStart.Text = "开始";
            this.buttonStart.UseVisualStyleBackColor = true;
            this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // buttonPause
            // 
            this.buttonPause.Enabled = false;
            this.buttonPause.Location = new System.Drawing.Point(410, 145);
            this.buttonPause.Name = "buttonPause";
            this.buttonPause.Size = new System.Drawing.Size(70, 23);
            this.buttonPause.TabIndex = 4;
            this.buttonPause.Text = "暂停";
            this.buttonPause.UseVisualStyleBackColor = true;
            this.buttonPause.Click += new System.EventHandler(this.buttonPause_Click_1);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerCheckStatus
            // 
            this.timerCheckStatus.Interval = 1000;
            this.timerCheckStatus.Tick += new System.EventHandler(this.timerCheck_Tick);
            // 
            // cbxTemplate
            // 
            this.cbxTemplate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.cbxTemplate.DropDownHeight = 400;
            this.cbxTemplate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTemplate.FormattingEnabled = true;
            this.cbxTemplate.IntegralHeight = false;
            this.cbxTemplate.Location = new System.Drawing.Point(79, 32);
            this.cbxTemplate.Name = "cbxTemplate";
            this.cbxTemplate.Size = new System.Drawing.Size(193, 22);
            this.cbxTemplate.TabIndex = 1;
            this.cbxTemplate.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.cbxTemplate_DrawItem);
            this.cbxTemplate.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.cbxTemplate_MeasureItem);
            this.cbxTemplate.SelectedIndexChanged += new System.EventHandler(this.cbxTemplate_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(14, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(53, 12);
            this.label7.TabIndex = 18;
            this.label7.Text = "保存到：";
            // 
            // tbxSaveFolder
            // 
            this.tbxSaveFolder.BackColor = System.Drawing.SystemColors.Control;
            this.tbxSaveFolder.Location = new System.Drawing.Point(79, 88);
            this.tbxSaveFolder.Name = "tbxSaveFolder";
            this.tbxSaveFolder.ReadOnly = true;
            this.tbxSaveFolder.Size = new System.Drawing.Size(401, 21);
            this.tbxSaveFolder.TabIndex = 19;
            this.tbxSaveFolder.TextChanged += new System.EventHandler(this.tbxSaveFolder_TextChanged);
            // 
            // btnOpenFolder
            // 
            this.btnOpenFolder.Location = new System.Drawing.Point(486, 145);
            this.btnOpenFolder.Name = "btnOpenFolder";
            this.btnOpenFolder.Size = new System.Drawing.Size(70, 23);
            this.btnOpenFolder.TabIndex = 5;
            this.btnOpenFolder.Text = "打开目录";
            this.btnOpenFolder.UseVisualStyleBackColor = true;
            this.btnOpenFolder.Click += new System.EventHandler(this.btnOpenFolder_Click);
            // 
            // btnSelectSaveFolder
            // 
            this.btnSelectSaveFolder.Location = new System.Drawing.Point(486, 86);
            this.btnSelectSaveFolder.Name = "btnSelectSaveFolder";
            this.btnSelectSaveFolder.Size = new System.Drawing.Size(70, 23);
            this.btnSelectSaveFolder.TabIndex = 2;
            this.btnSelectSaveFolder.Text = "浏览";
            this.btnSelectSaveFolder.UseVisualStyleBackColor = true;
            this.btnSelectSaveFolder.Click += new System.EventHandler(this.btnSelectSaveFolder_Click);
            // 
            // lblUserInputTip
            // 
            this.lblUserInputTip.AutoSize = true;
            this.lblUserInputTip.Location = new System.Drawing.Point(14, 63);
            this.lblUserInputTip.Name = "lblUserInputTip";
            this.lblUserInputTip.Size = new System.Drawing.Size(53, 12);
            this.lblUserInputTip.TabIndex = 18;
            this.lblUserInputTip.Text = "源目录：";
            this.lblUserInputTip.MouseEnter += new System.EventHandler(this.lblUserInputTip_MouseEnter);
            this.lblUserInputTip.MouseLeave += new System.EventHandler(this.lblUserInputTip_MouseLeave);
            // 
            // tbxTargetFolder
            // 
            this.tbxTargetFolder.Location = new System.Drawing.Point(79, 60);
            this.tbxTargetFolder.Name = "tbxTargetFolder";
            this.tbxTargetFolder.ReadOnly = true;
            this.tbxTargetFolder.Size = new System.Drawing.Size(401, 21);
            this.tbxTargetFolder.TabIndex = 0;
            // 
            // llSoftwareUpdate
            // 
            this.llSoftwareUpdate.AutoSize = true;
            this.llSoftwareUpdate.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llSoftwareUpdate.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llSoftwareUpdate.LinkColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.llSoftwareUpdate.Location = new System.Drawing.Point(20, 328);
            this.llSoftwareUpdate.Name = "llSoftwareUpdate";
            this.llSoftwareUpdate.Size = new System.Drawing.Size(53, 12);
            this.llSoftwareUpdate.TabIndex = 25;
            this.llSoftwareUpdate.TabStop = true;
            this.llSoftwareUpdate.Text = "版本更新";
            this.llSoftwareUpdate.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llSoftwareUpdate_LinkClicked);
            // 
            // lblProgressInfo
            // 
            this.lblProgressInfo.AutoSize = true;
            this.lblProgressInfo.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.lblProgressInfo.Location = new System.Drawing.Point(14, 132);
            this.lblProgressInfo.Name = "lblProgressInfo";
            this.lblProgressInfo.Size = new System.Drawing.Size(53, 12);
            this.lblProgressInfo.TabIndex = 14;
            this.lblProgressInfo.Text = "处理进度";
            // 
            // tSmartProgressBar1
            // 
            this.tSmartProgressBar1.Location = new System.Drawing.Point(16, 150);
            this.tSmartProgressBar1.Name = "tSmartProgressBar1";
            this.tSmartProgressBar1.ProgressBarBoderStyle = Obremex.ThirdPart.WinForm.Control.TProgressBarBorderStyle.Outset;
            this.tSmartProgressBar1.ProgressBarFillColor = System.Drawing.Color.FromArgb(49, 105, 198);
            this.tSmartProgressBar1.ProgressBarPercent = false;
            this.tSmartProgressBar1.Size = new System.Drawing.Size(313, 12);
            this.tSmartProgressBar1.TabIndex = 29;
            // 
            // timerCheckOther
            // 
            this.timerCheckOther.Interval = 60000;
            this.timerCheckOther.Tick += new System.EventHandler(this.timerCheckOther_Tick);
            // 
            // toolTipHelp
            // 
            this.toolTipHelp.AutomaticDelay = 9999999;
            this.toolTipHelp.AutoPopDelay = 9999999;
            this.toolTipHelp.InitialDelay = 500;
            this.toolTipHelp.ReshowDelay = 100;
            this.toolTipHelp.ShowAlways = true;
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSetting,
            this.tsmiMore,
            this.tsmiBuy});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(577, 25);
            this.menuStrip1.TabIndex = 31;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // tsmiSetting
            // 
            this.tsmiSetting.Name = "tsmiSetting";
            this.tsmiSetting.Size = new System.Drawing.Size(68, 21);
            this.tsmiSetting.Text = "系统选项";
            this.tsmiSetting.Click += new System.EventHandler(this.tsmiSetting_Click);
            // 
            // tsmiMore
            // 
            this.tsmiMore.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpenAppFolder,
            this.tsmiWebSite,
            this.tsmiCooperation,
            this.tsmiActivation});
            this.tsmiMore.Name = "tsmiMore";
            this.tsmiMore.Size = new System.Drawing.Size(44, 21);
            this.tsmiMore.Text = "更多";
            // 
            // tsmiOpenAppFolder
            // 
            this.tsmiOpenAppFolder.Name = "tsmiOpenAppFolder";
            this.tsmiOpenAppFolder.Size = new System.Drawing.Size(180, 22);
            this.tsmiOpenAppFolder.Text = "打开程序目录";
            this.tsmiOpenAppFolder.Click += new System.EventHandler(this.tsmiOpenAppFolder_Click);
            // 
            // tsmiWebSite
            // 
            this.tsmiWebSite.Name = "tsmiWebSite";
            this.tsmiWebSite.Size = new System.Drawing.Size(180, 22);
            this.tsmiWebSite.Text = "软件官网";
            this.tsmiWebSite.Click += new System.EventHandler(this.tsmiWebSite_Click);
            // 
            // tsmiCooperation
            // 
            this.tsmiCooperation.Name = "tsmiCooperation";
            this.tsmiCooperation.Size = new System.Drawing.Size(180, 22);
            this.tsmiCooperation.Text = "商务合作";
            this.tsmiCooperation.Click += new System.EventHandler(this.tsmiCooperation_Click);
            // 
            // tsmiBuy
            // 
            this.tsmiBuy.Name = "tsmiBuy";
            this.tsmiBuy.Size = new System.Drawing.Size(44, 21);
            this.tsmiBuy.Text = "购买";
            this.tsmiBuy.Click += new System.EventHandler(this.tsmiBuy_Click);
            // 
            // llMethodSetting
            // 
            this.llMethodSetting.AutoSize = true;
            this.llMethodSetting.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llMethodSetting.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llMethodSetting.LinkColor = System.Drawing.Color.FromArgb(0, 117, 232);
            this.llMethodSetting.Location = new System.Drawing.Point(277, 37);
            this.llMethodSetting.Name = "llMethodSetting";
            this.llMethodSetting.Size = new System.Drawing.Size(53, 12);
            this.llMethodSetting.TabIndex = 25;
            this.llMethodSetting.TabStop = true;
            this.llMethodSetting.Text = "模块设置";
            this.llMethodSetting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMethodSetting_LinkClicked);
            // 
            // btnSelectTargetFolder
            // 
            this.btnSelectTargetFolder.Location = new System.Drawing.Point(486, 58);
            this.btnSelectTargetFolder.Name = "btnSelectTargetFolder";
            this.btnSelectTargetFolder.Size = new System.Drawing.Size(70, 23);
            this.btnSelectTargetFolder.TabIndex = 2;
            this.btnSelectTargetFolder.Text = "浏览";
            this.btnSelectTargetFolder.UseVisualStyleBackColor = true;
            this.btnSelectTargetFolder.Click += new System.EventHandler(this.btnSelectTargetFolder_Click);
            // 
            // lblFreeDiskSpace
            // 
            this.lblFreeDiskSpace.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.lblFreeDiskSpace.Location = new System.Drawing.Point(22, 111);
            this.lblFreeDiskSpace.Name = "lblFreeDiskSpace";
            this.lblFreeDiskSpace.Size = new System.Drawing.Size(543, 21);
            this.lblFreeDiskSpace.TabIndex = 32;
            this.lblFreeDiskSpace.Text = "剩余空间：";
            this.lblFreeDiskSpace.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxLogs
            // 
            this.tbxLogs.Location = new System.Drawing.Point(16, 174);
            this.tbxLogs.Multiline = true;
            this.tbxLogs.Name = "tbxLogs";
            this.tbxLogs.ReadOnly = true;
            this.tbxLogs.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbxLogs.Size = new System.Drawing.Size(540, 147);
            this.tbxLogs.TabIndex = 33;
            // 
            // llLogin
            // 
            this.llLogin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.llLogin.AutoSize = true;
            this.llLogin.BackColor = System.Drawing.SystemColors.Window;
            this.llLogin.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llLogin.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llLogin.LinkColor = System.Drawing.Color.FromArgb(0, 117, 232);
            this.llLogin.Location = new System.Drawing.Point(536, 9);
            this.llLogin.Name = "llLogin";
            this.llLogin.Size = new System.Drawing.Size(29, 12);
            this.llLogin.TabIndex = 25;
            this.llLogin.TabStop = true;
            this.llLogin.Text = "登录";
            this.llLogin.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llLogin_LinkClicked);
            // 
            // lblUserInfo
            // 
            this.lblUserInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserInfo.ForeColor = System.Drawing.Color.FromArgb(98, 98, 98);
            this.lblUserInfo.Location = new System.Drawing.Point(336, 33);
            this.lblUserInfo.Name = "lblUserInfo";
            this.lblUserInfo.Size = new System.Drawing.Size(229, 20);
            this.lblUserInfo.TabIndex = 34;
            this.lblUserInfo.Text = " ";
            this.lblUserInfo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // llClear
            // 
            this.llClear.AutoSize = true;
            this.llClear.ForeColor = System.Drawing.SystemColors.GrayText;
            this.llClear.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.llClear.LinkColor = System.Drawing.Color.FromArgb(0, 117, 232);
            this.llClear.Location = new System.Drawing.Point(527, 324);
            this.llClear.Name = "llClear";
            this.llClear.Size = new System.Drawing.Size(29, 12);
            this.llClear.TabIndex = 25;
            this.llClear.TabStop = true;
            this.llClear.Text = "清除";
            this.llClear.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llClear_LinkClicked);
            // 
            // tsmiActivation
            // 
            this.tsmiActivation.Name = "tsmiActivation";
            this.tsmiActivation.Size = new System.Drawing.Size(180, 22);
            this.tsmiActivation.Text = "激活账号";
            this.tsmiActivation.Click += new System.EventHandler(this.tsmiActivation_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(577, 352);
            this.Controls.Add(this.lblUserInfo);
            this.Controls.Add(this.tbxLogs);
            this.Controls.Add(this.lblFreeDiskSpace);
            this.Controls.Add(this.tbxSaveFolder);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnSelectSaveFolder);
            this.Controls.Add(this.btnSelectTargetFolder);
            this.Controls.Add(this.tSmartProgressBar1);
            this.Controls.Add(this.llLogin);
            this.Controls.Add(this.llClear);
            this.Controls.Add(this.llMethodSetting);
            this.Controls.Add(this.llSoftwareUpdate);
            this.Controls.Add(this.tbxTargetFolder);
            this.Controls.Add(this.btnOpenFolder);
            this.Controls.Add(this.lblUserInputTip);
            this.Controls.Add(this.cbxTemplate);
            this.Controls.Add(this.lblProgressInfo);
            this.Controls.Add(this.buttonPause);
            this.Controls.Add(this.buttonStart);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "天喜文件批处理器";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Button buttonPause;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.Timer timerCheckStatus;
        private System.Windows.Forms.ComboBox cbxTemplate;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbxSaveFolder;
        private System.Windows.Forms.Button btnOpenFolder;
        private System.Windows.Forms.Button btnSelectSaveFolder;
        private System.Windows.Forms.Label lblUserInputTip;
        private System.Windows.Forms.TextBox tbxTargetFolder;
        private System.Windows.Forms.LinkLabel llSoftwareUpdate;
        private System.Windows.Forms.Label lblProgressInfo;
        private Obremex.ThirdPart.WinForm.Control.TSmartProgressBar tSmartProgressBar1;
        private System.Windows.Forms.Timer timerCheckOther;
        private System.Windows.Forms.ToolTip toolTipHelp;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
        private System.Windows.Forms.LinkLabel llMethodSetting;
        private System.Windows.Forms.Button btnSelectTargetFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiMore;
        private System.Windows.Forms.ToolStripMenuItem tsmiOpenAppFolder;
        private System.Windows.Forms.ToolStripMenuItem tsmiCooperation;
        private System.Windows.Forms.ToolStripMenuItem tsmiWebSite;
        private System.Windows.Forms.ToolStripMenuItem tsmiBuy;
        private System.Windows.Forms.Label lblFreeDiskSpace;
        private System.Windows.Forms.TextBox tbxLogs;
        private System.Windows.Forms.LinkLabel llLogin;
        private System.Windows.Forms.Label lblUserInfo;
        private System.Windows.Forms.LinkLabel llClear;
        private System.Windows.Forms.ToolStripMenuItem tsmiActivation;
    }
}
