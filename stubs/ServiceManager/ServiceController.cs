// Stand-in for Windows' service control manager: its ServiceController (Mono's throws
// NotImplementedException) and its command sc.exe (create, delete). A service is a record file
// NAME.service in one folder of this machine, named by the setting SERVICE_RECORDS_DIR (by
// default "services" under the common application data folder). Start runs the recorded binary
// under Debian's mono-service, through a link to mono-service.exe placed beside the binary so
// that the service sees its own folder as its startup path, with the lock file NAME.lock beside
// the record; Stop sends SIGTERM to the pid in that lock file. Only the members that the programs
// call are here.
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus
    {
        Stopped = 1,
        StartPending = 2,
        StopPending = 3,
        Running = 4,
        Paused = 7
    }

    public class ServiceController : System.ComponentModel.Component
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
                Record();
                return Pid() > 0 ? ServiceControllerStatus.Running : ServiceControllerStatus.Stopped;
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

        public void Start()
        {
            if (Pid() > 0)
                throw new InvalidOperationException("An instance of the service is already running.");
            string binary = Record()["binPath"].Replace('\\', '/');
            string dir = Path.GetDirectoryName(binary);
            string host = Path.Combine(dir, "mono-service.exe");
            if (!File.Exists(host))
                Process.Start("ln", "-s \"" + Path.Combine(Path.GetDirectoryName(typeof(object).Assembly.Location), "mono-service.exe") + "\" \"" + host + "\"").WaitForExit();
            File.Delete(LockFile());
            ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"exec mono '" + host + "' '-l:" + LockFile() + "' '-d:" + dir + "' '" + binary + "' </dev/null >/dev/null 2>&1 &\"");
            start.UseShellExecute = false;
            Process.Start(start).WaitForExit();
            WaitFor(true);
        }

        public void Stop()
        {
            int pid = Pid();
            if (pid <= 0)
                throw new InvalidOperationException("The service has not been started.");
            kill(pid, 15);
            WaitFor(false);
        }

        // Waits, at most 30 seconds, for the service host to be running or gone.
        private void WaitFor(bool running)
        {
            for (int i = 0; i < 300 && (Pid() > 0) != running; i++)
                Thread.Sleep(100);
        }

        private int Pid()
        {
            int pid;
            if (!File.Exists(LockFile()) || !int.TryParse(File.ReadAllText(LockFile()).Trim(), out pid))
                return 0;
            return kill(pid, 0) == 0 ? pid : 0;
        }

        private Dictionary<string, string> Record()
        {
            if (!File.Exists(RecordFile(serviceName)))
                throw new InvalidOperationException("Service " + serviceName + " was not found on computer '.'.");
            Dictionary<string, string> values = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(RecordFile(serviceName)))
            {
                int eq = line.IndexOf('=');
                if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
            return values;
        }

        private string LockFile()
        {
            return Path.Combine(RecordsDir(), serviceName + ".lock");
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int kill(int pid, int signal);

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

    // sc.exe: "create NAME binPath= PATH DisplayName= TEXT start= auto" records a service and
    // "delete NAME" removes it; the exit codes are Windows' own.
    internal static class Sc
    {
        private static int Main(string[] args)
        {
            if (args.Length >= 2 && args[0] == "create")
            {
                if (File.Exists(ServiceController.RecordFile(args[1])))
                {
                    Console.WriteLine("[SC] CreateService FAILED 1073:\n\nThe specified service already exists.");
                    return 1073;
                }
                Directory.CreateDirectory(ServiceController.RecordsDir());
                List<string> record = new List<string>();
                for (int i = 2; i + 1 < args.Length; i += 2)
                    record.Add(args[i].TrimEnd('=') + "=" + args[i + 1]);
                File.WriteAllLines(ServiceController.RecordFile(args[1]), record.ToArray());
                Console.WriteLine("[SC] CreateService SUCCESS");
                return 0;
            }
            if (args.Length >= 2 && args[0] == "delete")
            {
                if (!File.Exists(ServiceController.RecordFile(args[1])))
                {
                    Console.WriteLine("[SC] OpenService FAILED 1060:\n\nThe specified service does not exist as an installed service.");
                    return 1060;
                }
                File.Delete(ServiceController.RecordFile(args[1]));
                Console.WriteLine("[SC] DeleteService SUCCESS");
                return 0;
            }
            Console.WriteLine("USAGE: sc create NAME binPath= PATH DisplayName= TEXT start= auto | sc delete NAME");
            return 1;
        }
    }
}
