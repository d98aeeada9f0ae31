namespace FilesProcessor
{
    partial class FrmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.startServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopServiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.ConfigToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.abautToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolBar_Main = new System.Windows.Forms.ToolStrip();
            this.TB_Start = new System.Windows.Forms.ToolStripButton();
            this.TB_StartService = new System.Windows.Forms.ToolStripButton();
            this.TB_Stop = new System.Windows.Forms.ToolStripButton();
            this.TB_StopService = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Config = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.TSLabel_ServiceStatus = new System.Windows.Forms.ToolStripLabel();
            this.LV_Log = new System.Windows.Forms.ListView();
            this.Log = new System.Windows.Forms.ColumnHeader();
            this.ToolBar_Log = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.TB_Log_Prev = new System.Windows.Forms.ToolStripButton();
            this.TB_Log_Next = new System.Windows.Forms.ToolStripButton();
            this.TB_Log_Lupa = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.TB_Log_Refresh = new System.Windows.Forms.ToolStripButton();
            this.TB_Log_AutoRefresh = new System.Windows.Forms.ToolStripButton();
            this.TB_Log_AutoScroll = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.Timer_Update_TSLabel_ServiceStatus = new System.Windows.Forms.Timer(this.components);
            this.Timer_UpdateLog = new System.Windows.Forms.Timer(this.components);
            this.Timer_ExecManual = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.ToolBar_Main.SuspendLayout();
            this.ToolBar_Log.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(808, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem,
            this.toolStripSeparator7,
            this.startServiceToolStripMenuItem,
            this.stopServiceToolStripMenuItem,
            this.toolStripSeparator2,
            this.ConfigToolStripMenuItem1,
            this.toolStripSeparator3,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.startToolStripMenuItem.Text = "&Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Enabled = false;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.stopToolStripMenuItem.Text = "Sto&p";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(145, 6);
            // 
            // startServiceToolStripMenuItem
            // 
            this.startServiceToolStripMenuItem.Name = "startServiceToolStripMenuItem";
            this.startServiceToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.startServiceToolStripMenuItem.Text = "&Start Service";
            this.startServiceToolStripMenuItem.Click += new System.EventHandler(this.startServiceToolStripMenuItem_Click);
            // 
            // stopServiceToolStripMenuItem
            // 
            this.stopServiceToolStripMenuItem.Name = "stopServiceToolStripMenuItem";
            this.stopServiceToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.stopServiceToolStripMenuItem.Text = "Sto&p Service";
            this.stopServiceToolStripMenuItem.Click += new System.EventHandler(this.stopServiceToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(145, 6);
            // 
            // ConfigToolStripMenuItem1
            // 
            this.ConfigToolStripMenuItem1.Name = "ConfigToolStripMenuItem1";
            this.ConfigToolStripMenuItem1.Size = new System.Drawing.Size(148, 22);
            this.ConfigToolStripMenuItem1.Text = "&Configuration";
            this.ConfigToolStripMenuItem1.Click += new System.EventHandler(this.ConfigToolStripMenuItem1_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(145, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.abautToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // abautToolStripMenuItem
            // 
            this.abautToolStripMenuItem.Name = "abautToolStripMenuItem";
            this.abautToolStripMenuItem.Size = new System.Drawing.Size(106, 22);
            this.abautToolStripMenuItem.Text = "Abaut";
            this.abautToolStripMenuItem.Click += new System.EventHandler(this.abautToolStripMenuItem_Click);
            // 
            // ToolBar_Main
            // 
            this.ToolBar_Main.ImageScalingSize = new System.Drawing.Size(27, 27);
            this.ToolBar_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TB_Start,
            this.TB_StartService,
            this.TB_Stop,
            this.TB_StopService,
            this.toolStripSeparator1,
            this.TB_Config,
            this.toolStripSeparator5,
            this.toolStripLabel3,
            this.TSLabel_ServiceStatus});
            this.ToolBar_Main.Location = new System.Drawing.Point(0, 24);
            this.ToolBar_Main.Name = "ToolBar_Main";
            this.ToolBar_Main.Size = new System.Drawing.Size(808, 34);
            this.ToolBar_Main.TabIndex = 1;
            this.ToolBar_Main.Text = "toolStrip1";
            // 
            // TB_Start
            // 
            this.TB_Start.Image = global::FilesProcessor.Properties.Resources.But_Start;
            this.TB_Start.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Start.Name = "TB_Start";
            this.TB_Start.Size = new System.Drawing.Size(62, 31);
            this.TB_Start.Text = "Start";
            this.TB_Start.Click += new System.EventHandler(this.TB_Start_Click);
            // 
            // TB_StartService
            // 
            this.TB_StartService.Image = ((System.Drawing.Image)(resources.GetObject("TB_StartService.Image")));
            this.TB_StartService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TB_StartService.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_StartService.Name = "TB_StartService";
            this.TB_StartService.Size = new System.Drawing.Size(110, 31);
            this.TB_StartService.Text = "Start Service";
            this.TB_StartService.Visible = false;
            this.TB_StartService.Click += new System.EventHandler(this.TB_StartService_Click);
            // 
            // TB_Stop
            // 
            this.TB_Stop.Image = global::FilesProcessor.Properties.Resources.But_Stop;
            this.TB_Stop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Stop.Name = "TB_Stop";
            this.TB_Stop.Size = new System.Drawing.Size(62, 31);
            this.TB_Stop.Text = "Stop";
            this.TB_Stop.Click += new System.EventHandler(this.TB_Stop_Click);
            // 
            // TB_StopService
            // 
            this.TB_StopService.Image = ((System.Drawing.Image)(resources.GetObject("TB_StopService.Image")));
            this.TB_StopService.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TB_StopService.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_StopService.Name = "TB_StopService";
            this.TB_StopService.Size = new System.Drawing.Size(110, 31);
            this.TB_StopService.Text = "Stop Service";
            this.TB_StopService.Visible = false;
            this.TB_StopService.Click += new System.EventHandler(this.TB_StopService_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 34);
            // 
            // TB_Config
            // 
            this.TB_Config.Image = global::FilesProcessor.Properties.Resources.But_Config;
            this.TB_Config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Config.Name = "TB_Config";
            this.TB_Config.Size = new System.Drawing.Size(74, 31);
            this.TB_Config.Text = "Config";
            this.TB_Config.Click += new System.EventHandler(this.TB_Config_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 34);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(13, 31);
            this.toolStripLabel3.Text = "  ";
            // 
            // TSLabel_ServiceStatus
            // 
            this.TSLabel_ServiceStatus.Name = "TSLabel_ServiceStatus";
            this.TSLabel_ServiceStatus.Size = new System.Drawing.Size(122, 31);
            this.TSLabel_ServiceStatus.Text = "Service Status: Stoped";
            // 
            // LV_Log
            // 
            this.LV_Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LV_Log.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Log});
            this.LV_Log.FullRowSelect = true;
            this.LV_Log.GridLines = true;
            this.LV_Log.HideSelection = false;
            this.LV_Log.Location = new System.Drawing.Point(12, 95);
            this.LV_Log.MultiSelect = false;
            this.LV_Log.Name = "LV_Log";
            this.LV_Log.Size = new System.Drawing.Size(784, 359);
            this.LV_Log.TabIndex = 2;
            this.LV_Log.UseCompatibleStateImageBehavior = false;
            this.LV_Log.View = System.Windows.Forms.View.Details;
            this.LV_Log.DoubleClick += new System.EventHandler(this.LV_Log_DoubleClick);
            // 
            // Log
            // 
            this.Log.Text = "Log";
            this.Log.Width = 904;
            // 
            // ToolBar_Log
            // 
            this.ToolBar_Log.ImageScalingSize = new System.Drawing.Size(27, 27);
            this.ToolBar_Log.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.TB_Log_Prev,
            this.TB_Log_Next,
            this.TB_Log_Lupa,
            this.toolStripSeparator4,
            this.TB_Log_Refresh,
            this.TB_Log_AutoRefresh,
            this.TB_Log_AutoScroll,
            this.toolStripSeparator6});
            this.ToolBar_Log.Location = new System.Drawing.Point(0, 58);
            this.ToolBar_Log.Name = "ToolBar_Log";
            this.ToolBar_Log.Size = new System.Drawing.Size(808, 34);
            this.ToolBar_Log.TabIndex = 3;
            this.ToolBar_Log.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(30, 31);
            this.toolStripLabel1.Text = "Log:";
            // 
            // TB_Log_Prev
            // 
            this.TB_Log_Prev.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_Prev.Image = global::FilesProcessor.Properties.Resources.But_Traz;
            this.TB_Log_Prev.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_Prev.Name = "TB_Log_Prev";
            this.TB_Log_Prev.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_Prev.Text = "Previous";
            this.TB_Log_Prev.Visible = false;
            // 
            // TB_Log_Next
            // 
            this.TB_Log_Next.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_Next.Image = global::FilesProcessor.Properties.Resources.But_Frente;
            this.TB_Log_Next.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_Next.Name = "TB_Log_Next";
            this.TB_Log_Next.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_Next.Text = "Next";
            this.TB_Log_Next.Visible = false;
            // 
            // TB_Log_Lupa
            // 
            this.TB_Log_Lupa.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_Lupa.Image = global::FilesProcessor.Properties.Resources.But_Lupa;
            this.TB_Log_Lupa.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_Lupa.Name = "TB_Log_Lupa";
            this.TB_Log_Lupa.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_Lupa.Text = "View";
            this.TB_Log_Lupa.Click += new System.EventHandler(this.TB_Log_Lupa_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 34);
            // 
            // TB_Log_Refresh
            // 
            this.TB_Log_Refresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_Refresh.Image = global::FilesProcessor.Properties.Resources.But_Refresh;
            this.TB_Log_Refresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_Refresh.Name = "TB_Log_Refresh";
            this.TB_Log_Refresh.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_Refresh.Text = "Refresh";
            this.TB_Log_Refresh.Click += new System.EventHandler(this.TB_Log_Refresh_Click);
            // 
            // TB_Log_AutoRefresh
            // 
            this.TB_Log_AutoRefresh.CheckOnClick = true;
            this.TB_Log_AutoRefresh.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_AutoRefresh.Image = global::FilesProcessor.Properties.Resources.But_AutoRefresh;
            this.TB_Log_AutoRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_AutoRefresh.Name = "TB_Log_AutoRefresh";
            this.TB_Log_AutoRefresh.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_AutoRefresh.Text = "Auto Refresh";
            this.TB_Log_AutoRefresh.Click += new System.EventHandler(this.TB_Log_AutoRefresh_Click);
            // 
            // TB_Log_AutoScroll
            // 
            this.TB_Log_AutoScroll.Checked = true;
            this.TB_Log_AutoScroll.CheckOnClick = true;
            this.TB_Log_AutoScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.TB_Log_AutoScroll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TB_Log_AutoScroll.Image = ((System.Drawing.Image)(resources.GetObject("TB_Log_AutoScroll.Image")));
            this.TB_Log_AutoScroll.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TB_Log_AutoScroll.Name = "TB_Log_AutoScroll";
            this.TB_Log_AutoScroll.Size = new System.Drawing.Size(31, 31);
            this.TB_Log_AutoScroll.Text = "Auto Scroll";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 34);
            // 
            // Timer_Update_TSLabel_ServiceStatus
            // 
            this.Timer_Update_TSLabel_ServiceStatus.Enabled = true;
            this.Timer_Update_TSLabel_ServiceStatus.Interval = 1000;
            this.Timer_Update_TSLabel_ServiceStatus.Tick += new System.EventHandler(this.Timer_Update_TSLabel_ServiceStatus_Tick);
            // 
            // Timer_UpdateLog
            // 
            this.Timer_UpdateLog.Interval = 5000;
            this.Timer_UpdateLog.Tick += new System.EventHandler(this.Timer_UpdateLog_Tick);
            // 
            // Timer_ExecManual
            // 
            this.Timer_ExecManual.Interval = 10000;
            this.Timer_ExecManual.Tick += new System.EventHandler(this.Timer_ExecManual_Tick);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(808, 466);
            this.Controls.Add(this.ToolBar_Log);
            this.Controls.Add(this.LV_Log);
            this.Controls.Add(this.ToolBar_Main);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FrmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "File Processor System";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmMain_FormClosed);
            this.Load += new System.EventHandler(this.FrmMain_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ToolBar_Main.ResumeLayout(false);
            this.ToolBar_Main.PerformLayout();
            this.ToolBar_Log.ResumeLayout(false);
            this.ToolBar_Log.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ConfigToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem abautToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip ToolBar_Main;
        private System.Windows.Forms.ToolStripButton TB_Start;
        private System.Windows.Forms.ToolStripButton TB_Stop;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton TB_Config;
        private System.Windows.Forms.ListView LV_Log;
        private System.Windows.Forms.ToolStrip ToolBar_Log;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripButton TB_Log_Prev;
        private System.Windows.Forms.ToolStripButton TB_Log_Next;
        private System.Windows.Forms.ToolStripButton TB_Log_Lupa;
        private System.Windows.Forms.ColumnHeader Log;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton TB_Log_Refresh;
        private System.Windows.Forms.ToolStripButton TB_Log_AutoRefresh;
        private System.Windows.Forms.ToolStripLabel TSLabel_ServiceStatus;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.Timer Timer_Update_TSLabel_ServiceStatus;
        private System.Windows.Forms.Timer Timer_UpdateLog;
        private System.Windows.Forms.ToolStripButton TB_StartService;
        private System.Windows.Forms.ToolStripButton TB_StopService;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.Timer Timer_ExecManual;
        private System.Windows.Forms.ToolStripButton TB_Log_AutoScroll;
        private System.Windows.Forms.ToolStripMenuItem startServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopServiceToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
    }
}
