/*
 * Tests the main window and its supporting library against the test's working folder: loading
 * configurations from AXConfig.csv or from the registry, restoring the window layout on the next
 * start, screen-edge checks and log filtering. Each test first prepares files, registry values or
 * settings through the ProgramTest base. It then either opens the form and reads its controls or
 * calls the library directly and checks the files it writes.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AxDynManager.Library;
using Xunit;

namespace AxDynManager.Tests
{
    public class MainWindowTests : ProgramTest
    {
        /// <summary>
        /// Returns the item texts in display order, so the assertions check order as well as
        /// membership.
        /// </summary>
        static string[] Names(ListView listView) => listView.Items.Cast<ListViewItem>().Select(x => x.Text).ToArray();

        [Fact]
        public void StartOpensTheWindowWithTheConfigurationsOfTheWorkingFolder()
        {
            // Saves two configurations before the form opens, so the list must show them back in
            // the saved order.
            HandleAxConfigs.saveToFile(new[] { "alpha", "beta" }.Select(x => new AXConfigData { name = x }).ToList());

            MainForm form = OpenMainForm();

            Assert.True(form.Visible);
            Assert.Equal(new[] { "alpha", "beta" }, Names(Ui.Find<ListView>(form, "listViewAXConfig")));
        }

        [Fact]
        public void ConfigurationFileIsReadFirstEvenWhenEmptyAndUpToABlankLine()
        {
            // The registry holds a configuration, but the empty file must still win: an existing
            // file, even an empty one, yields no configurations and no registry import.
            RegistryConfig("6.0", "from registry").SetValue("bindir", @"C:\\AX\\Bin");
            File.WriteAllText("AXConfig.csv", "");
            Assert.Empty(HandleAxConfigs.get());

            // The blank second line ends reading, so "b" after it is never returned.
            File.WriteAllLines("AXConfig.csv", new[] { new AXConfigData { name = "a" }.toCsvString(), "", new AXConfigData { name = "b" }.toCsvString() });
            Assert.Equal(new[] { "a" }, HandleAxConfigs.get().Select(x => x.name));
        }

        [Fact]
        public void WithoutConfigurationFileTheRegistryIsImportedAndSaved()
        {
            // The verbatim value holds doubled backslashes, and the imported bindir is expected to
            // hold single ones.
            RegistryConfig("6.0", "from registry").SetValue("bindir", @"C:\\AX\\Bin");

            AXConfigData config = HandleAxConfigs.get().Single();

            Assert.Equal("from registry", config.name);
            Assert.Equal(@"C:\AX\Bin", config.parmBinDir);
            // Importing must also write the file, holding exactly the one imported configuration
            // as its CSV line.
            Assert.Equal(config.toCsvString(), File.ReadAllText("AXConfig.csv").Trim());
        }

        [Fact]
        public void LayoutIsRestoredOnTheNextStart()
        {
            File.WriteAllText("AXConfig.csv", "");
            MainForm form = OpenMainForm();
            form.Location = new Point(40, 50);
            form.Size = new Size(700, 400);
            Ui.Find<SplitContainer>(form, "splitContainer").SplitterDistance = 180;
            Ui.Find<ListView>(form, "listViewServices").Columns[3].Width = 222;
            // Closing the form stores the layout, and the second OpenMainForm must restore all
            // four values.
            form.Close();

            form = OpenMainForm();

            Assert.Equal(new Point(40, 50), form.Location);
            Assert.Equal(new Size(700, 400), form.Size);
            Assert.Equal(180, Ui.Find<SplitContainer>(form, "splitContainer").SplitterDistance);
            Assert.Equal(222, Ui.Find<ListView>(form, "listViewServices").Columns[3].Width);
        }

        [Fact]
        public void LocationOnTheRightOrBottomEdgeOfTheScreenIsOffScreen()
        {
            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            // The working area's Right and Bottom are exclusive: the pixel at (Right - 1, Bottom -
            // 1) counts as on screen, while x equal to Right or y equal to Bottom does not.
            Assert.True(ScreenLibrary.CheckIfFormLocationIsOnScreen(new Point(area.Right - 1, area.Bottom - 1)));
            Assert.False(ScreenLibrary.CheckIfFormLocationIsOnScreen(new Point(area.Right, area.Top)));
            Assert.False(ScreenLibrary.CheckIfFormLocationIsOnScreen(new Point(area.Left, area.Bottom)));
        }

        [Fact]
        public void LogIsWrittenToTheWorkingFolderAndQuickTimingsAreLeftOut()
        {
            UtilLogging.LogMessageToFile("plain line");
            // Timings under 50 ms are dropped, so 49 ms is left out while 50 ms is written with "
            // executed in 50 ms" appended.
            UtilLogging.LogMessageToFile("quick step", "", true, 49);
            UtilLogging.LogMessageToFile("slow step", "", false, 50);

            Assert.Equal(new[] { "plain line", "slow step executed in 50 ms" }, File.ReadAllLines(Path.Combine(Folder, "logfile.log")));
        }
    }
}
