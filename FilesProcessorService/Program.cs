/*
 * Runs as a Windows service that performs one processing cycle at start and then again on each
 * timer tick. Each cycle reloads the global configuration from the executable's folder and turns
 * its interval setting into the timer period in milliseconds. The timer is switched off while a
 * cycle runs and switched back on afterwards.
 */
using System.ServiceProcess;
using System.IO;
using System.Reflection;

using System.Timers;
using FilesProcessor;



namespace FilesProcessorService
{
	class Program : ServiceBase
	{
		public const string FP_CONTROLER_SERVICE_NAME = "FPSSrv";
		public const string FP_CONTROLER_SERVICE_DISPLAY_NAME = "File Processor System Service";

		public bool Stoping=false;

		// Variables de instancia
		private Timer TimerFPService;



		static void Main(string[] args)
		{

			ServiceBase.Run(new Program());
		}

		public Program()
		{
			this.ServiceName = FP_CONTROLER_SERVICE_NAME;
		}
		// The service processing is completed in the following methods:
		protected override void OnStart(string[] args)
		{
		
			base.OnStart(args);
		
			// OnStart runs the first cycle synchronously, so the service reports started only
			// after that cycle finishes.
			int TimerInterval=this.Load_Config();
		
			TimerFPService=new Timer();
			TimerFPService.Elapsed+=new ElapsedEventHandler(this.TimerFPService_Main);

			Exec_Processing();

			TimerFPService.Interval=TimerInterval;
			TimerFPService.Enabled=true;
		
		}
		protected override void OnStop()
		{
			base.OnStop();
			this.Stoping=true;
		}

		private void TimerFPService_Main(object sender, ElapsedEventArgs e) 
		{
			// Switched off first so that a cycle longer than the interval cannot start a second,
			// overlapping handler.
			TimerFPService.Enabled=false;

			try
			{
				Exec_Processing();
				// Reloaded after every cycle, so an edited interval takes effect from the next
				// wait without restarting the service.
				int TimerInterval=this.Load_Config();
			
				TimerFPService.Interval=TimerInterval;
			}
			finally
			{
				// On again even when the run or the new interval fails, so the service goes on with
				// the next cycle.
				TimerFPService.Enabled=true;
			}
		}

		private int Load_Config()
		{
			// The config is found next to the service executable, not in the process working
			// directory.
			string DirProceso=Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);

			GlobalConfigStruct GlobalConfigProcess=new GlobalConfigStruct();
			ConfFunctions GlobalConfigClass=new ConfFunctions();
			GlobalConfigProcess=GlobalConfigClass.LoadGlobalConfig(DirProceso);

			int TimerInterval;
			// For example, MINUTES with a value of 5 gives 5 * 60 * 1000 = 300000 ms.
			switch(GlobalConfigProcess.CicleProcessingInterval)
			{				
				case CicleProcessingInterval.SECONDS:
						TimerInterval= GlobalConfigProcess.CicleProcessingIntervalVal * 1000;
						break;
				case CicleProcessingInterval.MINUTES:
						TimerInterval= GlobalConfigProcess.CicleProcessingIntervalVal * 60 * 1000;
						break;
				case CicleProcessingInterval.HOURS:
						TimerInterval= GlobalConfigProcess.CicleProcessingIntervalVal * 60 * 60 * 1000;
						break;
				default:
						    TimerInterval= 600000; //10 mts. por default
						break;
			}
			return (TimerInterval);

		}


		private void Exec_Processing()
		{
				ExecProccess ProceesRun=new ExecProccess(); 
				ProceesRun.MainExec((short) ExecProccess.TypeProcessCicles.AUTOMATICO, FP_CONTROLER_SERVICE_NAME);
		}
	}
}
