/*
 * Runs the configuration dialog. When the form opens, it loads the global settings and the profile
 * list through ConfFunctions, and it writes them back when the user presses OK. Profile_List keeps
 * a header at slot 0 whose ID holds the profile count, so ListView row n always maps to list slot
 * n+1. Every add, edit, delete or move saves the list at once and rebuilds the view from disk.
 * Startup registration is read from the Run keys under HKLM and HKCU: current-user entries are
 * written directly, while all-users entries and the install or removal of the processing service
 * are queued as switches in FPCtrl_Args and passed to Call_FP_Controler after the user confirms.
 * BT_OK_Click validates, saves the config, updates the registry, runs the controller and saves the
 * profiles, in that order, and it stops when validation or a save fails or when the admin prompt
 * is declined.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.ServiceProcess;
using System.Management;
using System.Windows.Forms;
using System.Security.AccessControl;
using Microsoft.Win32;

namespace FilesProcessor
{
    public partial class FrmMainConfigure : Form
    {
        /// <summary>
        /// Slot 0 is a header whose ID is the profile count, or a load error code until
        /// CarregarListaPerfis resets it; the profiles occupy slots 1 to count. The whole list is
        /// replaced on every reload.
        /// </summary>
        private List<Profile> Profile_List = new List<Profile>();
        /// <summary>
        /// Folder passed to ConfFunctions on every load and save of the config and the profiles.
        /// </summary>
        string AppPath = Application.StartupPath;
        /// <summary>
        /// Command-line switches collected for the controller during one OK press. It is emptied at
        /// the start of BT_OK_Click and passed to Call_FP_Controler only if something was appended.
        /// </summary>
        String FPCtrl_Args = "";

        public FrmMainConfigure()
        {
            InitializeComponent();
        }
        private void FrmMainConfigure_Load(object sender, EventArgs e)
        {            
            this.Text = "File Processor System - Configuration";

            // The combo must be bound first, because CarregarConfigGeral selects a run mode by its
            // bound value.
            Load_CBORunMode();

            CarregarConfigGeral();
            CarregarListaPerfis();


           
        }
        private void BT_Add_Click(object sender, EventArgs e)
        {
            //Show Profile Configuration Form
            Profile NewProfile = new Profile();
            Frm_EditProfile F = new Frm_EditProfile();
            NewProfile.ID = 0;//rest value
            F.CurProfile = NewProfile;
            F.EditMode = EditModes.ADD;
            // The new profile is numbered as the current count plus one, so 3 profiles give number
            // 4.
            F.CurProfileN = Convert.ToInt16(Profile_List[0].ID + 1);
            F.ShowDialog();
            // A canceled dialog leaves both the list and the file untouched.
            if (F.FrmCanceled==false)
            {
                NewProfile =F.CurProfile;//updated profile values
                
                // Appends the edited profile after the last slot; the header count is incremented
                // next so that it still matches the number of profiles.
                Profile_List.Add(new Profile());
                
                Profile_List[(Profile_List.Count - 1)] = NewProfile;
                Profile_List[0].ID++;
                
                ConfFunctions CF = new ConfFunctions();
                CF.SaveProfiles(AppPath, this.Profile_List);
                // Rebuilding from the saved file also reloads Profile_List, so the view and the
                // list stay in step.
                CarregarListaPerfis();


            }
        }
        private void BT_Edit_Click(object sender, EventArgs e)
        {
            //Get SelectedIndex
            Int16 curIndex = -1;
            // MultiSelect is off, so at most one row is selected; -1 means nothing is selected and
            // the click does nothing.
            foreach (ListViewItem LVi in LViewProfiles.SelectedItems)
            {
                curIndex = (Int16)LVi.Index;
                break;
            }
            if (curIndex == -1)
            {
                return;
            }

            //Show Profile Configuration Form
            Profile CurProfile = new Profile();
            // The dialog gets a new Profile filled by Copy, not the list's own object. The list
            // slot is replaced only when the dialog is not canceled.
            CurProfile.Copy(Profile_List[curIndex + 1]);//atenção: a lista tem uma posição a mais. O indice sobre o Listview refere a "Profile_List[pos+1]"

            Frm_EditProfile F = new Frm_EditProfile();
            F.CurProfile = CurProfile;
            F.EditMode = EditModes.EDIT;
            // The number shown to the dialog is the 1-based row, which equals the list slot.
            F.CurProfileN = Convert.ToInt16(curIndex + 1);
            F.ShowDialog();
            if (F.FrmCanceled==false)
            {
                CurProfile = F.CurProfile;

                Profile_List[curIndex + 1] = CurProfile;
                ConfFunctions CF = new ConfFunctions();
                CF.SaveProfiles(AppPath, this.Profile_List);
                CarregarListaPerfis();
            }


        }
        private void BT_Delete_Click(object sender, EventArgs e)
        {
            //get selectedIndex
            Int16 curIndex = -1;
            foreach (ListViewItem LVi in LViewProfiles.SelectedItems)
            {
                curIndex = (Int16)LVi.Index;
                break;
            }
            if (curIndex == -1)
            {
                return;
            }

            //Delete Profile ///(pos+1) 
            DialogResult res = MessageBox.Show("Delete Profile?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Shifts every later profile down one slot. With 3 profiles and row 0 selected, i1=1
            // and i2=3: slot 1 takes slot 2 and slot 2 takes slot 3.
            Int16 i1 = Convert.ToInt16((curIndex + 1));
            Int16 i2 = Convert.ToInt16((Profile_List[0].ID));//ListCount
            for (Int16 i = i1; i < i2; i++)
            {
                Profile_List[i] = Profile_List[(i + 1)];
            }
            // After the shift, the last slot repeats the one before it; the Remove call takes out
            // one occurrence, which shortens the list to the new count.
            Profile_List.Remove(Profile_List[i2]);
            // The header count drops by one, so 3 becomes 2.
            Profile_List[0].ID = (Int16)(i2 - 1);
            ConfFunctions CF = new ConfFunctions();
            CF.SaveProfiles(AppPath, this.Profile_List);
            CarregarListaPerfis();



        }
        private void BT_Up_Click(object sender, EventArgs e)
        {
            //get selectedIndex
            Int16 curIndex = -1;
            foreach (ListViewItem LVi in LViewProfiles.SelectedItems)
            {
                curIndex = (Int16)LVi.Index;
                break;
            }
            if (curIndex == -1)
            {
                return;
            }


            //Move Profile - MoveUP
            Int16 i = Convert.ToInt16(curIndex + 1);
            // Slot 1 holds the first profile; moving it up would swap it with the header at slot
            // 0, so the method only restores the selection.
            if (i <= 1)
            {
                LViewProfiles.Items[curIndex].Selected = true;
                LViewProfiles.Focus();
                return;
            }

            // Swaps the selected profile with the one above it. Row 2 (slot 3) trades places with
            // slot 2.
            Profile tmp = new Profile();
            tmp = Profile_List[i];
            Profile_List[i] = Profile_List[(i - 1)];
            Profile_List[(i - 1)] = tmp;

            ConfFunctions CF = new ConfFunctions();
            CF.SaveProfiles(AppPath, this.Profile_List);
            CarregarListaPerfis();
            // The reload clears the view, so the moved row is selected again at its new position,
            // one row up.
            LViewProfiles.Items[curIndex - 1].Selected = true;
            LViewProfiles.Focus();
        }
        private void BT_Down_Click(object sender, EventArgs e)
        {
            //get selectedIndex
            Int16 curIndex = -1;
            foreach (ListViewItem LVi in LViewProfiles.SelectedItems)
            {
                curIndex = (Int16)LVi.Index;
                break;
            }
            if (curIndex == -1)
            {
                return;
            }


            //Move Profile - MoveDown
            Int16 i = Convert.ToInt16(curIndex + 1);
            Int16 i1 = Profile_List[0].ID;
            // A slot equal to the count is the last profile, and swapping it down would go past
            // the end of the list.
            if (i >= i1)
            {
                LViewProfiles.Items[curIndex].Selected = true;
                LViewProfiles.Focus();
                return;
            }

            Profile tmp = new Profile();
            tmp = Profile_List[i];
            Profile_List[i] = Profile_List[(i + 1)];
            Profile_List[(i + 1)] = tmp;

            ConfFunctions CF = new ConfFunctions();
            CF.SaveProfiles(AppPath, this.Profile_List);
            CarregarListaPerfis();
            // Selects the moved row again at its new position, one row down, after the reload.
            LViewProfiles.Items[curIndex + 1].Selected = true;
            LViewProfiles.Focus();
        }
        private void CarregarConfigGeral()
        {
            GlobalConfigStruct G = new GlobalConfigStruct();
            ConfFunctions CF = new ConfFunctions();
            G = CF.LoadGlobalConfig(AppPath);
            // A LogFilePath of "-1" is handled as having no usable config. The controls are put
            // into an all-off state, and neither the registry nor the run mode is read.
            if(G.LogFilePath.ToString()=="-1")
            {
                //Enable & Btn Stat
                PNL_SysStartupOptions.Enabled = false;

                // Setting the box to true and then false forces a CheckedChanged even when the box
                // was already clear, so the handler disables the log path, the browse button and
                // the per-day box.
                CHK_UseLogFile.Checked = true;
                CHK_UseLogFile.Checked = false;

                //clean Vals
                TXT_LogFile.Text = "";
                CHK_OneLogFilePerDay.Checked = false;
                return;
            }




            //Check If Has Startup Reg////
            //All users - Reg HKLM
            RegistryKey RegLOC_MACHN_R = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
            // The registry decides the startup state and overrides what the config file held. An
            // HKLM entry gives 2 (all users); otherwise an HKCU entry gives 1 (current user);
            // otherwise the value is 0.
            if (RegLOC_MACHN_R.GetValue(@"File Processor System") == null)//Check if not exist
            {
                //Current user - Reg HKCU
                RegistryKey RegUSR_CRT_USR_R = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
                if (RegUSR_CRT_USR_R.GetValue(@"File Processor System") == null)//Check if not exist
                {
                    //not assigned
                    G.RunAtSystemStartup = 0;
                }
                else
                {
                    //Current user
                    G.RunAtSystemStartup = 1;
                }
                RegUSR_CRT_USR_R.Close();
            }
            else
            {
                //All users
                G.RunAtSystemStartup = 2;
            }
            RegLOC_MACHN_R.Close();
            FP_Service_Utils F;
            FP_Service_Utils.FPServiceStatus ServStat;
            switch (G.RunAtSystemStartup)
            {
                case 1:
                    CHK_RunAtStartup.Checked = true;
                    RB_SysStartup_CurUser.Checked = true;
                    PNL_SysStartupOptions.Enabled = true;
                    break;
                case 2:
                    CHK_RunAtStartup.Checked = true;
                    RB_SysStartup_AllUsers.Checked = true;
                    PNL_SysStartupOptions.Enabled = true;
                    break;
                // With no entry, the current-user option is preselected, so that option is already
                // chosen if the checkbox is ticked later.
                default:
                    PNL_SysStartupOptions.Enabled = false;
                    CHK_RunAtStartup.Checked = false;
                    RB_SysStartup_CurUser.Checked = true;
                    break;
            }
            CHK_StartMinimized.Checked = G.StartsMinimized;
            // When the value changes, this fires CHK_UseLogFile_CheckedChanged, which also sets
            // the browse button; the lines below set the text box and the per-day box in either
            // case.
            CHK_UseLogFile.Checked = G.WriteToLogFile;
            if (G.WriteToLogFile == true)
            {
                TXT_LogFile.Enabled = true;
                CHK_OneLogFilePerDay.Enabled = true;
                TXT_LogFile.Text = G.LogFilePath;
                if (G.OneLogFilePerDay == true)
                {
                    CHK_OneLogFilePerDay.Checked = true;
                }
                else
                {
                    CHK_OneLogFilePerDay.Checked = false;
                }
            }
            else
            {
                TXT_LogFile.Enabled = false;
                CHK_OneLogFilePerDay.Enabled = false;
                TXT_LogFile.Text = "";
                CHK_OneLogFilePerDay.Checked = false;
            }

            F = new FP_Service_Utils();
            ServStat = F.ServiceStatus();
            // The bound values are the strings "0", "1" and "2". Changing the selection fires
            // CBO_RunMode_SelectedValueChanged, which resets the controls to cycle every 10
            // minutes before the stored values below are applied.
            this.CBO_RunMode.SelectedValue = G.RunMode.ToString();

            // With no service installed, mode 1 restores the stored choice between exiting and
            // cycling; any other stored mode keeps cycling on and restores only the interval.
            if (ServStat == FP_Service_Utils.FPServiceStatus.ServiceNotFound)
                {
                    if (G.RunMode == 1)
                    {
                        RB_ExitAfterProcessing.Checked = G.ExitAfterProcessing;
                        RB_ProcessEvery.Checked = G.CicleProcessing;
                        if (RB_ProcessEvery.Checked == true)
                        {
                            Txt_ProcessingInterval.Text = G.CicleProcessingIntervalVal.ToString();
                            // Index 0, 1 and 2 are Seconds, Minutes and Hours. An index outside -1
                            // to 2 makes the ComboBox throw.
                            Cbo_ProcessingInterval.SelectedIndex = G.CicleProcessingInterval;
                        }
                    }
                    else
                    {
                        G.RunMode = 0;
                        //Reset Val
                        RB_ProcessEvery.Checked = true;
                        Txt_ProcessingInterval.Text = G.CicleProcessingIntervalVal.ToString();
                        Cbo_ProcessingInterval.SelectedIndex = G.CicleProcessingInterval;
                    }
                }
                else
                {
                    //FPService is installed
                    // The selector shows Run as Service before the stored values are applied, as
                    // changing it resets them.
                    G.RunMode = 2;//Run as Service Mode
                    this.CBO_RunMode.SelectedValue = G.RunMode.ToString();
                    RB_ExitAfterProcessing.Checked = G.ExitAfterProcessing;
                    RB_ProcessEvery.Checked = G.CicleProcessing;
                    if (RB_ProcessEvery.Checked == true)
                    {
                        Txt_ProcessingInterval.Text = G.CicleProcessingIntervalVal.ToString();
                        Cbo_ProcessingInterval.SelectedIndex = G.CicleProcessingInterval;
                    }
                }
          
        }
        /// <summary>
        /// Builds a fresh GlobalConfigStruct from the controls, queues the install or removal of
        /// the service in FPCtrl_Args, and saves. It returns false only when SaveGlobalConfig
        /// reports a status other than OK. ValidaConfGeral must have passed first, because the
        /// interval text is converted without checks and non-numeric text would throw.
        /// </summary>
        private Boolean GuardarConfigGeral()
        {

            GlobalConfigStruct G = new GlobalConfigStruct();
            // The startup scope is 2 for all users, 1 for the current user and 0 for none, the
            // same codes that CarregarConfigGeral derives from the registry.
            if (CHK_RunAtStartup.Checked == true)
            {
                if (RB_SysStartup_AllUsers.Checked == true)
                {
                    G.RunAtSystemStartup = 2;
                }
                else
                {
                    G.RunAtSystemStartup = 1;
                }
            }
            else
            {
                G.RunAtSystemStartup = 0;                
            }
            G.StartsMinimized = CHK_StartMinimized.Checked;

            
            G.WriteToLogFile = CHK_UseLogFile.Checked;
            if (CHK_UseLogFile.Checked == true)
            {
                G.LogFilePath = TXT_LogFile.Text;
                G.OneLogFilePerDay = CHK_OneLogFilePerDay.Checked;
            }
            else
            {
                // When logging is off, the path is stored empty and the per-day option off,
                // whatever the disabled controls still hold.
                G.LogFilePath = "";
                G.OneLogFilePerDay = false;
            }
            // SelectedValue is the bound string, so "2" becomes 2.
            Int16 RunMode = Convert.ToInt16(CBO_RunMode.SelectedValue);
            G.RunMode = RunMode;

            //Get service status
            FP_Service_Utils F = new FP_Service_Utils();
            FP_Service_Utils.FPServiceStatus ServStat = F.ServiceStatus();

            switch (RunMode)
            {
                case 0:
                case 1:
                case 2:
                    if (RB_ProcessEvery.Checked)
                    {
                        G.CicleProcessing = true;
                        G.ExitAfterProcessing = false;
                        G.CicleProcessingIntervalVal = Convert.ToInt16(Txt_ProcessingInterval.Text.Trim());
                        G.CicleProcessingInterval = Convert.ToInt16(Cbo_ProcessingInterval.SelectedIndex);
                    }
                    else
                    {
                        G.CicleProcessing = false;
                        G.ExitAfterProcessing = true;
                        // A value of -1 in both interval fields marks exit-after-processing.
                        G.CicleProcessingIntervalVal = -1;
                        G.CicleProcessingInterval = -1;
                    }
                    break;
                default:
                    break;
            }

            // Service changes are only queued here. They run in BT_OK_Click after the startup
            // entries are settled and the user accepts the admin prompt.
            switch (RunMode)
            {
                case 0:
                case 1:
                    //unistall service
                    if (ServStat != FP_Service_Utils.FPServiceStatus.ServiceNotFound)
                    {
                        // The leading space keeps the switches apart when several are appended.
                        FPCtrl_Args+= @" -UNINSTALL_FP_SERVICE";
                    }
                    break;
                case 2:
                    //install service
                    if (ServStat == FP_Service_Utils.FPServiceStatus.ServiceNotFound)
                    {
                        string BasePath, ExePath;
                        BasePath = Application.StartupPath;
                        if (!BasePath.EndsWith(@"\"))
                        {
                            BasePath += @"\";
                        }
                        // The path is quoted so that spaces survive. A startup path of C:\Apps\FPS
                        // gives "C:\Apps\FPS\FPSSrv.exe", quotes included.
                        ExePath = @""""+BasePath + @"FPSSrv.exe""";
                        FPCtrl_Args += @" -INSTALL_FP_SERVICE " + ExePath;
                    }
                    break;
            }
  
           

            
            //Save
            ConfFunctions CF = new ConfFunctions();
            // The queued switches stay in FPCtrl_Args even if this save fails, but BT_OK_Click
            // then returns before running them.
            Int16 i = CF.SaveGlobalConfig(this.AppPath, G);
            if (i != ConfigStatusValues.OK)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Clears the view and reloads Profile_List from disk. It then adds one row per profile
        /// slot from 1 to the header count, each row checked according to the profile's active
        /// flag.
        /// </summary>
        private void CarregarListaPerfis()
        {
            LViewProfiles.Items.Clear();

            ConfFunctions CF = new ConfFunctions();
            Profile_List = CF.LoadProfiles(AppPath);

            //valores base "profile de inicio"
            Int16 val = Profile_List[0].ID;
            // An error code or a zero count in the header leaves the view empty and sets the count
            // to 0, so Add then numbers the first profile 1.
            if (val == ConfigStatusValues.FileFormatError || val == ConfigStatusValues.FileNotFound || val == ConfigStatusValues.FileGeneralError || val == 0)//No Profile to Read: reset profile count
            {
                Profile_List[0].ID = 0;
                return;
            }

            Int16 i1 = Profile_List[0].ID;
            for (Int16 i = 1; i <= i1 ; i++)
            {
                // The row's own text falls under the Active header and is left blank, so that
                // column shows just the checkbox. The name goes in the first subitem, under
                // Profile Description, which DisplayIndex places on the left.
                LViewProfiles.Items.Add("");
                LViewProfiles.Items[(LViewProfiles.Items.Count - 1)].SubItems.Add(this.Profile_List[i].Name);
                LViewProfiles.Items[(LViewProfiles.Items.Count - 1)].Checked = this.Profile_List[i].active;
            }
        }

        /// <summary>
        /// Also wired to BT_Cancel, which is the form's CancelButton, so Esc closes the form too;
        /// nothing is saved.
        /// </summary>
        private void BT_Close_Click(object sender, EventArgs e)
        {
            //exit without message
            this.Close();
        }
        /// <summary>
        /// The log path, the browse button and the per-day option are usable only while logging is
        /// ticked.
        /// </summary>
        private void CHK_UseLogFile_CheckedChanged(object sender, EventArgs e)
        {
            if (CHK_UseLogFile.Checked == true)
            {
                TXT_LogFile.Enabled = true;
                BT_BrowseLogFile.Enabled = true;
                CHK_OneLogFilePerDay.Enabled = true;
            }
            else
            {
                TXT_LogFile.Enabled = false;
                BT_BrowseLogFile.Enabled = false;
                CHK_OneLogFilePerDay.Enabled = false;
            }
        }
        private void BT_BrowseLogFile_Click(object sender, EventArgs e)
        {
            DLG_LogFile.Filter = "Log files (*.log)|*.log|All files (*.*)|*.*";
            // Existence checks are off so that a new log file name can be typed; ValidaConfGeral
            // checks only that its folder exists.
            DLG_LogFile.CheckPathExists = false;
            DLG_LogFile.CheckFileExists = false;
            DLG_LogFile.Title = "Select Log File";
            DLG_LogFile.FileName = "fps.log";
            if (DLG_LogFile.ShowDialog() == DialogResult.OK)
            {
                TXT_LogFile.Text = DLG_LogFile.FileName;
            }
        }
        /// <summary>
        /// Order matters. Validation runs before saving, because GuardarConfigGeral converts the
        /// interval text unchecked. The registry and controller work comes after the config save,
        /// and the profile save comes last.
        /// </summary>
        private void BT_OK_Click(object sender, EventArgs e)
        {
            // Clears the switches left from an earlier press that stopped before the controller
            // ran.
            FPCtrl_Args = "";

            //Check Values
            if (!ValidaConfGeral())
            {
                return;
            }
            
            //Save Config
            if (!GuardarConfigGeral())
            {
                return;
            }            
            
            //Reg LocMac
            RegistryKey RegLOC_MACHN_R = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", false);
            //*************************
            //Reg CurUsr
            RegistryKey RegUSR_CRT_USR_W = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Run", true);
            //*************************
           
            //--------------------------
            //processing Config
            //get How Run At System Start
            if (CHK_RunAtStartup.Checked == true)
            {
                // Set Run At System Start                
                if (RB_SysStartup_AllUsers.Checked == true)
                {
                    //Add System Reg
                    if (RegLOC_MACHN_R.GetValue(@"File Processor System") == null)//Check if not exist
                    {                        
                        // HKLM is opened read-only, so the all-users entry is added through a
                        // controller switch; the HKCU key is opened writable and changed directly.
                        FPCtrl_Args += @" -ADD_STARTUP_ALL_USERS ""File Processor System"" """+ Application.ExecutablePath +@"""";                        
                    }

                    //Remove Current User Reg Value
                    if (RegUSR_CRT_USR_W.GetValue(@"File Processor System") != null)
                    {
                        // Only one scope keeps an entry: choosing all users drops the current-user
                        // value. A failed delete is reported and processing continues.
                        try
                        { RegUSR_CRT_USR_W.DeleteValue(@"File Processor System"); }
                        catch (Exception ex)
                        {
                            MessageBox.Show("ERROR: " + ex.Message, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }

                }//*************************
                else
                {
                    //Remove /  at Another "RunAs" State

                    //Remove From System
                    if (RegLOC_MACHN_R.GetValue(@"File Processor System") != null)
                    {
                        // Choosing the current user queues removal of the all-users entry and
                        // writes the HKCU value, replacing any earlier path there.
                        FPCtrl_Args += @" -DEL_STARTUP_ALL_USERS ""File Processor System""";
                    }

                    //Add
                    try
                    {
                        RegUSR_CRT_USR_W.SetValue(@"File Processor System", Application.ExecutablePath);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("ERROR: " + ex.Message, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                                
            }
            else
            {
                //Remove
                ////remove At All States

                //Remove From System
                if (RegLOC_MACHN_R.GetValue(@"File Processor System") != null)
                {
                    // When startup is unticked, both entries are removed: HKLM through the
                    // controller and HKCU directly.
                    FPCtrl_Args += @" -DEL_STARTUP_ALL_USERS ""File Processor System""";
                }

                //Remove Current User Reg Value
                if (RegUSR_CRT_USR_W.GetValue(@"File Processor System") != null)
                {
                    try
                    { RegUSR_CRT_USR_W.DeleteValue(@"File Processor System"); }
                    catch (Exception ex)
                    {
                        MessageBox.Show("ERROR: " + ex.Message, "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }//*************************
            }
            RegLOC_MACHN_R.Close();
            RegUSR_CRT_USR_W.Close();

            //run controller args if any
            if (FPCtrl_Args != "")
            {
                // Declining leaves the form open. The global config and any HKCU change are
                // already written, but the profile checkboxes are not saved.
                if (!AccessWithAdminPrivileges()) { return; }
               
                Call_FP_Controler rfc = new Call_FP_Controler();
                // The service switches come first because GuardarConfigGeral appended them
                // earlier, for example -INSTALL_FP_SERVICE followed by the quoted exe path, then
                // -ADD_STARTUP_ALL_USERS.
                rfc.RunFP_Controler(FPCtrl_Args);
            }
                        
            foreach (ListViewItem LVi in LViewProfiles.Items)
            { 
                // The checkbox of row n goes to slot n+1, past the header.
                Profile_List[(LVi.Index + 1)].active = LVi.Checked;            
            }
            ConfFunctions CF = new ConfFunctions();
            short SaveStatus = 1;
            SaveStatus = CF.SaveProfiles(AppPath,this.Profile_List);
            // A failed save leaves the form open.
            if (SaveStatus != ConfigStatusValues.OK)
            {
                return;
            }


            Close();
        }
        /// <summary>
        /// Only asks the user; nothing here checks the rights the process actually holds.
        /// </summary>
        private bool AccessWithAdminPrivileges()
        {
            DialogResult res = MessageBox.Show("File Processor System Needs Admin Rights. Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (res == System.Windows.Forms.DialogResult.Yes)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Checks the log file and the processing interval. On the first failure it switches to the
        /// tab holding the bad value, selects and focuses it, shows a warning and returns false.
        /// </summary>
        private Boolean ValidaConfGeral()
        {
            //Check LogFile                    
            if (CHK_UseLogFile.Checked == true)
            {
                //../dirpath/FileNAME.ext
                string LogFile = TXT_LogFile.Text.Trim();

                if (LogFile.Length <= 0)
                {
                    // Tab 0 is General, where the log settings sit.
                    this.tabControl1.SelectedIndex = 0;
                    TXT_LogFile.SelectAll(); TXT_LogFile.Focus();

                    MessageBox.Show("Invalid Log File Name", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                // Only a backslash counts as a separator. C:\Logs\fps.log splits at index 7 into
                // C:\Logs\ and fps.log.
                int LastIndx = LogFile.LastIndexOf(@"\");
                string LogFile_Path = "";
                if (LastIndx >= 0)
                {
                    LogFile_Path = LogFile.Substring(0, LastIndx + 1);
                }
                // A name with no backslash, such as fps.log, leaves the path empty and is reported
                // as a missing directory.
                if (LogFile_Path.Length <= 0)
                {
                    this.tabControl1.SelectedIndex = 0;
                    TXT_LogFile.SelectAll(); TXT_LogFile.Focus();
                    MessageBox.Show("Log File Directory Not Found", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
                string LogFile_FileName = LogFile.Substring(LastIndx + 1, (LogFile.Length - (LastIndx + 1)));
                // A path ending in a backslash, such as C:\Logs\, leaves the file name empty.
                if (LogFile_FileName.Length <= 0)
                {
                    this.tabControl1.SelectedIndex = 0;
                    TXT_LogFile.SelectAll(); TXT_LogFile.Focus();
                    MessageBox.Show("Invalid Log File Name", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }

                if (!Directory.Exists(LogFile_Path))
                {
                    this.tabControl1.SelectedIndex = 0;
                    TXT_LogFile.SelectAll(); TXT_LogFile.Focus();
                    MessageBox.Show("Log File Directory Not Found", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return false;
                }
            }
            //***

          
            //Valida Processing 
            Int16 RunMode = Convert.ToInt16(CBO_RunMode.SelectedValue);
            // Exit-after-processing needs no interval, so only cycle mode is checked; modes
            // outside 0 to 2 skip the check.
            switch (RunMode)
            {
                case 0:
                case 1:
                case 2:
                    if (RB_ProcessEvery.Checked)
                    {
                        string sInter = Txt_ProcessingInterval.Text.Trim();
                        if (sInter.Length > 0)
                        {
                            Int16 i;
                            // The text box allows three characters, so the parsed value always
                            // fits Int16. Empty, non-numeric, zero or negative values, which no
                            // timer takes, or no unit selected, are rejected.
                            Boolean IsNumber = Int16.TryParse(sInter, out i);
                            if (IsNumber && i > 0 && Cbo_ProcessingInterval.SelectedIndex != -1)
                            {
                                break;//Valores OK!
                            }
                        }
                        //Valores WRONG!
                        this.tabControl1.SelectedIndex = 1;
                        Txt_ProcessingInterval.SelectAll(); Txt_ProcessingInterval.Focus();
                        MessageBox.Show("Invalid Cycle Processing Interval", "File Processor System", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return false;
                    }
                    break;
                default:
                    break;
            }


            //All values OK
            return true;
        }

        
        private void LViewProfiles_ItemChecked(object sender, ItemCheckedEventArgs e)
        {

            MessageBox.Show("x");
        }
        /// <summary>
        /// Binds the three run modes as items whose Val is the string "0", "1" or "2" and whose Txt
        /// is the label shown.
        /// </summary>
        private void Load_CBORunMode()
        {
            // Clearing the old binding first lets the member names be set before the list is
            // attached again.
            this.CBO_RunMode.DataSource = null;
           
            System.Collections.ArrayList List = new System.Collections.ArrayList();           
            List.Add(new CB_Txt_Val("0", "Manual"));
            List.Add(new CB_Txt_Val("1", "Auto Start File Processing"));
            List.Add(new CB_Txt_Val("2", "Run as Service"));            

            CBO_RunMode.DisplayMember = "Txt";
            CBO_RunMode.ValueMember = "Val";
            CBO_RunMode.SelectedIndex = -1;
            // Bound last, after the member names are set; the binding can raise
            // SelectedValueChanged.
            this.CBO_RunMode.DataSource = List;
          }
        private void CBO_RunMode_SelectedValueChanged(object sender, EventArgs e)
        {
            // SelectedValue is null while the binding is cleared or being set up.
            if (CBO_RunMode.SelectedValue == null)
                return;

            Int16 RunMode = 0;
            RunMode = Convert.ToInt16(CBO_RunMode.SelectedValue);
            // Every mode resets the controls to cycle every 10 minutes. Modes 0 and 2 disable the
            // exit option, and mode 1 allows both. Values outside 0 to 2 leave the controls
            // unchanged.
            switch (RunMode)
            {
                case 0:
                    RB_ExitAfterProcessing.Checked = false;
                    RB_ExitAfterProcessing.Enabled = false;
                    RB_ProcessEvery.Checked = true;
                    RB_ProcessEvery.Enabled = true;
                    Txt_ProcessingInterval.Text = "10";
                    Txt_ProcessingInterval.Enabled = true;
                    // Index 1 is Minutes.
                    Cbo_ProcessingInterval.SelectedIndex = 1;
                    Cbo_ProcessingInterval.Enabled = true;
                    break;
                case 1:
                    RB_ExitAfterProcessing.Enabled = true;
                    // Checking RB_ProcessEvery clears RB_ExitAfterProcessing, which shares
                    // PNL_RunMode, so mode 1 also starts in cycle mode.
                    RB_ProcessEvery.Checked = true;
                    RB_ProcessEvery.Enabled = true;
                    Txt_ProcessingInterval.Text = "10";
                    Txt_ProcessingInterval.Enabled = true;
                    Cbo_ProcessingInterval.SelectedIndex = 1;
                    Cbo_ProcessingInterval.Enabled = true;

                    break;
                case 2:
                    RB_ExitAfterProcessing.Checked = false;
                    RB_ExitAfterProcessing.Enabled = false;
                    RB_ProcessEvery.Checked = true;
                    RB_ProcessEvery.Enabled = true;
                    Txt_ProcessingInterval.Text = "10";
                    Txt_ProcessingInterval.Enabled = true;
                    Cbo_ProcessingInterval.SelectedIndex = 1;
                    Cbo_ProcessingInterval.Enabled = true;
                    break;
            }
        }
        
        /// <summary>
        /// The interval box and the unit box are usable only while cycle mode is selected.
        /// </summary>
        private void RB_ProcessEvery_CheckedChanged(object sender, EventArgs e)
        {
            if (RB_ProcessEvery.Checked)
            {
                Txt_ProcessingInterval.Enabled = true;
                Cbo_ProcessingInterval.Enabled = true;
            }
            else
            {
                Txt_ProcessingInterval.Enabled = false;
                Cbo_ProcessingInterval.Enabled = false;
            }
        }

        private void groupBox2_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The scope choice is usable only while run-at-startup is ticked.
        /// </summary>
        private void CHK_RunAtStartup_CheckedChanged(object sender, EventArgs e)
        {
            PNL_SysStartupOptions.Enabled = CHK_RunAtStartup.Checked;
        }
        
    }
}
