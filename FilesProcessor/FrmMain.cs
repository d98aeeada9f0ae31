/*
 * Drives the main window: it reads the global configuration, runs the file-processing work of one
 * ExecProccess instance on background threads on a timed cycle, mirrors the Windows service state
 * into the toolbar and menus, and shows the processing log in a list view. On load, RunMode 1
 * either runs a single cycle and exits or starts the cycle timer, while the Start buttons start it
 * with run mode 0. Timer_ExecManual starts a run only when the previous one has finished. The
 * one-second status timer resets button visibility, so it is switched off during a local run and
 * back on when that run stops. Log reading goes through ExecPrc, which opens the temporary file
 * once and then reads further lines on refresh clicks or auto-refresh ticks.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using FilesProcessor.Properties;
using System.Management;

namespace FilesProcessor
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Set while the log detail dialog is shown; Timer_UpdateLog_Tick returns early while it is
        /// true, so no lines are read into the list view the dialog was given.
        /// </summary>
        private bool Form_DetailLog_IsOpen = false;
        /// <summary>
        /// Chooses between InitReadTMPFile, which is retried until it returns true, and
        /// ReadNextTMPFile for every later read; the refresh button and the auto-refresh timer
        /// share this flag.
        /// </summary>
        private bool LogFile_Is_Open = false;
        private short _RunMode = 0; // 0- manual 1-auto start
        /// <summary>
        /// Cycle length in milliseconds, derived from the configuration by Cmd_Config and
        /// PrepareTimerManual_AutoStar_Mode; Timer_ExecManual_Tick copies it into the timer
        /// interval each time it starts a run.
        /// </summary>
        private int CUR_ExecProccess_Interval_Miliseconds = 0;
        private string AppPath = Application.StartupPath;
        /// <summary>
        /// The single processing object of this form: run threads and log reading both use it, and
        /// its Stop_ManualMode and ExecProccess_Is_Running members connect the buttons and timers
        /// to the running work.
        /// </summary>
        private ExecProccess ExecPrc = new ExecProccess();
        public FrmMain()
        {
            InitializeComponent();
        }

        private void ConfigToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Cmd_Config();
        }

        private void TB_Config_Click(object sender, EventArgs e)
        {
            Cmd_Config();
        }

        private void Cmd_Config()
        {
            // ShowDialog blocks, so the configuration below is reloaded only after the dialog is
            // closed.
            Form Form_Config = new FrmMainConfigure();
            Form_Config.ShowDialog();

            //atualiza label ServiceStatus
            GlobalConfigStruct CFS = new GlobalConfigStruct();
            ConfFunctions Cf = new ConfFunctions();
            CFS = Cf.LoadGlobalConfig(AppPath);
            // TB_Stop is visible only while a local cycle is active, so it serves as the running
            // flag here; if the run continues, the status timer stays off, because its tick would
            // hide the Stop button.
            if (TB_Stop.Visible == true) //se esta em execucao e manual encerra a execucao
            {
                if (CFS.RunMode == 2) //manual
                {
                    this.StopCmdManual(); //encerra a atual thread de exec
                    this.Timer_Update_TSLabel_ServiceStatus.Enabled = true;
                }
            }
            else
            {
                // With no local run, the status timer is turned back on so the service label and
                // buttons resume updating.
                this.Timer_Update_TSLabel_ServiceStatus.Enabled = true;
            }

            //atualiza intervalo de execução automático
            int Inv = 0;
            // Same unit rules and zero fallback as PrepareTimerManual_AutoStar_Mode.
            if (CFS.CicleProcessingIntervalVal == 0)
            {
                CFS.CicleProcessingInterval = CicleProcessingInterval.MINUTES;
                CFS.CicleProcessingIntervalVal = 10;
            }
            switch (CFS.CicleProcessingInterval)
            {
                case CicleProcessingInterval.SECONDS: Inv = CFS.CicleProcessingIntervalVal * 1000;
                    break;
                case CicleProcessingInterval.MINUTES: Inv = (CFS.CicleProcessingIntervalVal * 60) * 1000;
                    break;
                case CicleProcessingInterval.HOURS: Inv = ((CFS.CicleProcessingIntervalVal * 60) * 60) * 1000;
                    break;
                default: Inv = 600000; //10 min
                    break;
            }
            // The running timer keeps its current interval; this new value is applied by
            // Timer_ExecManual_Tick the next time it starts a run.
            CUR_ExecProccess_Interval_Miliseconds = Inv;
        }

        private void FrmMain_Load(object sender, EventArgs e)
        {
            GlobalConfigStruct CFS = new GlobalConfigStruct();
            ConfFunctions Cf = new ConfFunctions();
            CFS = Cf.LoadGlobalConfig(AppPath);
            //Minimized
            if (CFS.StartsMinimized == true)
            {
                this.WindowState = FormWindowState.Minimized;
            }
            //ServiceSatus ToolStripLabel
            Update_TSLabel_ServiceSatus();
            // Only RunMode 1 starts work on load; other modes leave the form idle until Start is
            // used.
            if (CFS.RunMode == 1) //auto
            {
                // With ExitAfterProcessing, one cycle runs to its end and then the app exits; no
                // timer is set up.
                if (CFS.ExitAfterProcessing == true)
                {
                    // MainExecAutoStart runs here on the UI thread rather than through StartCmd,
                    // so Application.Exit is reached only after the cycle returns.
                    this.ExecPrc.MainExecAutoStart(); //AutoStartMode
                    Application.Exit();
                    return;
                }
                // Otherwise auto mode uses the same timer path as the Start button, with run mode
                // 1 making StartCmd choose MainExecAutoStart.
                this.PrepareTimerManual_AutoStar_Mode(1);
            }
        }

        private void TB_Stop_Click(object sender, EventArgs e)
        {
            this.StopCmdManual();
        }

        private void stopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StopCmdManual();
        }

        private void StopCmdManual()
        {
            // Disabling the timer prevents new runs; a run already in progress is only signalled
            // through Stop_ManualMode and is not waited for here.
            this.Timer_ExecManual.Enabled = false;
            this.ExecPrc.Stop_ManualMode = true;
       
            this.TB_Start.Visible = true;
            this.startToolStripMenuItem.Enabled = true;
            this.TB_Stop.Visible = false;
            this.stopToolStripMenuItem.Enabled = false;

            this.Timer_Update_TSLabel_ServiceStatus.Enabled = true;
        }

        private void PrepareTimerManual_AutoStar_Mode(short RMode)
        {
            // Stopped first, because Update_TSLabel_ServiceSatus hides the Stop button on every
            // tick and would undo the buttons set below.
            this.Timer_Update_TSLabel_ServiceStatus.Enabled = false;

            this.TB_Start.Visible = false;
            this.startToolStripMenuItem.Enabled = false;
            this.TB_Stop.Visible = true;
            this.stopToolStripMenuItem.Enabled = true;

            //intervalo de execução
            int Inv = 0;
            GlobalConfigStruct CFS = new GlobalConfigStruct();
            ConfFunctions Cf = new ConfFunctions();
            CFS = Cf.LoadGlobalConfig(AppPath);
            // A zero value falls back to 10 minutes.
            if (CFS.CicleProcessingIntervalVal == 0)
            {
                CFS.CicleProcessingInterval = CicleProcessingInterval.MINUTES;
                CFS.CicleProcessingIntervalVal = 10;
            }
            // Example: SECONDS with 30 gives 30000 ms, MINUTES with 10 gives 600000 ms, HOURS with
            // 2 gives 7200000 ms.
            switch (CFS.CicleProcessingInterval)
            {
                case CicleProcessingInterval.SECONDS: Inv = CFS.CicleProcessingIntervalVal * 1000;
                    break;
                case CicleProcessingInterval.MINUTES: Inv = (CFS.CicleProcessingIntervalVal * 60) * 1000;
                    break;
                case CicleProcessingInterval.HOURS: Inv = ((CFS.CicleProcessingIntervalVal * 60) * 60) * 1000;
                    break;
                default: Inv = 600000; //10 min
                    break;
            }
            // _RunMode and the interval must be stored before the direct tick call, which reads
            // both; calling the handler starts the first run at once instead of after a full
            // interval.
            this._RunMode = RMode;
            this.CUR_ExecProccess_Interval_Miliseconds = Inv;
            this.Timer_ExecManual_Tick(null, null);
            this.Timer_ExecManual.Enabled = true;
            this.Timer_ExecManual.Interval = Inv;
        }

        private void TB_Start_Click(object sender, EventArgs e)
        {
            this.PrepareTimerManual_AutoStar_Mode(0);
        }

        private void startToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.PrepareTimerManual_AutoStar_Mode(0);
        }

        private void StartCmd(short RMode)
        {
            // Cleared before the thread starts so a stop request left from an earlier run does not
            // reach the new one.
            this.ExecPrc.Stop_ManualMode = false;
            Thread ThreadCmd;
            // Run mode 1 selects MainExecAutoStart; any other value selects MainExecManual.
            if (RMode == 1) //AutoStart_Mode
            {
                ThreadCmd = new Thread(this.ExecPrc.MainExecAutoStart);
            }
            else { ThreadCmd = new Thread(this.ExecPrc.MainExecManual); }
           
            // Background threads do not keep the process alive, so closing the application ends a
            // run still in progress.
            ThreadCmd.IsBackground = true;
            ThreadCmd.Start();
        }

        private void TB_Log_AutoRefresh_Click(object sender, EventArgs e)
        {
            // CheckOnClick has already toggled Checked when Click fires; while auto-refresh is on,
            // the Refresh button is disabled and the five-second log timer does the reading.
            if (this.TB_Log_AutoRefresh.Checked == true)
            {
                this.TB_Log_Refresh.Enabled = false;
                this.Timer_UpdateLog.Enabled = true;
            }
            else
            {
                this.TB_Log_Refresh.Enabled = true;
                this.Timer_UpdateLog.Enabled = false;
            }
        }

        /// <summary>
        /// Maps the service state onto the label and buttons. Starting and Status_Changing are
        /// shown as Stopped, and the local Start button is offered only in the default case, shown
        /// as Not Installed. Every branch hides the local Stop button, which is why this must not
        /// run during a local cycle.
        /// </summary>
        private void Update_TSLabel_ServiceSatus()
        {
            FP_Service_Utils.FPServiceStatus SS;

            FP_Service_Utils SU = new FP_Service_Utils();
            SS = SU.ServiceStatus();

            switch (SS)
            {
                case FP_Service_Utils.FPServiceStatus.Stopped:
                case FP_Service_Utils.FPServiceStatus.Stopping:
                case FP_Service_Utils.FPServiceStatus.Starting:
                case FP_Service_Utils.FPServiceStatus.Status_Changing:
                    TSLabel_ServiceStatus.Text = "Service Status: Stopped";
                    this.TB_StartService.Visible = true;
                    this.startServiceToolStripMenuItem.Enabled = true;
                    this.TB_StopService.Visible = false;
                    this.stopServiceToolStripMenuItem.Enabled = false;
                    this.TB_Start.Visible = false;
                    this.startToolStripMenuItem.Enabled = false;
                    this.TB_Stop.Visible = false;
                    this.stopToolStripMenuItem.Enabled = false;
                break;

                case FP_Service_Utils.FPServiceStatus.Running:
                    TSLabel_ServiceStatus.Text = "Service Status: Running";
                    this.TB_StartService.Visible = false;
                    this.startServiceToolStripMenuItem.Enabled = false;
                    this.TB_StopService.Visible = true;
                    this.stopServiceToolStripMenuItem.Enabled = true;
                    this.TB_Start.Visible = false;
                    this.startToolStripMenuItem.Enabled = false;
                    this.TB_Stop.Visible = false;
                    this.stopToolStripMenuItem.Enabled = false;
                break;

                case FP_Service_Utils.FPServiceStatus.Paused:
                    TSLabel_ServiceStatus.Text = "Service Status: Paused";
                    this.TB_StartService.Visible = true;
                    this.startServiceToolStripMenuItem.Enabled = true;
                    this.TB_StopService.Visible = false;
                    stopServiceToolStripMenuItem.Enabled = false;
                    this.TB_Start.Visible = false;
                    this.startToolStripMenuItem.Enabled = false;
                    this.TB_Stop.Visible = false;
                    this.stopToolStripMenuItem.Enabled = false;
                break;

                default:
                    TSLabel_ServiceStatus.Text = "Service Status: Not Installed";
                    this.TB_StartService.Visible = false;
                    this.startServiceToolStripMenuItem.Enabled = false;
                    this.TB_StopService.Visible = false;
                    stopServiceToolStripMenuItem.Enabled = false;
                    this.TB_Start.Visible = true;
                    this.startToolStripMenuItem.Enabled = true;
                    this.TB_Stop.Visible = false;
                    this.stopToolStripMenuItem.Enabled = false;
                break;
            }
        }

        private void Timer_Update_TSLabel_ServiceStatus_Tick(object sender, EventArgs e)
        {
            this.Update_TSLabel_ServiceSatus();
        }

        private void Timer_UpdateLog_Tick(object sender, EventArgs e)
        {
            if (this.Form_DetailLog_IsOpen == true) { return; }
            ListView LView = this.LV_Log;
            bool AutoScroll = this.TB_Log_AutoScroll.Checked == true ? true : false;
            if (this.LogFile_Is_Open == false)
            {
                // Marked open only on success, so the next tick retries InitReadTMPFile.
                if (this.ExecPrc.InitReadTMPFile(LView, AutoScroll) == true) { this.LogFile_Is_Open = true; }
            }   
            else { this.ExecPrc.ReadNextTMPFile(LView, AutoScroll); }
        }

        /// <summary>
        /// Closes the temporary log file held by ExecPrc when the window closes.
        /// </summary>
        private void FrmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.ExecPrc.CloseTMPFile();
        }

        private void TB_Log_Refresh_Click(object sender, EventArgs e)
        {
            bool FileOpen = false;
            ListView LView = this.LV_Log;
            this.AutoScroll = this.TB_Log_AutoScroll.Checked == true ? true : false;
            if (this.LogFile_Is_Open == false)
            {
                FileOpen = this.ExecPrc.InitReadTMPFile(LView, this.AutoScroll);
                if (FileOpen == true) { this.LogFile_Is_Open = true; }
            }
            else { this.ExecPrc.ReadNextTMPFile(LView, this.AutoScroll); }
        }

        private void TB_StartService_Click(object sender, EventArgs e)
        {
            this.StartService();
        }

        private void startServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StartService();
        }

        private void StartService()
        {
            FP_Service_Utils.FPServiceStatus SS;

            FP_Service_Utils SU = new FP_Service_Utils();
            SS = SU.ServiceStatus();

            // Start is requested only from Stopped, Paused, Stopping or Status_Changing; any other
            // status, including Running and Starting, returns without a prompt.
            switch (SS)
            {
            case FP_Service_Utils.FPServiceStatus.Stopped:
            case FP_Service_Utils.FPServiceStatus.Paused:
            case FP_Service_Utils.FPServiceStatus.Stopping:
            case FP_Service_Utils.FPServiceStatus.Status_Changing:
                break;

            default: return;
            }
            if (AccessWithAdminPrivileges() == false) { return; }
            string Pr_Params = "";
            Call_FP_Controler CFPC = new Call_FP_Controler();
            // The service name is quoted because it contains spaces.
            Pr_Params = "-START_FP_SERVICE \"File Processor System\"";
            CFPC.RunFP_Controler(Pr_Params); //parametros sao case-sensitive
        }

        private void TB_StopService_Click(object sender, EventArgs e)
        {
            this.StopService();
        }

        private void stopServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.StopService();
        }

        private void StopService()
        {
            FP_Service_Utils.FPServiceStatus SS;

            FP_Service_Utils SU = new FP_Service_Utils();
            SS = SU.ServiceStatus();

            // Stop is requested only from Running, Paused or Starting; any other status returns
            // without a prompt.
            switch (SS)
            {
            case FP_Service_Utils.FPServiceStatus.Running:
            case FP_Service_Utils.FPServiceStatus.Paused:
            case FP_Service_Utils.FPServiceStatus.Starting:
                break;

            default: return;
            }
            if (this.AccessWithAdminPrivileges() == false) { return; }
            string Pr_Params = "";
            Call_FP_Controler CFPC = new Call_FP_Controler();
            Pr_Params = "-STOP_FP_SERVICE \"File Processor System\"";
            CFPC.RunFP_Controler(Pr_Params); //parametros sao case-sensitive
        }

        /// <summary>
        /// Only asks the user: returns true for Yes and false for No, and does not check or raise
        /// the process's rights itself.
        /// </summary>
        private bool AccessWithAdminPrivileges()
        {
            System.Windows.Forms.DialogResult confirm = MessageBox.Show("File Processor System Needs Admin Rights. Continue ?", "File Processor System", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            if (confirm == System.Windows.Forms.DialogResult.Yes) { return true; }
            return false; 
        }

        /// <summary>
        /// Starts a run only when ExecPrc reports none active and then restores the configured
        /// cycle; otherwise it checks again after 3 seconds. Example: with a 10 minute cycle and a
        /// run still busy at the tick, the next check comes 3 s later; once a run starts, the
        /// following one is due 600000 ms after that start, not after it ends.
        /// </summary>
        private void Timer_ExecManual_Tick(object sender, EventArgs e)
        {
            if (this.ExecPrc.ExecProccess_Is_Running == false)
            {
                this.StartCmd(this._RunMode);
                this.Timer_ExecManual.Interval = this.CUR_ExecProccess_Interval_Miliseconds;
            }
            else { this.Timer_ExecManual.Interval = 3000; }
        }

        private void LV_Log_DoubleClick(object sender, EventArgs e)
        {
            this.ShowLogDetail();
        }

        private void TB_Log_Lupa_Click(object sender, EventArgs e)
        {
            this.ShowLogDetail();
        }

        private void ShowLogDetail()
        {
            //pega id da linha selecionada
            this.Form_DetailLog_IsOpen = true;
            // The flag is set before the selection check so log reading pauses at once; it is
            // cleared both on the no-selection return and after the dialog closes.
            int SelId = -1;
            // MultiSelect is off, so the loop takes the single selected row, if there is one, and
            // stops.
            foreach (ListViewItem Itm in this.LV_Log.SelectedItems) { SelId = Itm.Index; break; }
            if (SelId == -1) { this.Form_DetailLog_IsOpen = false; return; }
            // abre window de detalhe
            {
                // FrmViewLog receives the list view and the row index rather than the row text.
                Form Form_Detail = new FrmViewLog(this.LV_Log, SelId);
                Form_Detail.ShowDialog();
                this.Form_DetailLog_IsOpen = false;
            }
        }

        private void abautToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form Form_A = new FrmAbaut();
            Form_A.ShowDialog();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
