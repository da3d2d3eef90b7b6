// Stand-in for the Windows Service Control Manager (System.ServiceProcess), which Mono cannot reach
// on Linux. Each computer's services are kept in a text file "<computer>.txt" in the folder named
// by the environment variable SERVICE_STANDIN_DIR, one line a service:
//   name;display name;status;start mode
// The file is read whenever a status is asked, and Start and Stop write the new status to it.
using System.IO;
using System.Linq;
using System.Threading;

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public enum ServiceStartMode { Boot = 0, System = 1, Automatic = 2, Manual = 3, Disabled = 4 }

    public class ServiceController : IDisposable
    {
        public ServiceController(string name, string machineName)
        {
            ServiceName = name;
            MachineName = machineName;
        }

        public string ServiceName { get; }
        public string MachineName { get; }
        public string DisplayName => ReadLine()[1];
        /// <summary>
        /// Each read goes to the file, so a change shows at once; the library's ServiceController
        /// caches the status until Refresh is called.
        /// </summary>
        public ServiceControllerStatus Status => (ServiceControllerStatus)Enum.Parse(typeof(ServiceControllerStatus), ReadLine()[2]);
        public ServiceStartMode StartType => (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), ReadLine()[3]);

        public static ServiceController[] GetServices(string machineName)
        {
            return ReadFile(machineName).Select(fields => new ServiceController(fields[0], machineName)).ToArray();
        }

        public void Start()
        {
            if (Status != ServiceControllerStatus.Stopped)
                throw new InvalidOperationException($"Cannot start service {ServiceName} on computer '{MachineName}': it is running.");
            // The status goes straight to Running with no StartPending step; the library only
            // sends the start command, and the service passes through StartPending.
            WriteStatus(ServiceControllerStatus.Running);
        }

        public void Stop()
        {
            if (Status == ServiceControllerStatus.Stopped)
                throw new InvalidOperationException($"Cannot stop service {ServiceName} on computer '{MachineName}': it is not started.");
            WriteStatus(ServiceControllerStatus.Stopped);
        }

        public void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            DateTime end = DateTime.Now + timeout;
            while (Status != desiredStatus)
            {
                if (DateTime.Now >= end)
                    throw new TimeoutException($"Service {ServiceName} on computer '{MachineName}' did not reach {desiredStatus}.");
                Thread.Sleep(250);
            }
        }

        // The stand-in keeps no handle: each status is read from the file.
        public void Dispose()
        {
        }

        private static string FileOf(string machineName)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("SERVICE_STANDIN_DIR") ?? ".", machineName.ToLowerInvariant() + ".txt");
        }

        private static string[][] ReadFile(string machineName)
        {
            string file = FileOf(machineName);
            if (!File.Exists(file))
                throw new InvalidOperationException($"Cannot open Service Control Manager on computer '{machineName}'.");
            return File.ReadAllLines(file).Where(line => line.Trim() != "").Select(line => line.Split(';')).ToArray();
        }

        private string[] ReadLine()
        {
            string[] fields = ReadFile(MachineName).FirstOrDefault(f => f[0] == ServiceName);
            if (fields == null)
                throw new InvalidOperationException($"Service {ServiceName} was not found on computer '{MachineName}'.");
            return fields;
        }

        private void WriteStatus(ServiceControllerStatus status)
        {
            string[] lines = ReadFile(MachineName).Select(f => f[0] == ServiceName ? string.Join(";", f[0], f[1], status, f[3]) : string.Join(";", f)).ToArray();
            File.WriteAllLines(FileOf(MachineName), lines);
        }
    }
}
