using System.Diagnostics;
using System.ServiceProcess;
using Microsoft.Win32;

using FilesProcessor;



namespace FilesProcessorControler
{
	/// <summary>
	/// Carries out, with admin rights, what the window asks through Call_FP_Controler: startup
	/// entries for all users and the installing, starting and stopping of the service.
	/// </summary>
	class Program
	{
		public const string FP_CONTROLER_PWS = "-RSEZ";
		public const string FP_CONTROLER_SERVICE_NAME = "FPSSrv";
		public const string FP_CONTROLER_SERVICE_DISPLAY_NAME = "File Processor System Service";
		public const string STARTUP_REG_KEY = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run";

		static void Main(string[] args)
		{
			// Nothing is done unless the window's fixed switch comes first.
			if (args.Length == 0 || args[0] != FP_CONTROLER_PWS)
				return;

			// The switches are carried out in the order given; each takes its own values.
			for (int i = 1; i < args.Length; i++)
			{
				switch (args[i])
				{
					case FP_Controler_Args.ADD_STARTUP_ALL_USERS:
						using (RegistryKey Run = Registry.LocalMachine.OpenSubKey(STARTUP_REG_KEY, true))
							Run.SetValue(args[i + 1], args[i + 2]);
						i += 2;
						break;
					case FP_Controler_Args.DEL_STARTUP_ALL_USERS:
						using (RegistryKey Run = Registry.LocalMachine.OpenSubKey(STARTUP_REG_KEY, true))
							Run.DeleteValue(args[i + 1], false);
						i += 1;
						break;
					case FP_Controler_Args.INSTALL_FP_SERVICE:
						Sc("create " + FP_CONTROLER_SERVICE_NAME + " binPath= \"" + args[i + 1] + "\" DisplayName= \"" + FP_CONTROLER_SERVICE_DISPLAY_NAME + "\" start= auto");
						i += 1;
						break;
					case FP_Controler_Args.UNINSTALL_FP_SERVICE:
						ServiceController Srv = new ServiceController(FP_CONTROLER_SERVICE_NAME);
						if (Srv.Status == ServiceControllerStatus.Running)
							Srv.Stop();
						Sc("delete " + FP_CONTROLER_SERVICE_NAME);
						break;
					case FP_Controler_Args.START_FP_SERVICE:
						new ServiceController(FP_CONTROLER_SERVICE_NAME).Start();
						i += 1;
						break;
					case FP_Controler_Args.STOP_FP_SERVICE:
						new ServiceController(FP_CONTROLER_SERVICE_NAME).Stop();
						i += 1;
						break;
				}
			}
		}

		// Windows' own service tool, found on the path as System32 is.
		private static void Sc(string Arguments)
		{
			ProcessStartInfo Si = new ProcessStartInfo("sc.exe", Arguments);
			Si.UseShellExecute = false;
			Process.Start(Si).WaitForExit();
		}
	}
}
