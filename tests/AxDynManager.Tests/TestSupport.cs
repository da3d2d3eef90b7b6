using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AxDynManager.Model;
using Xunit;

// The program works in the process's working folder, so the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AxDynManager.Tests
{
    /// <summary>
    /// Each test runs in a new working folder with its own stand-in service files, fresh settings
    /// and no client configurations in the registry.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        protected readonly string Folder = Path.Combine(Path.GetTempPath(), "axdyn-" + Guid.NewGuid().ToString("N"));
        readonly string startFolder = Environment.CurrentDirectory;

        protected ProgramTest()
        {
            Directory.CreateDirectory(Folder);
            Environment.CurrentDirectory = Folder;
            Environment.SetEnvironmentVariable("SERVICE_STANDIN_DIR", Folder);
            foreach (string file in Directory.GetFiles(Application.LocalUserAppDataPath)) File.Delete(file);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\Microsoft\Dynamics", false);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Settings(s => s.lastVersion = typeof(MainForm).Assembly.GetName().Version.ToString());
        }

        public virtual void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Environment.CurrentDirectory = startFolder;
            Directory.Delete(Folder, true);
        }

        protected static void Settings(Action<SettingsData> change)
        {
            SettingsDataManager settingsDataManager = new SettingsDataManager();
            settingsDataManager.LoadConfig();
            change(settingsDataManager.Config);
            settingsDataManager.SaveConfig();
        }

        /// <summary>Lines "name;display name;status;start mode" for the stand-in's computer.</summary>
        protected void Services(string computer, params string[] lines)
        {
            File.WriteAllLines(Path.Combine(Folder, computer + ".txt"), lines);
        }

        protected string ServiceLine(string computer, string service)
        {
            return File.ReadAllLines(Path.Combine(Folder, computer + ".txt")).Single(x => x.StartsWith(service + ";"));
        }

        protected static Microsoft.Win32.RegistryKey RegistryConfig(string version, string name)
        {
            return Microsoft.Win32.Registry.CurrentUser.CreateSubKey($@"SOFTWARE\Microsoft\Dynamics\{version}\Configuration\{name}");
        }

        /// <summary>Opens the main window as Program.Main does and waits until its load has run.</summary>
        protected static MainForm OpenMainForm(Func<MainForm, bool> ready = null)
        {
            MainForm form = new MainForm();
            form.Show();
            Assert.True(Ui.Pump(() => ready == null || ready(form)), "the main window did not get ready");
            return form;
        }
    }

    internal static class Ui
    {
        /// <summary>Runs the message loop until the condition holds or 20 seconds pass.</summary>
        public static bool Pump(Func<bool> until)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 20000)
            {
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(20);
            }
            return false;
        }

        /// <summary>Waits for a task whose continuations run on this thread's message loop.</summary>
        public static void Await(System.Threading.Tasks.Task task)
        {
            Assert.True(Pump(() => task.IsCompleted), "the task did not complete");
            task.Wait();
        }

        /// <summary>
        /// Runs the action while each modal window it opens is answered: with No, unless an answer
        /// is given. Returns the text of each window, a message box's message or else its title.
        /// </summary>
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            List<string> texts = new List<string>();
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && answered.Add(f)).ToList())
                {
                    texts.Add(form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(form) as string ?? form.Text);
                    if (answer != null) answer(form); else form.DialogResult = DialogResult.No;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            return texts;
        }

        /// <summary>Answers an open-file dialog with the given file, or cancels it for null.</summary>
        public static void ChooseFile(Form dialog, string file)
        {
            List<Control> controls = dialog.Controls.Cast<Control>().ToList();
            if (file == null) { controls.OfType<Button>().Single(b => b.Text == "Cancel").PerformClick(); return; }
            Button open = controls.OfType<Button>().Single(b => b.Text == "Open");
            controls.OfType<ComboBox>().Single(c => c.Top == open.Top).Text = file;
            open.PerformClick();
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Click(Form form, string menuItemName)
        {
            Find<MenuStrip>(form, "menuStrip").Items.OfType<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.OfType<ToolStripMenuItem>()).Single(x => x.Name == menuItemName).PerformClick();
        }

        public static void Select(ListView listView, int index)
        {
            listView.SelectedItems.Clear();
            listView.Items[index].Selected = true;
        }
    }
}
