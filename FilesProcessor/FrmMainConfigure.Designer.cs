namespace FilesProcessor
{
    partial class FrmMainConfigure
    {
        /// <summary>
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMainConfigure));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BT_Down = new System.Windows.Forms.Button();
            this.BT_Up = new System.Windows.Forms.Button();
            this.BT_Delete = new System.Windows.Forms.Button();
            this.BT_Edit = new System.Windows.Forms.Button();
            this.BT_Add = new System.Windows.Forms.Button();
            this.LViewProfiles = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.BT_Cancel = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.PNL_SysStartupOptions = new System.Windows.Forms.Panel();
            this.RB_SysStartup_AllUsers = new System.Windows.Forms.RadioButton();
            this.RB_SysStartup_CurUser = new System.Windows.Forms.RadioButton();
            this.CHK_RunAtStartup = new System.Windows.Forms.CheckBox();
            this.CHK_StartMinimized = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.CHK_OneLogFilePerDay = new System.Windows.Forms.CheckBox();
            this.CHK_UseLogFile = new System.Windows.Forms.CheckBox();
            this.BT_BrowseLogFile = new System.Windows.Forms.Button();
            this.TXT_LogFile = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.PNL_RunMode = new System.Windows.Forms.Panel();
            this.Cbo_ProcessingInterval = new System.Windows.Forms.ComboBox();
            this.Txt_ProcessingInterval = new System.Windows.Forms.TextBox();
            this.RB_ProcessEvery = new System.Windows.Forms.RadioButton();
            this.RB_ExitAfterProcessing = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.CBO_RunMode = new System.Windows.Forms.ComboBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.DLG_LogFile = new System.Windows.Forms.OpenFileDialog();
            this.BT_OK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.PNL_SysStartupOptions.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.PNL_RunMode.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BT_Down);
            this.groupBox1.Controls.Add(this.BT_Up);
            this.groupBox1.Controls.Add(this.BT_Delete);
            this.groupBox1.Controls.Add(this.BT_Edit);
            this.groupBox1.Controls.Add(this.BT_Add);
            this.groupBox1.Controls.Add(this.LViewProfiles);
            this.groupBox1.Location = new System.Drawing.Point(20, 17);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(424, 265);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Profiles";
            // 
            // BT_Down
            // 
            this.BT_Down.Image = global::FilesProcessor.Properties.Resources.Dwn;
            this.BT_Down.Location = new System.Drawing.Point(396, 135);
            this.BT_Down.Name = "BT_Down";
            this.BT_Down.Size = new System.Drawing.Size(22, 31);
            this.BT_Down.TabIndex = 5;
            this.BT_Down.UseVisualStyleBackColor = true;
            this.BT_Down.Click += new System.EventHandler(this.BT_Down_Click);
            // 
            // BT_Up
            // 
            this.BT_Up.Image = global::FilesProcessor.Properties.Resources.Up;
            this.BT_Up.Location = new System.Drawing.Point(396, 98);
            this.BT_Up.Name = "BT_Up";
            this.BT_Up.Size = new System.Drawing.Size(22, 31);
            this.BT_Up.TabIndex = 4;
            this.BT_Up.UseVisualStyleBackColor = true;
            this.BT_Up.Click += new System.EventHandler(this.BT_Up_Click);
            // 
            // BT_Delete
            // 
            this.BT_Delete.Location = new System.Drawing.Point(313, 209);
            this.BT_Delete.Name = "BT_Delete";
            this.BT_Delete.Size = new System.Drawing.Size(77, 26);
            this.BT_Delete.TabIndex = 3;
            this.BT_Delete.Text = "Delete";
            this.BT_Delete.UseVisualStyleBackColor = true;
            this.BT_Delete.Click += new System.EventHandler(this.BT_Delete_Click);
            // 
            // BT_Edit
            // 
            this.BT_Edit.Location = new System.Drawing.Point(230, 209);
            this.BT_Edit.Name = "BT_Edit";
            this.BT_Edit.Size = new System.Drawing.Size(77, 26);
            this.BT_Edit.TabIndex = 2;
            this.BT_Edit.Text = "Edit";
            this.BT_Edit.UseVisualStyleBackColor = true;
            this.BT_Edit.Click += new System.EventHandler(this.BT_Edit_Click);
            // 
            // BT_Add
            // 
            this.BT_Add.Location = new System.Drawing.Point(147, 209);
            this.BT_Add.Name = "BT_Add";
            this.BT_Add.Size = new System.Drawing.Size(77, 26);
            this.BT_Add.TabIndex = 1;
            this.BT_Add.Text = "Add";
            this.BT_Add.UseVisualStyleBackColor = true;
            this.BT_Add.Click += new System.EventHandler(this.BT_Add_Click);
            // 
            // LViewProfiles
            // 
            this.LViewProfiles.CheckBoxes = true;
            this.LViewProfiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1});
            this.LViewProfiles.FullRowSelect = true;
            this.LViewProfiles.GridLines = true;
            this.LViewProfiles.HideSelection = false;
            this.LViewProfiles.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.LViewProfiles.Location = new System.Drawing.Point(18, 32);
            this.LViewProfiles.MultiSelect = false;
            this.LViewProfiles.Name = "LViewProfiles";
            this.LViewProfiles.Size = new System.Drawing.Size(372, 171);
            this.LViewProfiles.TabIndex = 0;
            this.LViewProfiles.UseCompatibleStateImageBehavior = false;
            this.LViewProfiles.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.DisplayIndex = 1;
            this.columnHeader2.Text = "Active";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 0;
            this.columnHeader1.Text = "Profile Description";
            this.columnHeader1.Width = 272;
            // 
            // BT_Cancel
            // 
            this.BT_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.BT_Cancel.Location = new System.Drawing.Point(401, 345);
            this.BT_Cancel.Name = "BT_Cancel";
            this.BT_Cancel.Size = new System.Drawing.Size(78, 23);
            this.BT_Cancel.TabIndex = 1;
            this.BT_Cancel.Text = "Cancel";
            this.BT_Cancel.UseVisualStyleBackColor = true;
            this.BT_Cancel.Click += new System.EventHandler(this.BT_Close_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Location = new System.Drawing.Point(12, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(467, 327);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(459, 301);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.PNL_SysStartupOptions);
            this.groupBox4.Controls.Add(this.CHK_RunAtStartup);
            this.groupBox4.Controls.Add(this.CHK_StartMinimized);
            this.groupBox4.Location = new System.Drawing.Point(20, 18);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(422, 129);
            this.groupBox4.TabIndex = 26;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Program";
            // 
            // PNL_SysStartupOptions
            // 
            this.PNL_SysStartupOptions.Controls.Add(this.RB_SysStartup_AllUsers);
            this.PNL_SysStartupOptions.Controls.Add(this.RB_SysStartup_CurUser);
            this.PNL_SysStartupOptions.Location = new System.Drawing.Point(36, 51);
            this.PNL_SysStartupOptions.Name = "PNL_SysStartupOptions";
            this.PNL_SysStartupOptions.Size = new System.Drawing.Size(235, 49);
            this.PNL_SysStartupOptions.TabIndex = 26;
            // 
            // RB_SysStartup_AllUsers
            // 
            this.RB_SysStartup_AllUsers.AutoSize = true;
            this.RB_SysStartup_AllUsers.Location = new System.Drawing.Point(3, 26);
            this.RB_SysStartup_AllUsers.Name = "RB_SysStartup_AllUsers";
            this.RB_SysStartup_AllUsers.Size = new System.Drawing.Size(84, 17);
            this.RB_SysStartup_AllUsers.TabIndex = 1;
            this.RB_SysStartup_AllUsers.TabStop = true;
            this.RB_SysStartup_AllUsers.Text = "For All Users";
            this.RB_SysStartup_AllUsers.UseVisualStyleBackColor = true;
            // 
            // RB_SysStartup_CurUser
            // 
            this.RB_SysStartup_CurUser.AutoSize = true;
            this.RB_SysStartup_CurUser.Location = new System.Drawing.Point(3, 3);
            this.RB_SysStartup_CurUser.Name = "RB_SysStartup_CurUser";
            this.RB_SysStartup_CurUser.Size = new System.Drawing.Size(102, 17);
            this.RB_SysStartup_CurUser.TabIndex = 0;
            this.RB_SysStartup_CurUser.TabStop = true;
            this.RB_SysStartup_CurUser.Text = "For Current User";
            this.RB_SysStartup_CurUser.UseVisualStyleBackColor = true;
            // 
            // CHK_RunAtStartup
            // 
            this.CHK_RunAtStartup.AutoSize = true;
            this.CHK_RunAtStartup.Location = new System.Drawing.Point(16, 31);
            this.CHK_RunAtStartup.Name = "CHK_RunAtStartup";
            this.CHK_RunAtStartup.Size = new System.Drawing.Size(130, 17);
            this.CHK_RunAtStartup.TabIndex = 24;
            this.CHK_RunAtStartup.Text = "Run at System startup";
            this.CHK_RunAtStartup.UseVisualStyleBackColor = true;
            this.CHK_RunAtStartup.CheckedChanged += new System.EventHandler(this.CHK_RunAtStartup_CheckedChanged);
            // 
            // CHK_StartMinimized
            // 
            this.CHK_StartMinimized.AutoSize = true;
            this.CHK_StartMinimized.Location = new System.Drawing.Point(16, 106);
            this.CHK_StartMinimized.Name = "CHK_StartMinimized";
            this.CHK_StartMinimized.Size = new System.Drawing.Size(102, 17);
            this.CHK_StartMinimized.TabIndex = 25;
            this.CHK_StartMinimized.Text = "Starts Minimized";
            this.CHK_StartMinimized.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CHK_OneLogFilePerDay);
            this.groupBox2.Controls.Add(this.CHK_UseLogFile);
            this.groupBox2.Controls.Add(this.BT_BrowseLogFile);
            this.groupBox2.Controls.Add(this.TXT_LogFile);
            this.groupBox2.Location = new System.Drawing.Point(20, 153);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(422, 127);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Log Messages";
            this.groupBox2.Enter += new System.EventHandler(this.groupBox2_Enter);
            // 
            // CHK_OneLogFilePerDay
            // 
            this.CHK_OneLogFilePerDay.AutoSize = true;
            this.CHK_OneLogFilePerDay.Location = new System.Drawing.Point(16, 77);
            this.CHK_OneLogFilePerDay.Name = "CHK_OneLogFilePerDay";
            this.CHK_OneLogFilePerDay.Size = new System.Drawing.Size(269, 17);
            this.CHK_OneLogFilePerDay.TabIndex = 23;
            this.CHK_OneLogFilePerDay.Text = "One log file per day  (FileName=NAME_DATE.EXT)";
            this.CHK_OneLogFilePerDay.UseVisualStyleBackColor = true;
            // 
            // CHK_UseLogFile
            // 
            this.CHK_UseLogFile.AutoSize = true;
            this.CHK_UseLogFile.Location = new System.Drawing.Point(16, 28);
            this.CHK_UseLogFile.Name = "CHK_UseLogFile";
            this.CHK_UseLogFile.Size = new System.Drawing.Size(213, 17);
            this.CHK_UseLogFile.TabIndex = 22;
            this.CHK_UseLogFile.Text = "Save Processing Information In &Log File";
            this.CHK_UseLogFile.UseVisualStyleBackColor = true;
            this.CHK_UseLogFile.CheckedChanged += new System.EventHandler(this.CHK_UseLogFile_CheckedChanged);
            // 
            // BT_BrowseLogFile
            // 
            this.BT_BrowseLogFile.Location = new System.Drawing.Point(395, 51);
            this.BT_BrowseLogFile.Name = "BT_BrowseLogFile";
            this.BT_BrowseLogFile.Size = new System.Drawing.Size(21, 20);
            this.BT_BrowseLogFile.TabIndex = 21;
            this.BT_BrowseLogFile.Text = "...";
            this.BT_BrowseLogFile.UseVisualStyleBackColor = true;
            this.BT_BrowseLogFile.Click += new System.EventHandler(this.BT_BrowseLogFile_Click);
            // 
            // TXT_LogFile
            // 
            this.TXT_LogFile.Location = new System.Drawing.Point(16, 51);
            this.TXT_LogFile.Name = "TXT_LogFile";
            this.TXT_LogFile.Size = new System.Drawing.Size(375, 20);
            this.TXT_LogFile.TabIndex = 20;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(459, 301);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Processing";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.PNL_RunMode);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.CBO_RunMode);
            this.groupBox3.Location = new System.Drawing.Point(19, 19);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(423, 264);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Processing";
            // 
            // PNL_RunMode
            // 
            this.PNL_RunMode.Controls.Add(this.Cbo_ProcessingInterval);
            this.PNL_RunMode.Controls.Add(this.Txt_ProcessingInterval);
            this.PNL_RunMode.Controls.Add(this.RB_ProcessEvery);
            this.PNL_RunMode.Controls.Add(this.RB_ExitAfterProcessing);
            this.PNL_RunMode.Location = new System.Drawing.Point(22, 56);
            this.PNL_RunMode.Name = "PNL_RunMode";
            this.PNL_RunMode.Size = new System.Drawing.Size(316, 67);
            this.PNL_RunMode.TabIndex = 13;
            // 
            // Cbo_ProcessingInterval
            // 
            this.Cbo_ProcessingInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo_ProcessingInterval.FormattingEnabled = true;
            this.Cbo_ProcessingInterval.Items.AddRange(new object[] {
            "Seconds",
            "Minutes",
            "Hours"});
            this.Cbo_ProcessingInterval.Location = new System.Drawing.Point(205, 26);
            this.Cbo_ProcessingInterval.Name = "Cbo_ProcessingInterval";
            this.Cbo_ProcessingInterval.Size = new System.Drawing.Size(99, 21);
            this.Cbo_ProcessingInterval.TabIndex = 4;
            // 
            // Txt_ProcessingInterval
            // 
            this.Txt_ProcessingInterval.Location = new System.Drawing.Point(173, 26);
            this.Txt_ProcessingInterval.MaxLength = 3;
            this.Txt_ProcessingInterval.Name = "Txt_ProcessingInterval";
            this.Txt_ProcessingInterval.Size = new System.Drawing.Size(26, 20);
            this.Txt_ProcessingInterval.TabIndex = 3;
            // 
            // RB_ProcessEvery
            // 
            this.RB_ProcessEvery.AutoSize = true;
            this.RB_ProcessEvery.Location = new System.Drawing.Point(16, 26);
            this.RB_ProcessEvery.Name = "RB_ProcessEvery";
            this.RB_ProcessEvery.Size = new System.Drawing.Size(160, 17);
            this.RB_ProcessEvery.TabIndex = 2;
            this.RB_ProcessEvery.TabStop = true;
            this.RB_ProcessEvery.Text = "Files processing cycle every:";
            this.RB_ProcessEvery.UseVisualStyleBackColor = true;
            this.RB_ProcessEvery.CheckedChanged += new System.EventHandler(this.RB_ProcessEvery_CheckedChanged);
            // 
            // RB_ExitAfterProcessing
            // 
            this.RB_ExitAfterProcessing.AutoSize = true;
            this.RB_ExitAfterProcessing.Location = new System.Drawing.Point(16, 3);
            this.RB_ExitAfterProcessing.Name = "RB_ExitAfterProcessing";
            this.RB_ExitAfterProcessing.Size = new System.Drawing.Size(141, 17);
            this.RB_ExitAfterProcessing.TabIndex = 1;
            this.RB_ExitAfterProcessing.TabStop = true;
            this.RB_ExitAfterProcessing.Text = "Exit after files processing";
            this.RB_ExitAfterProcessing.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 12;
            this.label1.Text = "Run Mode:";
            // 
            // CBO_RunMode
            // 
            this.CBO_RunMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CBO_RunMode.FormattingEnabled = true;
            this.CBO_RunMode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.CBO_RunMode.Location = new System.Drawing.Point(85, 29);
            this.CBO_RunMode.Name = "CBO_RunMode";
            this.CBO_RunMode.Size = new System.Drawing.Size(178, 21);
            this.CBO_RunMode.TabIndex = 11;
            this.CBO_RunMode.SelectedValueChanged += new System.EventHandler(this.CBO_RunMode_SelectedValueChanged);
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(459, 301);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Profiles";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // DLG_LogFile
            // 
            this.DLG_LogFile.FileName = "openFileDialog1";
            // 
            // BT_OK
            // 
            this.BT_OK.Location = new System.Drawing.Point(317, 345);
            this.BT_OK.Name = "BT_OK";
            this.BT_OK.Size = new System.Drawing.Size(78, 23);
            this.BT_OK.TabIndex = 3;
            this.BT_OK.Text = "OK";
            this.BT_OK.UseVisualStyleBackColor = true;
            this.BT_OK.Click += new System.EventHandler(this.BT_OK_Click);
            // 
            // FrmMainConfigure
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.BT_Cancel;
            this.ClientSize = new System.Drawing.Size(490, 377);
            this.Controls.Add(this.BT_OK);
            this.Controls.Add(this.BT_Cancel);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMainConfigure";
            this.Text = "FrmMainConfigure";
            this.Load += new System.EventHandler(this.FrmMainConfigure_Load);
            this.groupBox1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.PNL_SysStartupOptions.ResumeLayout(false);
            this.PNL_SysStartupOptions.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.PNL_RunMode.ResumeLayout(false);
            this.PNL_RunMode.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView LViewProfiles;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button BT_Add;
        private System.Windows.Forms.Button BT_Cancel;
        private System.Windows.Forms.Button BT_Edit;
        private System.Windows.Forms.Button BT_Delete;
        private System.Windows.Forms.Button BT_Up;
        private System.Windows.Forms.Button BT_Down;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox CHK_UseLogFile;
        private System.Windows.Forms.Button BT_BrowseLogFile;
        private System.Windows.Forms.TextBox TXT_LogFile;
        private System.Windows.Forms.OpenFileDialog DLG_LogFile;
        private System.Windows.Forms.Button BT_OK;
        private System.Windows.Forms.CheckBox CHK_OneLogFilePerDay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox CBO_RunMode;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel PNL_RunMode;
        private System.Windows.Forms.ComboBox Cbo_ProcessingInterval;
        private System.Windows.Forms.TextBox Txt_ProcessingInterval;
        private System.Windows.Forms.RadioButton RB_ProcessEvery;
        private System.Windows.Forms.RadioButton RB_ExitAfterProcessing;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox CHK_RunAtStartup;
        private System.Windows.Forms.CheckBox CHK_StartMinimized;
        private System.Windows.Forms.Panel PNL_SysStartupOptions;
        private System.Windows.Forms.RadioButton RB_SysStartup_AllUsers;
        private System.Windows.Forms.RadioButton RB_SysStartup_CurUser;
    }
}
