/*
 * Tracks Windows services whose display name contains "Dynamics", on this or a named computer, in
 * a list of AOSServiceData owned by the caller. It also starts, stops, restarts or toggles the
 * services selected in a ListView. getAOSServices finds services and adds new records with
 * increasing IDs, and updateAOSServiceList refreshes their cached status. serviceStatusChange maps
 * selected rows back to records by ID and acts on them through serviceDo. isServiceRunning
 * separately checks the service named in a configuration's AOS2 value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ServiceProcess;

namespace AxDynManager
{
    public class clsServices
    {
        /// <summary>
        /// Adds records for newly found services and refreshes the status of known ones, matching
        /// on service name and machine; services that have disappeared stay in the list. If the
        /// services cannot be read, the list is left unchanged and no message is shown.
        /// </summary>
        public void getAOSServices(List<AOSServiceData> serviceDataList, string computerName = "")
        {
            
            // Records store the resolved name, so a call with an empty name and a call with this
            // computer's name match the same records.
            if (computerName == "") computerName = System.Environment.MachineName;

            string serviceDescription;

            ServiceController[] serviceCollection;
            try
            {
                serviceCollection = ServiceController.GetServices(computerName);
            }
            catch
            {
                return;
            }

            foreach (ServiceController service in serviceCollection)
            {
                serviceDescription = service.DisplayName;
                
                if (serviceDescription.Contains("Dynamics"))
                {
                    // Keeps the text after the first '$', so AOS 6.0$01-Main gives 01-Main. With
                    // no '$', IndexOf gives -1 and the whole name is kept.
                    serviceDescription = serviceDescription.Substring(serviceDescription.IndexOf("$") + 1);

                    AOSServiceData tmpAOSServiceData = serviceDataList.Find(x => x.ServiceName == service.ServiceName && x.ServiceMachineName == computerName);
                    if (tmpAOSServiceData != null)
                    {
                        if (tmpAOSServiceData.ServiceStatus_Current != service.Status)
                        {
                            tmpAOSServiceData.ServiceStatus_Current = service.Status;
                            tmpAOSServiceData.RecordUpdated = true;
                        }
                        continue;
                    }

                    int newServiceId = 1;
                    if (serviceDataList.Count > 0)
                    {
                        // A new ID follows the highest existing one, so IDs 1 and 3 give 4, not 2.
                        newServiceId = serviceDataList.Max(x => x.ServiceId) + 1;
                    }

                    tmpAOSServiceData = new AOSServiceData();
                    tmpAOSServiceData.ServiceId = newServiceId;
                    tmpAOSServiceData.ServiceName = service.ServiceName;
                    tmpAOSServiceData.ServiceStatus_Current = service.Status;
                    tmpAOSServiceData.ServiceDisplayName = serviceDescription;
                    tmpAOSServiceData.ServiceMachineName = computerName;
                    tmpAOSServiceData.RecordUpdated = true;
                    serviceDataList.Add(tmpAOSServiceData);

                }
            }
            // Every controller from GetServices is disposed here, because the records keep only
            // names and status, not controllers.
            foreach (ServiceController service in serviceCollection) service.Dispose();
        }

        /// <summary>
        /// Returns the first service whose display name contains serviceName, not an exact
        /// service-name match, and the caller must dispose it. Null means no match, or the
        /// computer's services could not be read.
        /// </summary>
        public static ServiceController findService(string computerName, string serviceName)
        {
            if (computerName == "") computerName = System.Environment.MachineName;

            ServiceController[] serviceCollection;
            try
            {
                serviceCollection = ServiceController.GetServices(computerName);
            }
            catch
            {

                return null;

            }

            foreach (ServiceController service in serviceCollection)
            {
                if (service.DisplayName.Contains(serviceName))
                {
                    System.Diagnostics.Debug.Print(service.DisplayName + " is " + service.Status.ToString() + ".");
                    foreach (ServiceController other in serviceCollection) if (other != service) other.Dispose();
                    return service;
                }
            }

            foreach (ServiceController service in serviceCollection) service.Dispose();
            return null;
        }

        /// <summary>
        /// Reads each service's live status into its record without touching RecordUpdated, unlike
        /// getAOSServices.
        /// </summary>
        public static void updateAOSServiceList(List<AOSServiceData> _serviceDataList)
        {
            System.Diagnostics.Debug.Print("updateAOSServiceList() - start");
            foreach (AOSServiceData clsAOSService in _serviceDataList)
            {
                using ServiceController tmpService = new ServiceController(clsAOSService.ServiceName, clsAOSService.ServiceMachineName);
                if (tmpService == null) continue;

                try
                {
                    if (clsAOSService.ServiceStatus_Current != tmpService.Status)
                    {
                        clsAOSService.ServiceStatus_Current = tmpService.Status;
                    }
                }
                catch (InvalidOperationException)
                {
                    // A service that was removed, or whose computer cannot be reached, keeps its
                    // last status, and the other services are still read.
                }
            }
        }

        /// <summary>
        /// Each selected row must hold the record's ID as a number in its second column, or
        /// int.Parse throws; rows whose ID has no record are skipped. A failure on one service is
        /// logged and shown, clears its RecordUpdated flag, and the loop goes on with the rest.
        /// </summary>
        public static void serviceStatusChange(ListView _listViewServices,List<AOSServiceData> _serviceDataList, AOSServiceData.serviceStatusChangeType _serviceStatusChangeType)
        {
            if (_listViewServices.SelectedItems.Count == 0) return;

            foreach (ListViewItem item in _listViewServices.SelectedItems)
            {
                int serviceId = int.Parse(item.SubItems[1].Text);

                var tmpAOSServiceData = _serviceDataList.Find(x => x.ServiceId == serviceId);
                if (tmpAOSServiceData != null)
                {
                    try
                    {
                        serviceDo(tmpAOSServiceData, _serviceStatusChangeType);
                    }
                    catch (Exception ex)
                    {
                        tmpAOSServiceData.RecordUpdated = false;
                        UtilLogging.LogMessageToFile(ex.ToString());
                        MessageBox.Show($"Access to shanging status of service {tmpAOSServiceData.ServiceDisplayName} was denied.\nTry running AxDynManager as Administrator!");
                    }
                }
            }
        }

        /// <summary>
        /// Start and Stop decide from the cached status and return early when it already matches,
        /// while Rotate reads the live status. In every case RecordUpdated is set first, and any
        /// controller exception goes to the caller.
        /// </summary>
        private static void serviceDo(AOSServiceData _serviceData, AOSServiceData.serviceStatusChangeType _serviceStatusChangeType)
        {
            using ServiceController controller = new ServiceController(_serviceData.ServiceName, _serviceData.ServiceMachineName);

            _serviceData.RecordUpdated = true;

            switch (_serviceStatusChangeType)
            {
                case AOSServiceData.serviceStatusChangeType.Start:
                    if (_serviceData.ServiceStatus_Current == ServiceControllerStatus.Running) return;
                    _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running;
                    controller.Start();
                    break;
                case AOSServiceData.serviceStatusChangeType.Stop:
                    if (_serviceData.ServiceStatus_Current == ServiceControllerStatus.Stopped) return;
                    _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Stopped;
                    controller.Stop();
                    break;
                case AOSServiceData.serviceStatusChangeType.Restart:
                    // Acts only on a cached status of Stopped or Running; pending or paused
                    // services are left alone.
                    if (_serviceData.ServiceStatus_Current == ServiceControllerStatus.Stopped)
                    {
                        _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running;
                        controller.Start();
                    }
                    else if (_serviceData.ServiceStatus_Current == ServiceControllerStatus.Running)
                    {
                        // Stays true while the service stops and starts again, and remains true if
                        // either step throws.
                        _serviceData.RequestRestart = true;
                        _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Stopped;
                        controller.Stop();

                        // Blocks the calling thread until the stop finishes, for at most two minutes;
                        // a service that does not stop by then throws, and it is not started again.
                        controller.WaitForStatus(ServiceControllerStatus.Stopped, TimeSpan.FromMinutes(2));

                        _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running;
                        controller.Start();
                        _serviceData.RequestRestart = false;
                    }
                    break;
                case AOSServiceData.serviceStatusChangeType.Rotate:
                    // Toggles between the two settled states; a service that is pending or paused
                    // is not touched.
                    if (controller.Status == ServiceControllerStatus.Running)
                    {
                        _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Stopped;
                        controller.Stop();
                    }
                    else if (controller.Status == ServiceControllerStatus.Stopped)
                    {
                        _serviceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running;
                        controller.Start();
                    }
                    break;

            }
        }

        /// <summary>
        /// Expects AOS2 as service@machine:port, so AOS60@srv01:2712 gives service AOS60 on srv01.
        /// With no AOS value, or no '@' after the first character, the result is true because
        /// nothing can be checked. The service is then looked up by display name through
        /// findService.
        /// </summary>
        public static bool isServiceRunning(AXConfigData axConfigData)
        {
            var aos = axConfigData.parmAOS2;
            if (string.IsNullOrEmpty(aos)) return true;
            
            int atIndex = aos.IndexOf('@');

            if (atIndex <= 0) return true;

            string serviceName;
            string machineName;

            serviceName = aos.Substring(0, atIndex);

            atIndex++;

            int portIndex = aos.IndexOf(':', atIndex);
            // Without a ':' the machine is the rest of the string. An '@' at the very end gives an
            // empty machine name, which findService treats as this computer.
            machineName = portIndex < 0 ? aos.Substring(atIndex) : aos.Substring(atIndex, portIndex - atIndex);

            using var controller = findService(machineName, serviceName);
            if (controller == null)
            {
                return false;
            }

            // Any status other than Stopped, including the pending states, counts as running.
            if (controller.Status == ServiceControllerStatus.Stopped)
            {
                return false;
            }

            return true;
        }
    }
}
