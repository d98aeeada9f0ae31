// Stand-in for Windows' service control manager, whose Mono ServiceController throws
// NotImplementedException. A service is a record file NAME.service in one folder of this machine,
// named by the setting SERVICE_RECORDS_DIR (by default "services" under the common application
// data folder). Only the members that the programs call are here.
using System.Collections.Generic;
using System.IO;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        ContinuePending = 5,
        PausePending = 6,
        Paused = 7
    }

    public class ServiceController
    {
        private readonly string serviceName;

        public ServiceController(string name)
        {
            serviceName = name;
        }

        public string ServiceName
        {
            get { return serviceName; }
        }

        public ServiceControllerStatus Status
        {
            get
            {
                if (!File.Exists(RecordFile(serviceName)))
                    throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
                return ServiceControllerStatus.Stopped;
            }
        }

        public static ServiceController[] GetServices()
        {
            List<ServiceController> services = new List<ServiceController>();
            if (Directory.Exists(RecordsDir()))
            {
                foreach (string record in Directory.GetFiles(RecordsDir(), "*.service"))
                    services.Add(new ServiceController(Path.GetFileNameWithoutExtension(record)));
            }
            return services.ToArray();
        }

        internal static string RecordsDir()
        {
            string dir = Environment.GetEnvironmentVariable("SERVICE_RECORDS_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "services");
            return dir;
        }

        internal static string RecordFile(string name)
        {
            return Path.Combine(RecordsDir(), name + ".service");
        }
    }
}
