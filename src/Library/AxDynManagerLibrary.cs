/*
 * Keeps lists of configured computers, and of their Windows services whose display name contains
 * "Dynamics", in step with what the machines report, and shows them in WinForms list views.
 * Computer names come from a semicolon-separated setting. UpdateComputerDataAsync pings each
 * computer and sets IsOnline, which UpdateAOSServiceDataList then uses to drop the records of
 * offline machines and merge the services of online ones. The lists passed in are changed in place
 * and carry the state between calls. RecordUpdated is the shared signal: refresh steps set it, and
 * UpdateAOSServicesListView redraws flagged rows and clears the flag once a service has reached
 * its target status.
 */
using AxDynManager.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace AxDynManager.Library
{
    public class AxDynManagerLibrary
    {
        /// <summary>
        /// Runs one-off migration steps when the running assembly version differs from the
        /// lastVersion stored in the config, then stores the current version so the steps do not
        /// run again on the next start.
        /// </summary>
        public static void CheckLastVersion()
        {
            // Holt die Konfigurationsdaten

            SettingsDataManager settingsDataManager = new SettingsDataManager();
            settingsDataManager.LoadConfig();
            string actVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            
            // Prüfen ob auf der letztgenutze Programmversion
            if (actVersion != settingsDataManager.Config.lastVersion)
            {
                // for version 1.0.0.1
                if (settingsDataManager.Config.lastVersion == "1.0.0.1")
                {
                    // Zu aller erst die alte Konfigurationsdatei löschen
                    if (System.IO.File.Exists("AXConfig.csv"))
                        System.IO.File.Delete("AXConfig.csv");
                }
                
                // for version 1.0.0.4
                if (    settingsDataManager.Config.lastVersion == null
                    || (new Version(settingsDataManager.Config.lastVersion).CompareTo(new Version("1.0.0.4")) < 0)
                    )
                {
                    settingsDataManager.Config.useAutoUpdate = true;
                    settingsDataManager.Config.useServiceStartMode = true;
                }

                // Saving happens only inside the version check, so with an unchanged version the
                // config is loaded but never written.
                settingsDataManager.Config.lastVersion = actVersion;
                settingsDataManager.SaveConfig();
            }
        }

        /// <summary>
        /// Reads the Release value under the .NET Framework 4 Full setup key from the 32-bit
        /// registry view and compares it with a fixed threshold. A missing Release value converts
        /// to 0 and yields false.
        /// </summary>
        public static bool CheckDotNetVersionMin461()
        {
            using (Microsoft.Win32.RegistryKey ndpKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry32).OpenSubKey("SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\Full\\"))
            {
                int releaseKey = Convert.ToInt32(ndpKey.GetValue("Release"));
                if (releaseKey >= 394254)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns, in config order, only those configured names that pass
        /// ToolComputer.isComputerOnline, checked one after another. A null or empty setting gives
        /// an empty list. Split keeps empty entries, so "a;;b" also passes an empty name to the
        /// check.
        /// </summary>
        public static List<string> GetComputerList()
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            List<string> computerList = new List<string>();
            SettingsDataManager settingsDataManager = new SettingsDataManager();
            settingsDataManager.LoadConfig();
            string settings_computerList = settingsDataManager.Config.computerList;
            
            if (settings_computerList != null && settings_computerList != "")
            {
                string[] arrayComputerList = settings_computerList.Split(';');

                foreach (string computerName in arrayComputerList)
                {
                    if (ToolComputer.isComputerOnline(computerName))
                    {
                        computerList.Add(computerName);
                    }
                }

            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("GetComputerList", "", true, methodWatch.ElapsedMilliseconds);
            return computerList;
        }

        /// <summary>
        /// Unlike GetComputerList, this makes a ComputerData for every configured name without
        /// checking whether it is reachable; IsOnline is filled in later by
        /// UpdateComputerDataAsync. Duplicate names in the setting give duplicate entries.
        /// </summary>
        public static List<ComputerData> LoadComputerList()
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            List<ComputerData> computerDataList = new List<ComputerData>();
            SettingsDataManager settingsDataManager = new SettingsDataManager();
            settingsDataManager.LoadConfig();
            string settings_computerList = settingsDataManager.Config.computerList;

            if (settings_computerList != null && settings_computerList != "")
            {
                string[] arrayComputerList = settings_computerList.Split(';');

                foreach (string computerName in arrayComputerList)
                {
                    ComputerData computerData = new ComputerData(computerName);
                    computerDataList.Add(computerData);
                }

            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("GetComputerList", "", true, methodWatch.ElapsedMilliseconds);
            return computerDataList;
        }

        /// <summary>
        /// Pings one computer at a time, awaiting each before the next, and only those whose
        /// Updated flag is set. UpdateComputerDataAsync clears that flag, so a computer is pinged
        /// again only after something sets Updated anew.
        /// </summary>
        public static async Task UpdateComputerDataList(List<ComputerData> _computerDataList)
        {
            UtilLogging.LogMessageToFile(string.Format("UpdateComputerDataList doing foreach on with {0} records", _computerDataList.Count), "", true);
            foreach (ComputerData computer in _computerDataList.Where(item => item.Updated))
            {
                UtilLogging.LogMessageToFile(string.Format("UpdateComputerDataList  calling UpdateComputerDataAsync({0})", computer.ComputerName), "", true);
                await UpdateComputerDataAsync(computer);
            }

        }

        public static async Task UpdateComputerDataAsync(ComputerData _computerData)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();

            using Ping ping = new Ping();
            PingReply reply;

            // The ping waits up to 5000 ms. Any exception, such as an unresolvable name, counts as
            // offline, and the early return skips the timing log.
            try
            {
                // Prüfung asynchrone ob der Computer Online ist
                reply = await ping.SendPingAsync(_computerData.ComputerName, 5000);
            }
            catch (Exception)
            {
                _computerData.IsOnline = false;
                _computerData.Updated = false;
                return;
            }

            // Every outcome clears Updated. Only an IPStatus.Success reply marks the computer
            // online; a timeout or any other status marks it offline.
            if (reply.Status == IPStatus.Success)
            {
                _computerData.IsOnline = true;
                _computerData.Updated = false;
            }
            else
            {
                _computerData.IsOnline = false;
                _computerData.Updated = false;
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile(String.Format("UpdateComputerDataAsync ({0})", _computerData.ComputerName), "", true, methodWatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// HandleAxConfigs.get does the work; this wrapper only adds the timing log.
        /// </summary>
        public static List<AXConfigData> GetAXConfigDataList()
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            List<AXConfigData> axConfigDataList = HandleAxConfigs.get();
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("GetAXConfigDataList", "", true, methodWatch.ElapsedMilliseconds);
            return axConfigDataList;
        }

        /// <summary>
        /// Merges the Dynamics services of each named computer into the given list in place. Known
        /// services get their current status refreshed and are flagged, and unknown ones are
        /// appended. Unlike UpdateAOSServiceDataListFromService, this never changes
        /// ServiceStatus_ChangeTo of an existing record and never removes records.
        /// </summary>
        public static void GetUpdateAOSServiceList(List<string> _computerList, List<AOSServiceData> _aosServiceDataList)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            foreach (string computerName in _computerList)
            {
                ServiceController[] services;
                try
                {
                    services = ServiceController.GetServices(computerName);

                }
                catch
                {
                    // A computer whose services cannot be read is skipped, and its existing
                    // records are left as they are.
                    continue;
                }

                // Find all the services whose display name contains "Dynamics"
                foreach (ServiceController service in services)
                {
                    string displayName = service.DisplayName;

                    if (displayName.Contains("Dynamics"))
                    {
                        // Keeps the text after the first "$", so "X$Y" becomes "Y". Without a "$",
                        // IndexOf gives -1, Substring(0) follows, and the whole name is kept.
                        displayName = displayName.Substring(displayName.IndexOf("$") + 1);

                        // A record is identified by the pair of service name and machine name, so
                        // the same service on two computers gives two records.
                        AOSServiceData actAosServiceData = _aosServiceDataList.Find(x=> x.ServiceName == service.ServiceName && x.ServiceMachineName == computerName);
                        
                        if (actAosServiceData != null)
                        {
                            if (actAosServiceData.ServiceStatus_Current != service.Status)
                            {
                                actAosServiceData.ServiceStatus_Current = service.Status;
                                actAosServiceData.RecordUpdated = true;
                            }
                        }
                        else
                        {
                            // A new id is one more than the largest id in the list, or 1 for an
                            // empty list; ids 1, 2 and 5 give 6. If the record holding the largest
                            // id is removed, that id is handed out again.
                            int maxId = 1;
                            if (_aosServiceDataList.Count > 0)
                            {
                                maxId = _aosServiceDataList.Max(x => x.ServiceId) + 1;
                            }
                            actAosServiceData = new AOSServiceData();
                            actAosServiceData.ServiceId             = maxId;
                            actAosServiceData.ServiceName           = service.ServiceName;
                            actAosServiceData.ServiceStatus_Current = service.Status;
                            // Current and target status start equal, so a new record counts as
                            // settled.
                            actAosServiceData.ServiceStatus_ChangeTo= service.Status;
                            // The start type is read only when the setting is on; otherwise
                            // ServiceStartMode keeps its default.
                            if (SettingsDataManager.GetUseServiceStartMode())
                            {
                                 actAosServiceData.ServiceStartMode = GetServiceStartMode(service);
                            }
                            actAosServiceData.ServiceDisplayName = displayName;
                            actAosServiceData.ServiceMachineName = computerName;
                            actAosServiceData.RecordUpdated = true;
                            _aosServiceDataList.Add(actAosServiceData);

                        }
                    }
                }
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("GetUpdateAOSServiceList", "", true, methodWatch.ElapsedMilliseconds);
        }


        /// <summary>
        /// Depends on the IsOnline values set by UpdateComputerDataAsync. Records of offline
        /// computers are removed first, then the services of online computers are merged one
        /// computer at a time. Records of machines not in _computerDataList are left alone.
        /// </summary>
        public static async Task UpdateAOSServiceDataList(List<ComputerData> _computerDataList, List<AOSServiceData> _aosServiceDataList)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            // Alle AOSServiceData aus der _aosServiceDataList entfernen wenn der Computer nicht mehr Online ist  
            foreach (ComputerData computer in _computerDataList.Where(x=> !x.IsOnline))
            {
                // Matching is by exact string equality between ServiceMachineName and
                // ComputerName.
                _aosServiceDataList.RemoveAll(x=> x.ServiceMachineName == computer.ComputerName);
            }

            // Anschließend die Services der Online-Computer hinzufügen 
            foreach (ComputerData computer in _computerDataList.Where(x => x.IsOnline))
            {
                await UpdateAOSServiceDataListFromComputerData(computer, _aosServiceDataList);
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("GetUpdateAOSServiceList", "", true, methodWatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// For each flagged record, builds a controller for its service on a worker thread and
        /// merges the live status back through UpdateAOSServiceDataListFromService. Each controller
        /// is disposed after its record has been handled.
        /// </summary>
        public static async Task UpdateAOSServiceDataList_Updated(List<AOSServiceData> _aosServiceDataList)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            foreach (AOSServiceData aosServiceData in _aosServiceDataList.Where(item => item.RecordUpdated))
            {
                using ServiceController service = await Task.Run(() => GetServiceFromAOSServiceData(aosServiceData));

                UpdateAOSServiceDataListFromService(_aosServiceDataList, service);
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("UpdateAOSServiceDataList_Updated", "", true, methodWatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// The query runs on a worker thread, so the caller is not blocked while remote machines
        /// answer. A null result from a failed query is treated as no services, which leaves that
        /// computer's records unchanged. The stopwatch starts after the query, so the logged time
        /// covers only the merge.
        /// </summary>
        private static async Task UpdateAOSServiceDataListFromComputerData(ComputerData computerData, List<AOSServiceData> _aosServiceDataList)
        {
            ServiceController[] services = await Task.Run(()=> GetServicesFromComputerThatContains(computerData.ComputerName, "Dynamics"));

            Stopwatch methodWatch = Stopwatch.StartNew();
            foreach (ServiceController service in services ?? new ServiceController[0])
            {
                UpdateAOSServiceDataListFromService(_aosServiceDataList, service);
                service.Dispose();
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile(string.Format("UpdateAOSServiceDataListFromComputerData ({0})", computerData.ComputerName), "", true, methodWatch.ElapsedMilliseconds);
        }


        /// <summary>
        /// Merges one live service into the list. For a known record whose status changed, a
        /// settled record (current equal to target) gets a new target derived from the observed
        /// status, with each pending state mapped to the state it leads to. A record left as
        /// Stopped/Stopped that is now seen as StartPending gets target Running and current
        /// StartPending, so it stays flagged until it reports Running. For an unsettled record the
        /// existing target is kept, and only the current status moves.
        /// </summary>
        private static void UpdateAOSServiceDataListFromService(List<AOSServiceData> _aosServiceDataList, ServiceController service)
        {
            string displayName = service.DisplayName;

            displayName = displayName.Substring(displayName.IndexOf("$") + 1);

            // The key here uses service.MachineName rather than a name passed in by the caller.
            AOSServiceData actAosServiceData = _aosServiceDataList.Find(x => x.ServiceName == service.ServiceName && x.ServiceMachineName == service.MachineName);

            if (actAosServiceData != null)
            {
                // Prüfung ob der Service Status geändert wurde
                // Wenn dieser geändert wurde ist dieser Datensatz entsprechend zu aktualisieren 
                if (actAosServiceData.ServiceStatus_Current != service.Status)
                {
                    // Wenn das Ziel des Status wieder erreicht wurde muss kann der neue anch dem Cureent - Wert gesetzt werden 
                    // wenn dieser noch abweicht wird neu gesetzt werden müssen (die Prüfung auf StatusPending ist nicht wirklich notwendig)
                    if (actAosServiceData.ServiceStatus_Current == actAosServiceData.ServiceStatus_ChangeTo)
                    {
                        switch (service.Status)
                        {
                            case ServiceControllerStatus.ContinuePending: actAosServiceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running; break;
                            case ServiceControllerStatus.PausePending   : actAosServiceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Paused; break;
                            case ServiceControllerStatus.StartPending   : actAosServiceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Running; break;
                            case ServiceControllerStatus.StopPending    : actAosServiceData.ServiceStatus_ChangeTo = ServiceControllerStatus.Stopped; break;
                            default: actAosServiceData.ServiceStatus_ChangeTo = service.Status; break;
                        }
                    }

                    actAosServiceData.ServiceStatus_Current = service.Status;
                    actAosServiceData.RecordUpdated = true;
                }
            }
            else
            {
                // Ids follow the same max-plus-one rule as in GetUpdateAOSServiceList.
                int maxId = 1;
                if (_aosServiceDataList.Count > 0)
                {
                    maxId = _aosServiceDataList.Max(x => x.ServiceId) + 1;
                }
                actAosServiceData = new AOSServiceData();
                actAosServiceData.ServiceId = maxId;
                actAosServiceData.ServiceName = service.ServiceName;
                actAosServiceData.ServiceStatus_Current = service.Status;
                actAosServiceData.ServiceStatus_ChangeTo = service.Status;
                if (SettingsDataManager.GetUseServiceStartMode())
                {
                    actAosServiceData.ServiceStartMode = GetServiceStartMode(service);
                }
                actAosServiceData.ServiceDisplayName = displayName;

                actAosServiceData.ServiceMachineName = service.MachineName;
                actAosServiceData.RecordUpdated = true;
                _aosServiceDataList.Add(actAosServiceData);

            }
        }

        /// <summary>
        /// Returns the computer's services whose display name contains the given text, compared
        /// ordinally and case-sensitively. The result is null if the query or the filtering throws,
        /// which callers must handle.
        /// </summary>
        private static ServiceController[] GetServicesFromComputerThatContains(string _computerName, string _contains)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            ServiceController[] services;
            try
            {
                services = ServiceController.GetServices(_computerName);
                services = services.Where(o => o.DisplayName.Contains(_contains)).ToArray();

            }
            catch
            {
                services = null;
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile(String.Format("GetServicesFromComputerThatContains ({0})", _computerName), "", true, methodWatch.ElapsedMilliseconds);
            return services;
        }

        /// <summary>
        /// Any exception while building the controller becomes a null return.
        /// </summary>
        private static ServiceController GetServiceFromAOSServiceData(AOSServiceData _aOSServiceData)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            ServiceController service;
            try
            {
                service = new ServiceController(_aOSServiceData.ServiceName, _aOSServiceData.ServiceMachineName);
            }
            catch
            {
                service = null;
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile(String.Format("GetServiceFromAOSServiceData ({0})({1})", _aOSServiceData.ServiceName, _aOSServiceData.ServiceMachineName), "", true, methodWatch.ElapsedMilliseconds);
            return service;
        }

        /// <summary>
        /// Called only when the start-mode setting is on, from GetUpdateAOSServiceList and
        /// UpdateAOSServiceDataListFromService.
        /// </summary>
        private static ServiceStartMode GetServiceStartMode(ServiceController _service)
        {
            return _service.StartType;
        }

        /// <summary>
        /// For each flagged record, copies the live status into ServiceStatus_Current. Unlike
        /// UpdateAOSServiceDataListFromService, this leaves both the target status and
        /// RecordUpdated untouched.
        /// </summary>
        public static void UpdateAOSServiceListChanging(List<AOSServiceData> _AOSServiceList)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            foreach (AOSServiceData aosServiceData in _AOSServiceList.Where(x=> x.RecordUpdated))
            {
                ServiceController service = new ServiceController(aosServiceData.ServiceName, aosServiceData.ServiceMachineName);
                if (service != null)
                {
                    if (aosServiceData.ServiceStatus_Current != service.Status)
                    {
                        aosServiceData.ServiceStatus_Current = service.Status;
                    }
                }
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("UpdateAOSServiceListChanging", "", true, methodWatch.ElapsedMilliseconds);
        }

        /// <summary>
        /// Rebuilds the view from scratch with one item per config name and clears each config's
        /// Updated flag. A null list leaves the view empty.
        /// </summary>
        public static void UpdateAXConfigListView(List<AXConfigData> _AXConfigDataList, ListView _axConfigListView)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();
            _axConfigListView.Items.Clear();
            if (_AXConfigDataList != null)
            {
                foreach (AXConfigData config in _AXConfigDataList)
                {
                    _axConfigListView.Items.Add(config.name);
                    config.Updated = false;
                }
            }
            methodWatch.Stop();
            UtilLogging.LogMessageToFile("UpdateAXConfigListView", "", true, methodWatch.ElapsedMilliseconds);
        }


        /// <summary>
        /// Brings the view in line with the list without rebuilding it: stale rows are removed,
        /// flagged records are added or get a new icon, then row colours are recomputed. In each
        /// row the item's own text is empty; column 1 holds the id, column 2 the machine, column 3
        /// the display name and column 4 the start mode or an empty string.
        /// </summary>
        public static void UpdateAOSServicesListView(List<AOSServiceData> _AOSServiceList, ListView _AOSServiceListView)
        {
            Stopwatch methodWatch = Stopwatch.StartNew();

            Color lightBlue = System.Drawing.Color.LightBlue;
            Color white = System.Drawing.Color.White;

            // Liste bereinigen wenn Computer nicht mehr in der AOSServiceList ist 
            if (_AOSServiceList.Count != _AOSServiceListView.Items.Count)
            {
                // Rows are matched by the machine name in column 2; a copy is walked, since rows
                // are removed on the way.
                foreach (ListViewItem item in _AOSServiceListView.Items.Cast<ListViewItem>().ToList())
                {
                    string computerName = item.SubItems[2].Text;
                    // This cleanup runs only when the counts differ, and a row is kept as long as
                    // any record of its machine remains.
                    if (!_AOSServiceList.Exists(x => x.ServiceMachineName == computerName))
                    {
                        item.Remove();
                    }
                }
            }

            // Only flagged records are touched; every other row keeps the icon it last got.
            foreach (AOSServiceData aosServiceData in _AOSServiceList.Where(x => x.RecordUpdated))
            {
                // The lookup is by the whole id text in column 1.
                ListViewItem actListViewItem = _AOSServiceListView.Items.Cast<ListViewItem>().FirstOrDefault(x => x.SubItems[1].Text == aosServiceData.ServiceId.ToString());
                // New rows go to the end, so rows of one machine sit together only as far as their
                // records were added in machine order.
                if (actListViewItem == null)
                {
                    actListViewItem = new ListViewItem();
                    actListViewItem.SubItems.AddRange(new string[] { aosServiceData.ServiceId.ToString(), aosServiceData.ServiceMachineName, aosServiceData.ServiceDisplayName
                        , SettingsDataManager.GetUseServiceStartMode() ? aosServiceData.ServiceStartMode.ToString() : "" });

                    // Icon index 0 is used for Stopped, 2 for Running and 1 for every pending or
                    // paused state.
                    switch (aosServiceData.ServiceStatus_Current)
                    {
                        case ServiceControllerStatus.Stopped: actListViewItem.ImageIndex = 0; break;
                        case ServiceControllerStatus.Running: actListViewItem.ImageIndex = 2; break;
                        default: actListViewItem.ImageIndex = 1; break;
                    }
                    _AOSServiceListView.Items.Add(actListViewItem);

                }
                else
                {
                    switch (aosServiceData.ServiceStatus_Current)
                    {
                        case ServiceControllerStatus.Stopped: actListViewItem.ImageIndex = 0; break;
                        case ServiceControllerStatus.Running: actListViewItem.ImageIndex = 2; break;
                        default: actListViewItem.ImageIndex = 1; break;
                    }
                }

                // The flag is cleared only once the record has reached its target status. A
                // service in transition therefore stays flagged and is handled again on later
                // passes here and in UpdateAOSServiceDataList_Updated.
                if (aosServiceData.ServiceStatus_ChangeTo == aosServiceData.ServiceStatus_Current)
                    aosServiceData.RecordUpdated = false;

                // Abwechselnd je Computer einfärben
                string actComputerName = "";
                // Colours are recomputed over all rows once per flagged record, and not at all
                // when nothing is flagged. The colour flips whenever the machine name differs from
                // the row above and flips before it is applied, so the first row is white.
                // Machines A, A, B, A give white, white, blue, white.
                Color actColor = lightBlue;
                foreach (ListViewItem item in _AOSServiceListView.Items)
                {
                    if (actComputerName != item.SubItems[2].Text)
                    {
                        if (actColor == lightBlue) actColor = white;
                        else actColor = lightBlue;

                    }
                    item.BackColor = actColor;
                    actComputerName = item.SubItems[2].Text;
                }
            }

            methodWatch.Stop();
            UtilLogging.LogMessageToFile("UpdateAOSServicesListView", "", true, methodWatch.ElapsedMilliseconds);

        }


    }
}
