/*
 * Plain record for one Windows service as the service code in this program tracks it: its
 * identity, host machine, cached and requested status, and flags set when its status or a request
 * changes.
 */
using System.ServiceProcess;

namespace AxDynManager
{
    public class AOSServiceData
    {
        public enum serviceStatusChangeType { Start, Stop, Restart, Rotate };

        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string ServiceDisplayName { get; set; }
        public string ServiceMachineName { get; set; }
        public ServiceControllerStatus ServiceStatus_Current { get; set; }
        public ServiceControllerStatus ServiceStatus_ChangeTo { get; set; }
        public ServiceStartMode ServiceStartMode { get; set; }
        public bool RequestRestart { get; set; }
        public bool RecordUpdated { get; set; }

        public AOSServiceData()
        {
            
        }

    }
}
