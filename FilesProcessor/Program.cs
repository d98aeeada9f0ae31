using System;
using System.Windows.Forms;
using Microsoft.SqlServer.Server;
using System.Xml.Serialization;
using System.Management;
using System.Timers;
using System.ServiceProcess;
using System.Diagnostics;
using System.Runtime.InteropServices;


namespace FilesProcessor
{
    /// <summary>
    /// Entry point: blocks a second instance, checks the licence or trial, then opens either the
    /// configuration dialog or the main form.
    /// </summary>
    static class Program
    {

        /// <summary>
        /// Passed to ShowWindowAsync so a minimised window is restored to its earlier size and
        /// position.
        /// </summary>
        public const int SW_RESTORE = 9;

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);


        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            

            //Avoid running two instances
            if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // The existing instance is brought forward and this process returns without
                // checking the licence or opening any form.
                SwitchToExistingRUning();
                return;
            }


            //Working with License
            FPK_Utils fPK_Utils = new FPK_Utils();
            // An empty name means no licence was found; the trial check below runs only in that
            // case.
            string RegName = fPK_Utils.loadLicK();

            // Stored globally before the trial check so forms opened later can read the registered
            // name.
            GlobalVarFPK.RegNmeLic = RegName;

            //Not registered
            if (RegName == String.Empty)
            {
                // A result of -1 means the trial is not enabled, and the program exits after the
                // About dialog.
                GlobalVarFPK.RegNDiasUso = fPK_Utils.VericicarTrial(); 

                // The About dialog is shown modally to every unregistered user, even when the
                // trial has ended, so they can see the state before the exit.
                FrmAbaut frmAbaut = new FrmAbaut();
                frmAbaut.ShowDialog();

                //Exit if trial is not enabled
                if (GlobalVarFPK.RegNDiasUso == -1)
                {
                    Application.Exit();
                    return;
                }
            }
              

            // The first argument returned is the executable path; it never matches the switch, so
            // it is harmless here.
            foreach (string arg in Environment.GetCommandLineArgs())
            {
                // Case-insensitive, and both a slash and a dash prefix are accepted, so "/conf"
                // and "-CONF" both open configuration.
                if (arg.ToUpper() == "/CONF" || arg.ToUpper() == "-CONF")
                {
                    FrmMainConfigure frmMainConfigure = new FrmMainConfigure();
                    frmMainConfigure.ShowDialog();
                    // In configuration mode the main form never runs; closing the dialog ends the
                    // program.
                    return;
                }

            }

            Application.Run(new FrmMain()); 


        }


        #region " SwitchToExistingRUning "

        /// <summary>
        /// Switch to the running instance of the application
        /// </summary>
        private static void SwitchToExistingRUning()
        {
            // Stays zero unless a matching window is found, and then nothing is switched.
            IntPtr handle = IntPtr.Zero;

            //Get current process
            Process currentProcess = Process.GetCurrentProcess();

            

            //Get the process list with the name of the current process
            Process[] runningProcesses = Process.GetProcessesByName(currentProcess.ProcessName);

            // Processes with the same name but a different executable path are skipped, so a copy
            // run from another folder is not brought forward.
            foreach (Process process in runningProcesses)
            {
                //The MainModule.FileName stands for the complete filename,
                //including the drive letter and the full path of the application
                if ((process.Id != currentProcess.Id)  //other process
                        && (process.MainModule.FileName == currentProcess.MainModule.FileName) //same filename (complete path, so also the filenames are the same)
                        && (process.MainWindowHandle != IntPtr.Zero)) //the main window of the process is visible
                {
                    handle = process.MainWindowHandle;
                    // The first visible match wins; remaining processes are not examined.
                    break;       //we have to leave the loop immidately at this point!!!
                }
            }

            //If we found the process, then switch to it
            if (handle != IntPtr.Zero)
            {
                // Restore runs before the focus request so a minimised window is visible when it
                // comes to the front.
                ShowWindowAsync(handle, SW_RESTORE);
                SetForegroundWindow(handle);
            }
        }


        #endregion






    }




    internal class ProgramConsts
    {
        public ProgramConsts()
		{
		}
    }
}
