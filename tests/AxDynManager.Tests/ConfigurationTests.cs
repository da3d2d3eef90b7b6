/*
 * Drives the configuration side of MainForm end to end: start, edit, and import from registry and
 * file. It also covers the AXConfigData parameter string and CSV record and the service check.
 * Tests seed saved configurations through HandleAxConfigs.saveToFile and services through
 * Services. They then click menu items, answer dialogs and compare the message texts returned by
 * Ui.Answer.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AxDynManager.Tests
{
    public class ConfigurationTests : ProgramTest
    {
        /// <summary>
        /// Fields are separated by semicolons and the third is the state. Tests replace Running
        /// with Stopped to turn the service off.
        /// </summary>
        const string Aos01Running = "AOS60$01;Dynamics Object Server 6.0$01-AOS;Running;Automatic";

        /// <summary>
        /// Creates real bin and log folders so the folder checks at start pass.
        /// </summary>
        AXConfigData Config(string name = "demo")
        {
            string bin = Path.Combine(Folder, "bin"), log = Path.Combine(Folder, "log");
            Directory.CreateDirectory(bin);
            Directory.CreateDirectory(log);
            return new AXConfigData { name = name, parmBinDir = bin, parmLog = log, parmAOS2 = "01-AOS@localhost:2712", parmCompany = "dat" };
        }

        static string[] ListedNames(MainForm form) =>
            Ui.Find<ListView>(form, "listViewAXConfig").Items.Cast<ListViewItem>().Select(x => x.Text).ToArray();

        static string[] SavedNames() => HandleAxConfigs.loadFromFile().Select(x => x.name).ToArray();

        MainForm OpenWith(params AXConfigData[] configs)
        {
            // The configurations are saved first so the form opens listing exactly these.
            HandleAxConfigs.saveToFile(configs.ToList());
            return OpenMainForm();
        }

        [Fact]
        public void StartRunsTheClientWithTheConfigurationOnlyWhenItsServiceRuns()
        {
            AXConfigData config = Config();
            string client = Path.Combine(config.parmBinDir, "ax32.exe");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ax32.exe"), client);
            Process.Start("chmod", "+x " + client).WaitForExit();
            // AX_BIN lets the second configuration give its bin folder as %AX_BIN%, which must
            // resolve to the same folder.
            Environment.SetEnvironmentVariable("PATH", config.parmBinDir + ":" + Environment.GetEnvironmentVariable("PATH"));
            Environment.SetEnvironmentVariable("AX_BIN", config.parmBinDir);
            AXConfigData fromVariable = Config("from variable");
            fromVariable.parmBinDir = "%AX_BIN%";
            Services("localhost", Aos01Running.Replace("Running", "Stopped"));
            MainForm form = OpenWith(config, fromVariable);
            Ui.Select(Ui.Find<ListView>(form, "listViewAXConfig"), 0);

            // The service is stopped here, so the start is refused with one message.
            List<string> messages = Ui.Answer(() => Ui.Click(form, "startConfigToolStripMenuItem"));
            Assert.Equal(new[] { "The AOS service of configuration demo is not running." }, messages);

            Services("localhost", Aos01Running);
            string clientLog = Path.Combine(config.parmBinDir, "ax32-standin.log");
            Ui.Click(form, "startConfigToolStripMenuItem");
            Assert.True(Ui.Pump(() => File.Exists(clientLog) && File.ReadAllLines(clientLog).Length == 1));
            Ui.Select(Ui.Find<ListView>(form, "listViewAXConfig"), 1);
            Assert.Empty(Ui.Answer(() => Ui.Click(form, "startConfigToolStripMenuItem")));
            // Both starts must log the same line, the bin folder followed by the arguments, so
            // %AX_BIN% was expanded.
            string started = config.parmBinDir + " -log=" + config.parmLog + " -AOS2=01-AOS@localhost:2712 -company=dat";
            Assert.True(Ui.Pump(() => File.ReadAllLines(clientLog).Length == 2));
            Assert.Equal(new[] { started, started }, File.ReadAllLines(clientLog));
        }

        [Fact]
        public void EditSavesTheChangedConfiguration()
        {
            MainForm form = OpenWith(Config());
            Ui.Select(Ui.Find<ListView>(form, "listViewAXConfig"), 0);

            // The dialog is closed, not confirmed, and the change is still saved because the edit
            // handler saves after any close. The semicolon in the message checks that the saved
            // record keeps it.
            Ui.Answer(() => Ui.Click(form, "editConfigToolStripMenuItem"), dialog =>
            {
                Ui.Find<TextBox>(dialog, "tbName").Text = "renamed";
                Ui.Find<TextBox>(dialog, "tbCompany").Text = "ceu";
                Ui.Find<TextBox>(dialog, "tbStartupmsg").Text = "Hello; welcome";
                dialog.Close();
            });

            Assert.Equal(new[] { "renamed" }, ListedNames(form));
            AXConfigData saved = HandleAxConfigs.loadFromFile().Single();
            Assert.Equal(new[] { "ceu", "Hello; welcome" }, new[] { saved.parmCompany, saved.parmStartupmsg });
        }

        [Fact]
        public void ImportFromRegistryAppendsItsConfigurationsOrSaysThereAreNone()
        {
            MainForm form = OpenWith(Config("from file"));

            // With nothing in the registry, a message is shown and the list stays as loaded from
            // file.
            List<string> messages = Ui.Answer(() => Ui.Click(form, "importRegistryToolStripMenuItem"), dialog => dialog.Close());
            Assert.StartsWith("No AX configurations found", messages.Single());
            Assert.Equal(new[] { "from file" }, ListedNames(form));

            RegistryConfig("6.0", "from registry").SetValue("company", "reg");
            Ui.Click(form, "importRegistryToolStripMenuItem");

            Assert.Equal(new[] { "from file", "from registry" }, ListedNames(form));
            // The import also saved the merged list.
            Assert.Equal(new[] { "from file", "from registry" }, SavedNames());
        }

        [Fact]
        public void ImportFromFileAddsTheChosenFileAndCancelChangesNothing()
        {
            // The relative path lands in Folder, where the dialog later chooses the file.
            File.WriteAllLines("demo.axc", new[] { "Configuration: From axc", "company,Text,axc" });
            MainForm form = OpenWith(Config("from csv"));

            // Choosing null cancels the file dialog, and nothing is saved.
            Ui.Answer(() => Ui.Click(form, "importFileToolStripMenuItem"), dialog => Ui.ChooseFile(dialog, null));
            Assert.Equal(new[] { "from csv" }, SavedNames());

            Ui.Answer(() => Ui.Click(form, "importFileToolStripMenuItem"), dialog => Ui.ChooseFile(dialog, Path.Combine(Folder, "demo.axc")));

            Assert.Equal(new[] { "from csv", "From axc" }, ListedNames(form));
            Assert.Equal("axc", HandleAxConfigs.loadFromFile().Last().parmCompany);
        }

        [Fact]
        public void ConfigurationFileGivesNameVersionAndValuesUpToABlankLine()
        {
            // Leading spaces before "Configuration:" are ignored. Reading stops at the blank line,
            // so language stays empty. exposeserverprinters 1 gives parmUseserverprinters true,
            // and the expected version is AX50.
            File.WriteAllLines("old.axc", new[] { "  Configuration: Old one", "traceeventsenabled,Text,0", "company,Text,abc", "exposeserverprinters,Int,1", "", "language,Text,de" });
            MainForm form = OpenWith();

            Ui.Answer(() => Ui.Click(form, "importFileToolStripMenuItem"), dialog => Ui.ChooseFile(dialog, Path.Combine(Folder, "old.axc")));

            AXConfigData config = HandleAxConfigs.loadFromFile().Single();
            Assert.Equal(new object[] { "Old one", AXConfigData.AXVersions.AX50, "abc", true, "" },
                new object[] { config.name, config.axVersion, config.parmCompany, config.parmUseserverprinters, config.parmLanguage });
        }

        [Fact]
        public void RegistryImportPrefersVersion5ReadsIntFlagsAndAppendsEachTime()
        {
            Microsoft.Win32.RegistryKey key = RegistryConfig("5.0", "old");
            key.SetValue("exposeserverprinters", 1, Microsoft.Win32.RegistryValueKind.DWord);
            key.SetValue("globalbreakpoints", 0, Microsoft.Win32.RegistryValueKind.DWord);
            RegistryConfig("6.0", "new");

            // Both 5.0 and 6.0 keys exist and only the 5.0 one is read. Each import returns the
            // saved list plus a new copy, so the second call holds "old" twice. The DWord values 1
            // and 0 become true and false.
            HandleAxConfigs.importFromRegistry();
            List<AXConfigData> configs = HandleAxConfigs.importFromRegistry();

            Assert.Equal(new[] { "old", "old" }, configs.Select(x => x.name));
            Assert.Equal(AXConfigData.AXVersions.AX50, configs[0].axVersion);
            Assert.True(configs[0].parmUseserverprinters);
            Assert.False(configs[0].parmGlobalbreakpoints);
        }

        [Fact]
        public void ParameterStringSplitsTheAosEntriesKeepsSpacesInOneArgumentAndLeavesOutEmptyValues()
        {
            AXConfigData config = new AXConfigData { parmLog = @"C:\AX logs", parmAOS2 = "a@h1:2712;b@h2", parmStartupmsg = "hello you", parmAol = "", parmNoauto = true };

            // The log path with a space is quoted, and each AOS entry split at ";" becomes its own
            // -AOS2. The space in startupmsg becomes U+00A0 so it stays one argument. The empty
            // parmAol is left out and true parmNoauto becomes a bare -noauto.
            Assert.Equal(@" -log=""C:\AX logs"" -AOS2=a@h1:2712 -AOS2=b@h2 -startupmsg=hello" + "\u00A0" + "you -noauto", config.getParmString());
        }

        [Fact]
        public void CsvRecordKeepsSeveralAosEntriesAndReadsTheOldSeparator()
        {
            AXConfigData config = new AXConfigData { name = "n", parmAOS2 = "a@h1:2712;b@h2", parmUseserverprinters = true };

            string csv = config.toCsvString();
            // Inside the record the AOS entries are joined with ¤, and reading the record back
            // reproduces it.
            Assert.Contains("a@h1:2712¤b@h2", csv);
            Assert.Equal(csv, new AXConfigData(csv).toCsvString());

            // A record with "|" as field separator still reads, and its AOS entries come back
            // joined with ";".
            AXConfigData old = new AXConfigData(csv.Replace(';', '|'));
            Assert.Equal(new object[] { "n", "a@h1:2712;b@h2", true }, new object[] { old.name, old.parmAOS2, old.parmUseserverprinters });
        }

        [Fact]
        public void ServiceCheckReadsTheFirstAosEntry()
        {
            // Only the first AOS entry counts. An entry naming the stopped 02-AOS gives false, and
            // so does an unknown host. An entry with nothing before "@", or with no "@", still
            // finds the running service on localhost.
            Services("localhost", Aos01Running, "AOS60$02;Dynamics Object Server 6.0$02-AOS;Stopped;Manual");

            Assert.True(clsServices.isServiceRunning(new AXConfigData { parmAOS2 = "01-AOS@localhost:2712;02-AOS@localhost" }));
            Assert.False(clsServices.isServiceRunning(new AXConfigData { parmAOS2 = "02-AOS@localhost:2712" }));
            Assert.False(clsServices.isServiceRunning(new AXConfigData { parmAOS2 = "01-AOS@unknownhost" }));
            Assert.True(clsServices.isServiceRunning(new AXConfigData { parmAOS2 = "@localhost:2712" }));
            Assert.True(clsServices.isServiceRunning(new AXConfigData { parmAOS2 = "localhost" }));
        }

        [Fact]
        public void StartRefusesAMissingBinFolderLogFolderOrClient()
        {
            AXConfigData config = Config();
            string bin = config.parmBinDir, log = config.parmLog;

            // One Answer collects all three refusals in order: missing bin folder, missing log
            // folder, then missing client.
            List<string> messages = Ui.Answer(() =>
            {
                config.parmBinDir = Path.Combine(Folder, "nobin");
                AXStartup.StartAX(config);
                config.parmBinDir = bin;
                config.parmLog = Path.Combine(Folder, "nolog");
                AXStartup.StartAX(config);
                config.parmLog = log;
                AXStartup.StartAX(config);
            });

            Assert.Equal(new[] { $"BinDir {Folder}/nobin not found.", $"LogDir {Folder}/nolog not found.", $"Ax32.exe not found in folder {bin}" }, messages);
        }
    }
}
