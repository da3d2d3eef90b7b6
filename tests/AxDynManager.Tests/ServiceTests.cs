/*
 * Tests how Dynamics AOS services are found on each computer, merged into one list, shown in a
 * list view and started or stopped. Services sets up lines for a computer in the form name;display
 * name;status;start mode, and ServiceLine reads one back, so each action is checked by the line it
 * leaves. Some tests go through the main form. Others call UpdateAOSServiceDataList and
 * UpdateAOSServicesListView directly, through Merged and ListViewOf, to pin down matching, ID
 * numbering and row removal.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using System.Windows.Forms;
using AxDynManager.Library;
using AxDynManager.Model;
using Xunit;

namespace AxDynManager.Tests
{
    public class ServiceTests : ProgramTest
    {
        /// <summary>
        /// AOS 01 is running with automatic start and AOS 02 is stopped with manual start; the
        /// instance column later shows the text after the "$" in the display name.
        /// </summary>
        const string Aos01 = "AOS60$01;Dynamics Object Server 6.0$01-AOS;Running;Automatic";
        const string Aos02 = "AOS60$02;Dynamics Object Server 6.0$02-AOS;Stopped;Manual";

        /// <summary>
        /// Returns each row as its image index followed by the subitem texts; Skip(1) drops the
        /// first subitem, which repeats the item text, so x[1] is the ID and x[2] the computer.
        /// </summary>
        static string[][] Rows(ListView listView) =>
            listView.Items.Cast<ListViewItem>().Select(x => new[] { x.ImageIndex.ToString() }.Concat(x.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text)).ToArray()).ToArray();

        MainForm OpenWithServices(params string[] computers)
        {
            // An empty configuration file keeps the registry import out of these tests.
            File.WriteAllText("AXConfig.csv", "");
            Settings(s => { s.computerList = string.Join(";", computers); s.useServiceStartMode = true; });
            // OpenMainForm is given the condition that the services list has at least one row, so
            // the asserts run only once the list is filled.
            return OpenMainForm(form => Ui.Find<ListView>(form, "listViewServices").Items.Count > 0);
        }

        static List<AOSServiceData> Merged(List<AOSServiceData> services, params string[] computers)
        {
            // Marks every computer as online and waits for the merge. The same list, updated in
            // place, is returned so that calls can be nested.
            List<ComputerData> computerList = computers.Select(x => new ComputerData(x) { IsOnline = true }).ToList();
            Ui.Await(AxDynManagerLibrary.UpdateAOSServiceDataList(computerList, services));
            return services;
        }

        static ListView ListViewOf(List<AOSServiceData> services)
        {
            // Builds a standalone list view, creates its control, then fills it the same way the
            // form does.
            ListView listView = new ListView();
            listView.CreateControl();
            AxDynManagerLibrary.UpdateAOSServicesListView(services, listView);
            return listView;
        }

        [Fact]
        public void ServerListDialogSavesTheComputersAndTheirServicesShow()
        {
            Services("localhost", Aos01);
            File.WriteAllText("AXConfig.csv", "");
            MainForm form = OpenMainForm();

            Ui.Answer(() => Ui.Click(form, "serversToolStripMenuItem"), dialog =>
            {
                // The trailing blank lines must be dropped, leaving only "localhost" in the saved
                // computer list.
                Ui.Find<TextBox>(dialog, "tbComputers").Text = "localhost\r\n\r\n";
                Ui.Find<Button>(dialog, "bOk").PerformClick();
            });

            Assert.Equal(new[] { "localhost" }, SettingsTool.GetComputerList());
            Assert.True(Ui.Pump(() => Ui.Find<ListView>(form, "listViewServices").Items.Count == 1));
        }

        [Fact]
        public void RefreshShowsTheDynamicsServicesOfEachComputer()
        {
            // The print spooler line is not an AOS service and must not appear. Running rows get
            // image 2, stopped rows image 0, and IDs are numbered 1 and 2 in order.
            Services("localhost", Aos01, Aos02, "Spooler;Print Spooler;Running;Automatic");

            MainForm form = OpenWithServices("localhost");

            Assert.Equal(new[]
            {
                new[] { "2", "1", "localhost", "01-AOS", "Automatic" },
                new[] { "0", "2", "localhost", "02-AOS", "Manual" },
            }, Rows(Ui.Find<ListView>(form, "listViewServices")));
        }

        [Fact]
        public void StopOnTheSelectedRowStopsTheServiceAndNothingSelectedDoesNothing()
        {
            Services("localhost", Aos01, Aos02);
            MainForm form = OpenWithServices("localhost");
            ListView listView = Ui.Find<ListView>(form, "listViewServices");

            // With no row selected, start must do nothing, so AOS 02 stays stopped.
            Ui.Click(form, "startServiceToolStripMenuItem");
            Assert.Equal(Aos02, ServiceLine("localhost", "AOS60$02"));

            Ui.Select(listView, 0);
            Ui.Click(form, "stopServiceToolStripMenuItem");

            // Stopping the first row changes only the status and keeps its start mode.
            Assert.Equal("AOS60$01;Dynamics Object Server 6.0$01-AOS;Stopped;Automatic", ServiceLine("localhost", "AOS60$01"));
            Assert.True(Ui.Pump(() => listView.Items[0].ImageIndex == 0));
        }

        [Fact]
        public void DebugWindowFollowsEachRefresh()
        {
            Services("localhost", Aos01);
            Settings(s => s.showDebugInfoForm = true);

            OpenWithServices("localhost");

            // The debug setting must open exactly one debug window, and each refresh writes its
            // summary there.
            DebugInfoForm debugInfoForm = Application.OpenForms.OfType<DebugInfoForm>().Single();
            Assert.True(Ui.Pump(() => Ui.Find<TextBox>(debugInfoForm, "debugMessageTxtBox").Text.Contains("refresh: 1 of 1 computers online, 1 services")));
            DataGridView grid = Ui.Find<DataGridView>(debugInfoForm, "AOSServiceDataListGridView");
            Assert.Equal(1, grid.Rows.Cast<DataGridViewRow>().Count(x => !x.IsNewRow));

            // A column width set by the user must survive UpdateGridView.
            grid.Columns[2].Width = 77;
            debugInfoForm.UpdateGridView();
            Assert.Equal(77, grid.Columns[2].Width);
        }

        [Fact]
        public void ServicesAreMatchedByNameAndComputerAndNewIdsFollowTheHighest()
        {
            Services("localhost", Aos01);
            Services("otherhost", Aos01);
            // Thirdhost is not among the merged computers, yet its row with ID 7 is kept.
            List<AOSServiceData> services = new List<AOSServiceData> { new AOSServiceData { ServiceId = 7, ServiceName = "gone", ServiceMachineName = "thirdhost" } };

            // Both hosts run a service with the same name, so rows are matched by name and
            // computer together. New IDs continue from the highest, 7, giving 8 and 9, and the
            // second merge adds nothing.
            Merged(Merged(services, "localhost", "otherhost"), "localhost", "otherhost");

            Assert.Equal(new[] { "7 thirdhost", "8 localhost", "9 otherhost" }, services.Select(x => x.ServiceId + " " + x.ServiceMachineName));
        }

        [Fact]
        public void RowsOfComputersThatWentOfflineAreRemoved()
        {
            Services("localhost", Aos01);
            Services("otherhost", Aos01, Aos02);
            List<AOSServiceData> services = Merged(new List<AOSServiceData>(), "localhost", "otherhost");
            ListView listView = ListViewOf(services);

            // Otherhost is left without IsOnline, so both of its rows must leave the list and only
            // localhost remains.
            List<ComputerData> computers = new List<ComputerData> { new ComputerData("localhost") { IsOnline = true }, new ComputerData("otherhost") };
            Ui.Await(AxDynManagerLibrary.UpdateAOSServiceDataList(computers, services));
            AxDynManagerLibrary.UpdateAOSServicesListView(services, listView);

            Assert.Equal(new[] { "localhost" }, Rows(listView).Select(x => x[2]));
        }

        [Fact]
        public void RowFlagIsClearedOnlyOnceTheTargetStatusIsReached()
        {
            // The row wants Running but is Stopped, so the view update must keep RecordUpdated
            // set.
            AOSServiceData service = new AOSServiceData { ServiceId = 1, ServiceMachineName = "localhost", ServiceStatus_Current = ServiceControllerStatus.Stopped, ServiceStatus_ChangeTo = ServiceControllerStatus.Running, RecordUpdated = true };
            List<AOSServiceData> services = new List<AOSServiceData> { service };
            ListView listView = ListViewOf(services);
            Assert.True(service.RecordUpdated);

            // Once the status reaches the target, the next update clears the flag and shows the
            // running image, 2.
            service.ServiceStatus_Current = ServiceControllerStatus.Running;
            AxDynManagerLibrary.UpdateAOSServicesListView(services, listView);

            Assert.False(service.RecordUpdated);
            Assert.Equal(2, listView.Items[0].ImageIndex);
        }

        [Fact]
        public void EachServiceKeepsItsOwnRowWhateverTheComputerIsCalled()
        {
            // A computer name beginning with a digit must still give one row per service, with IDs
            // 1 and 2.
            Services("2nd-host", Aos01, Aos02);

            ListView listView = ListViewOf(Merged(new List<AOSServiceData>(), "2nd-host"));

            Assert.Equal(new[] { "1", "2" }, Rows(listView).Select(x => x[1]));
        }

        [Fact]
        public void RestartStopsAndStartsARunningServiceAndRotateFollowsTheLiveStatus()
        {
            Services("localhost", Aos01, Aos02);
            List<AOSServiceData> services = Merged(new List<AOSServiceData>(), "localhost");
            ListView listView = ListViewOf(services);
            // Selects AOS 01, which is running.
            listView.Items[0].Selected = true;

            // Restart must produce no messages and leave the service running, as it ends stopped
            // and then started.
            List<string> messages = Ui.Answer(() => clsServices.serviceStatusChange(listView, services, AOSServiceData.serviceStatusChangeType.Restart));
            Assert.Empty(messages);
            Assert.Equal(Aos01, ServiceLine("localhost", "AOS60$01"));

            // The cached status is set to Stopped while the service still runs. Rotate then stops
            // it, which shows it acted on the live status and not the cached one.
            services[0].ServiceStatus_Current = ServiceControllerStatus.Stopped;
            clsServices.serviceStatusChange(listView, services, AOSServiceData.serviceStatusChangeType.Rotate);
            Assert.Equal("AOS60$01;Dynamics Object Server 6.0$01-AOS;Stopped;Automatic", ServiceLine("localhost", "AOS60$01"));
        }
    }
}
