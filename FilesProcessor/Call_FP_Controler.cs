/*
 * Starts the controller executable from the application's startup folder and passes it a fixed
 * switch followed by the caller's arguments. It reports only whether the process could be started.
 */
using System;  
using System.Diagnostics;
using System.ComponentModel;

namespace FilesProcessor {
    class Call_FP_Controler {
         private const string FP_CONTROLER_FILENAME = "FPSCtrl.exe";

         private const string FP_CONTROLER_PWS = "-RSEZ";

       
      public bool RunFP_Controler(string CmdLineArgs) {


          ProcessStartInfo oSI = new ProcessStartInfo();
          string sStartDir     = System.Windows.Forms.Application.StartupPath;
          string sArgs         = FP_CONTROLER_PWS + " " + CmdLineArgs;

          // Adds a separator only when one is missing, so C:\App and C:\App\ both become
          // C:\App\FPSCtrl.exe.
          if (!sStartDir.EndsWith("\\")) sStartDir += @"\";

          oSI.FileName = sStartDir + FP_CONTROLER_FILENAME;
          oSI.Arguments = sArgs;

          try
          {
              // Nothing waits for the controller, so its process handle is let go at once.
              using (Process.Start(oSI)) { }
              return true;
          }
          catch (Win32Exception)
          {
              // A launch failure returns false, while other exception types still propagate.
              return false;
          }

        }
    }
}
