/*
 * Runs the main window. On load it restores the saved layout, lists the client configurations on
 * the left and the services of the configured computers on the right, then keeps the services
 * current from a timer. RefreshServices is the only path that changes service data, and the timer,
 * the service actions and the server dialog all go through it. A shared flag turns an overlapping
 * refresh into a no-op. The configuration actions work on axConfigDataList, whose order must match
 * the rows of listViewAXConfig.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using AxDynManager.Library;
using AxDynManager.Model;

namespace AxDynManager
{
    /// <summary>
    /// Lists the client configurations on the left and the server services of the configured
    /// computers on the right; the services are refreshed every refreshInterval seconds.
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// SelectedAXConfig turns a selected row into the entry at the same index, so this list and
        /// the list view must keep one order. It is reassigned by the import actions.
        /// </summary>
        List<AXConfigData> axConfigDataList;
        /// <summary>
        /// Neither list is ever reassigned here, only changed in place. The debug form is given
        /// these same instances, so replacing them would leave it showing old lists.
        /// </summary>
        List<ComputerData> computerDataList = new List<ComputerData>();
        List<AOSServiceData> aosServiceDataList = new List<AOSServiceData>();
        SettingsDataManager settingsDataManager = new SettingsDataManager();
        DebugInfoForm debugInfoForm;
        /// <summary>
        /// All callers run on the UI thread and RefreshServices resumes there after each await, so
        /// a plain check-and-set is enough to skip overlapping refreshes.
        /// </summary>
        bool refreshRunning;

        public MainForm()
        {
            InitializeComponent();
            // Status images by index: 0 stopped, 1 pending, 2 running.
            foreach (Color color in new[] { Color.Red, Color.Gold, Color.Green })
            {
                // Each image is a solid square the size of imageListStatus.ImageSize.
                Bitmap image = new Bitmap(16, 16);
                using (Graphics graphics = Graphics.FromImage(image)) graphics.Clear(color);
                imageListStatus.Images.Add(image);
            }
        }

        private async void MainForm_Load(object sender, EventArgs e)
        {
            // Calling Close inside Load ends the form before anything else starts, so this check
            // must come first.
            if (!AxDynManagerLibrary.CheckDotNetVersionMin461())
            {
                MessageBox.Show(".NET Framework 4.6.1 or later is needed.", Text);
                Close();
                return;
            }
            AxDynManagerLibrary.CheckLastVersion();
            AutoUpdate.CheckUpdate(Application.ProductName, GetType().Assembly.GetName().Version);

            settingsDataManager.LoadConfig();
            settingsDataManager.LoadConfigForm(this);
            settingsDataManager.LoadConfigDataSplitContainer(splitContainer);
            settingsDataManager.LoadConfigListView(listViewAXConfig);
            settingsDataManager.LoadConfigListView(listViewServices);

            // Config is read further down for showDebugInfoForm and refreshInterval, so LoadConfig
            // has to run before those reads.
            axConfigDataList = AxDynManagerLibrary.GetAXConfigDataList();
            AxDynManagerLibrary.UpdateAXConfigListView(axConfigDataList, listViewAXConfig);

            // AddRange rather than assignment keeps the instance shared with the debug form.
            computerDataList.AddRange(AxDynManagerLibrary.LoadComputerList());
            if (settingsDataManager.Config.showDebugInfoForm)
            {
                debugInfoForm = new DebugInfoForm(aosServiceDataList, computerDataList);
                debugInfoForm.Show();
            }

            // The setting is in seconds and the timer takes milliseconds, so 30 gives 30000. A
            // value of 0 or less makes the Interval setter throw.
            timerRefresh.Interval = settingsDataManager.Config.refreshInterval * 1000;
            // The first refresh is awaited before the timer starts, so the first tick comes one
            // full interval after it ends.
            await RefreshServices();
            timerRefresh.Start();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            timerRefresh.Stop();
            settingsDataManager.SaveConfigForm(this);
            settingsDataManager.SaveConfigDataSplitContainer(splitContainer);
            settingsDataManager.SaveConfigListView(listViewAXConfig);
            settingsDataManager.SaveConfigListView(listViewServices);
            debugInfoForm?.Close();
        }

        /// <summary>
        /// A tick that arrives while a refresh is still running finds refreshRunning set and does
        /// nothing.
        /// </summary>
        private async void timerRefresh_Tick(object sender, EventArgs e)
        {
            await RefreshServices();
        }

        /// <summary>
        /// Pings every computer again, merges the services of the online ones and syncs the list
        /// view; a refresh that is still running makes the next one a no-op.
        /// </summary>
        private async Task RefreshServices()
        {
            if (refreshRunning) return;
            refreshRunning = true;
            try
            {
                computerDataList.ForEach(computer => computer.Updated = true);
                // The order is needed: first the computer states, then the services of those
                // computers, then the per-service update, and only then is the merged list drawn.
                await AxDynManagerLibrary.UpdateComputerDataList(computerDataList);
                await AxDynManagerLibrary.UpdateAOSServiceDataList(computerDataList, aosServiceDataList);
                await AxDynManagerLibrary.UpdateAOSServiceDataList_Updated(aosServiceDataList);
                AxDynManagerLibrary.UpdateAOSServicesListView(aosServiceDataList, listViewServices);

                // The user can close the debug window on its own while this field still holds it.
                if (debugInfoForm != null && !debugInfoForm.IsDisposed)
                {
                    debugInfoForm.UpdateGridView();
                    // With 3 of 4 computers online and 7 services, the line ends in "refresh: 3 of
                    // 4 computers online, 7 services".
                    debugInfoForm.AddMessage(string.Format("{0:T} refresh: {1} of {2} computers online, {3} services",
                        DateTime.Now, computerDataList.Count(x => x.IsOnline), computerDataList.Count, aosServiceDataList.Count));
                }
            }
            finally
            {
                // The flag is cleared even when an update throws. Otherwise every later refresh
                // would be skipped.
                refreshRunning = false;
            }
        }

        private AXConfigData SelectedAXConfig()
        {
            if (listViewAXConfig.SelectedItems.Count == 0) return null;
            return axConfigDataList[listViewAXConfig.SelectedItems[0].Index];
        }

        private void StartSelectedAXConfig()
        {
            AXConfigData config = SelectedAXConfig();
            if (config == null) return;
            // The client is started only while the configuration's AOS service runs. Otherwise the
            // user is told which configuration it was.
            if (!clsServices.isServiceRunning(config))
            {
                MessageBox.Show(string.Format("The AOS service of configuration {0} is not running.", config.name), Text);
                return;
            }
            AXStartup.StartAX(config);
        }

        private void listViewAXConfig_DoubleClick(object sender, EventArgs e)
        {
            StartSelectedAXConfig();
        }

        private void startConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            StartSelectedAXConfig();
        }

        private void editConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AXConfigData config = SelectedAXConfig();
            if (config == null) return;
            using (EditAxConfig editAxConfig = new EditAxConfig(config))
            {
                editAxConfig.ShowDialog(this);
                // The result of ShowDialog is not checked, so the list is saved and redrawn after
                // every close, confirmed or not.
                editAxConfig.returnValue();
            }
            HandleAxConfigs.saveToFile(axConfigDataList);
            AxDynManagerLibrary.UpdateAXConfigListView(axConfigDataList, listViewAXConfig);
        }

        private void importRegistryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A null result keeps the current list.
            axConfigDataList = HandleAxConfigs.importFromRegistry() ?? axConfigDataList;
            AxDynManagerLibrary.UpdateAXConfigListView(axConfigDataList, listViewAXConfig);
        }

        private void importFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            axConfigDataList = HandleAxConfigs.importFromConfigFile();
            AxDynManagerLibrary.UpdateAXConfigListView(axConfigDataList, listViewAXConfig);
        }

        /// <summary>
        /// The status change is applied to the rows selected in listViewServices, then a refresh
        /// shows the new states. If a refresh is already running, this one is skipped and the
        /// change shows at a later tick.
        /// </summary>
        private async void ChangeSelectedServices(AOSServiceData.serviceStatusChangeType changeType)
        {
            clsServices.serviceStatusChange(listViewServices, aosServiceDataList, changeType);
            await RefreshServices();
        }

        private void startServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedServices(AOSServiceData.serviceStatusChangeType.Start);
        }

        private void stopServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedServices(AOSServiceData.serviceStatusChangeType.Stop);
        }

        private void restartServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedServices(AOSServiceData.serviceStatusChangeType.Restart);
        }

        private void rotateServiceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ChangeSelectedServices(AOSServiceData.serviceStatusChangeType.Rotate);
        }

        private async void serversToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ServerListForm serverListForm = new ServerListForm())
            {
                // Anything but OK leaves the computers as they were. On OK the list is rebuilt in
                // place from the saved settings and refreshed at once.
                if (serverListForm.ShowDialog(this) != DialogResult.OK) return;
            }
            computerDataList.Clear();
            computerDataList.AddRange(AxDynManagerLibrary.LoadComputerList());
            await RefreshServices();
        }
    }
}
