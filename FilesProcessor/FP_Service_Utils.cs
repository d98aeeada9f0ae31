/*
 * Reports the state of the Windows service named FPSSrv through the service control manager,
 * mapping ServiceControllerStatus onto FPServiceStatus. It returns ServiceNotFound when no
 * installed service has that name. The display name and executable name constants refer to the
 * same service.
 */
using System.ServiceProcess;

namespace FilesProcessor
{
    internal class FP_Service_Utils
    {
        public const string FP_CONTROLER_SERVICE_NAME = "FPSSrv";
        public const string FP_CONTROLER_SERVICE_DISPLAY_NAME = "File Processor System Service";
        public const string FP_CONTROLER_SERVICE_FILENAME = "FPSSrv.exe";

        public FPServiceStatus ServiceStatus()
        {

            ServiceController[] scServices;
            scServices = ServiceController.GetServices();
            // Every controller is let go once the status is known, the one asked included.
            try
            {
                foreach (ServiceController scTemp in scServices)
                {
                    if (scTemp.ServiceName == FP_CONTROLER_SERVICE_NAME)
                    {
                        // A separate controller is opened by name to read the status.
                        // ContinuePending and PausePending fall to the default case and come back
                        // as Status_Changing.
                        using (ServiceController sc = new ServiceController(FP_CONTROLER_SERVICE_NAME))
                        switch (sc.Status)
                        {
                            case ServiceControllerStatus.Running:
                                return FPServiceStatus.Running;
                            case ServiceControllerStatus.Stopped:
                                return FPServiceStatus.Stopped;
                            case ServiceControllerStatus.Paused:
                                return FPServiceStatus.Paused;
                            case ServiceControllerStatus.StopPending:
                                return FPServiceStatus.Stopping;
                            case ServiceControllerStatus.StartPending:
                                return FPServiceStatus.Starting;
                            default:
                                return FPServiceStatus.Status_Changing;
                        }
                    }
                }
            }
            finally
            {
                foreach (ServiceController scTemp in scServices)
                    scTemp.Dispose();
            }
            return FPServiceStatus.ServiceNotFound;
        }

        /// <summary>
        /// ServiceNotFound is the first member, so it is also the enum's default value.
        /// </summary>
        public enum FPServiceStatus
        {
            ServiceNotFound,
            Running,
            Stopped,
            Paused,
            Stopping,
            Starting,
            Status_Changing
        }
    }
}
