/*
 * Keeps the application's general settings and per-control layout in small XML files and restores
 * them. SettingsData holds the general options. The four layout classes hold a form's position and
 * size, a split container's size and splitter distance, and column widths for a grid or a list.
 * SettingsDataManager serializes each of these with XmlSerializer to a file named after the
 * executable or after the control's Name, in the folder chosen by its location setting. Load
 * methods apply saved values only when they pass a check and leave the control untouched when no
 * file exists; save methods overwrite the file and delete methods remove it.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;
using System.Drawing;

using AxDynManager.Library;

namespace AxDynManager.Model
{
    /*  ################### KLASSE SettingsData, generell innstillinger #############################  */
    [Serializable()]
    public class SettingsData
    {
        
        /// <summary>
        /// Stays 5 unless a loaded file supplies another value, because XmlSerializer runs this
        /// constructor first and then overwrites only the elements present in the file.
        /// </summary>
        public int refreshInterval { get; set; }
        /// <summary>
        /// Computer names joined by the semicolon delimiter of SettingsTool; null or empty means no
        /// computers.
        /// </summary>
        public string computerList { get; set; }
        public string lastVersion { get; set; }
        
        public bool useAutoUpdate { get; set; }
        
        public bool useServiceStartMode { get; set; }

        public bool showDebugInfoForm { get; set; }


        public SettingsData()
        {
            refreshInterval = 5;
        }

        /// <summary>
        /// Accepts every instance; no field is checked.
        /// </summary>
        public bool validate()
        {
            return true;
        }
    }

    /*  ################### KLASSE SettingsData, form koblet til denne klasse #############################  */
    [Serializable]
    public class SettingsDataForm
    {
        /// <summary>
        /// Screen coordinates of the form's top-left corner; LoadConfigForm applies this and the
        /// size only when the point lies on a screen.
        /// </summary>
        public Point Form_Location { get; set; }
        public Size Form_Size { get; set; }
        public SettingsDataForm()
        {
        }
    }

    /*  ################### KLASSE SettingsData, SplitContainer koblet til denne klasse #############################  */
    [Serializable]
    public class SettingsDataSplitContainer
    {
        public Size Size { get; set; }
        /// <summary>
        /// Splitter distance in pixels, applied before Size when restored.
        /// </summary>
        public int Distance { get; set; }
        public SettingsDataSplitContainer()
        {
        }
    }

    /*  ################### KLASSE SettingsData, DataGridView koblet til denne klasse #############################  */
    [Serializable]
    public class SettingsDataDataGridView
    {
        /// <summary>
        /// Column widths by display position: slot i holds the width of the column shown at index
        /// i, and 0 means nothing saved. There are ten slots, so later columns are neither saved
        /// nor restored.
        /// </summary>
        public int[] dataGridViewColumns = new int[10];
        public SettingsDataDataGridView()
        {
        }
    }
    /*  ################### KLASSE SettingsData, ListView koblet til denne klasse #############################  */
    [Serializable]
    public class SettingsDataListView
    {
        /// <summary>
        /// Same layout as the grid widths: one slot per display position, 0 for unsaved, ten slots.
        /// </summary>
        public int[] listViewColumns = new int[10];
        public SettingsDataListView()
        {
        }
    }

    public class SettingsDataManager
    {
        /// <summary>
        /// Selects the folder GetFileName uses; with AppDataLocal the files go to the per-user
        /// local application data folder.
        /// </summary>
        private enumSettingsLocation constSettingsLocation = enumSettingsLocation.AppDataLocal;
        /// <summary>
        /// Holds the path of the last file used; every method recomputes it before using it, so its
        /// earlier value never matters.
        /// </summary>
        private string configFileName = "";

        /// <summary>
        /// Starts as defaults so Config is usable when no file exists; LoadConfig replaces the
        /// whole object with the deserialized one.
        /// </summary>
        private SettingsData settingsData = new SettingsData();
        public SettingsData Config
        {
            get { return settingsData; }
            set { settingsData = value; }
        }

        public void LoadConfig()
        {
            // Load mode lets GetFileName fall back to the previous revision's folder when the
            // current one has no file yet.
            configFileName = GetFileName("", true);

            if (File.Exists(configFileName))
            {
                using StreamReader stream = File.OpenText(configFileName);
                Type type = settingsData.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                Object obj = serializer.Deserialize(stream);

                // The old object is discarded, so settings changed in memory before LoadConfig are
                // lost.
                settingsData = (SettingsData)obj;

                stream.Close();
            }
        }

        public void SaveConfig()
        {
            // Saving targets the current version's folder, even if the values were loaded from the
            // previous revision's file; File.CreateText replaces any existing file.
            configFileName = GetFileName();
            StreamWriter stream = File.CreateText(configFileName);
            Type type = settingsData.GetType();
            if (type.IsSerializable)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, settingsData);
                stream.Close();
            }
        }


        /// <summary>
        /// Removes only the general settings file in the current version's folder; per-control
        /// files stay.
        /// </summary>
        public void DeleteConfig()
        {
            configFileName = GetFileName();
            if (File.Exists(configFileName))
            {
                File.Delete(configFileName);
            }
        }

        public void LoadConfigForm(Form _form)
        {
            SettingsDataForm formData = new SettingsDataForm();
            // The file is keyed by the form's Name, so two forms that share a Name share one file.
            configFileName = GetFileName(_form.Name, true);

            if (File.Exists(configFileName))
            {
                using StreamReader stream = File.OpenText(configFileName);
                Type type = formData.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                Object obj = serializer.Deserialize(stream);

                formData = (SettingsDataForm)obj;
                stream.Close();

                // Only the saved top-left point is tested; if it lies on no screen's working area,
                // the form keeps its current location and size.
                if (Library.ScreenLibrary.CheckIfFormLocationIsOnScreen(formData.Form_Location))
                {
                    _form.Location = formData.Form_Location;
                    _form.Size = formData.Form_Size;
                }
            }

        }

        public void SaveConfigForm(Form _form)
        {

            // A form whose corner is off every screen is not saved, which leaves the previous file
            // in place so the next load does not restore an off-screen position.
            if (!Library.ScreenLibrary.CheckIfFormLocationIsOnScreen(_form.Location))
                return;

            configFileName = GetFileName(_form.Name);
            SettingsDataForm formData = new SettingsDataForm();
            formData.Form_Location = _form.Location;
            formData.Form_Size = _form.Size;

            StreamWriter stream = File.CreateText(configFileName);
            Type type = formData.GetType();
            if (type.IsSerializable)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, formData);
                stream.Close();
            }
        }

        public void DeleteConfigForm(Form _form)
        {
            configFileName = GetFileName(_form.Name);
            if (File.Exists(configFileName))
            {
                File.Delete(configFileName);
            }
        }

        /*  #### LoadConfigDataSplitContainer ####    */
        public void LoadConfigDataSplitContainer(SplitContainer _splitContainer)
        {
            SettingsDataSplitContainer splitContainerData = new SettingsDataSplitContainer();
            configFileName = GetFileName(_splitContainer.Name, true);

            if (File.Exists(configFileName))
            {
                using StreamReader stream = File.OpenText(configFileName);
                Type type = splitContainerData.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                Object obj = serializer.Deserialize(stream);

                splitContainerData = (SettingsDataSplitContainer)obj;
                stream.Close();

                // A file without a Size element deserializes to 0 by 0, which this check rejects;
                // the control then keeps its current layout.
                if( splitContainerData.Size.Width != 0 &&
                    splitContainerData.Size.Height != 0)
                {
                    // The distance is applied against the control's current size, before that size
                    // is changed to the saved one.
                    _splitContainer.SplitterDistance = splitContainerData.Distance;
                    _splitContainer.Size = splitContainerData.Size;
                }
            }
        }
        /*  #### SaveConfigDataSplitContainer ####    */
        public void SaveConfigDataSplitContainer(SplitContainer _splitContainer)
        {
            configFileName = GetFileName(_splitContainer.Name);
            SettingsDataSplitContainer splitContainerData = new SettingsDataSplitContainer();
            splitContainerData.Distance = _splitContainer.SplitterDistance;
            splitContainerData.Size = _splitContainer.Size;

            StreamWriter stream = File.CreateText(configFileName);
            Type type = splitContainerData.GetType();
            if (type.IsSerializable)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, splitContainerData);
                stream.Close();
            }
        }
        /*  #### DeleteConfigDataSplitContainer ####    */
        public void DeleteConfigDataSplitContainer(SplitContainer _splitContainer)
        {
            configFileName = GetFileName(_splitContainer.Name);
            if (File.Exists(configFileName))
            {
                File.Delete(configFileName);
            }
        }

        /*  #### LoadConfigDataGridView ####    */
        public void LoadConfigDataGridView(DataGridView _dataGridView)
        {
            SettingsDataDataGridView dataGridViewDta = new SettingsDataDataGridView();
            configFileName = GetFileName(_dataGridView.Name, true);

            if (File.Exists(configFileName))
            {
                using StreamReader stream = File.OpenText(configFileName);
                Type type = dataGridViewDta.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                Object obj = serializer.Deserialize(stream);

                dataGridViewDta = (SettingsDataDataGridView)obj;
                stream.Close();

                foreach (DataGridViewColumn column in _dataGridView.Columns)
                {
                    // Matching is by display position, not by column identity: a column shown at
                    // index 3 gets slot 3's width, say 120, even if the columns were reordered
                    // since saving. Indexes past the array and zero slots leave the width as it
                    // is.
                    if (dataGridViewDta.dataGridViewColumns.Length > column.DisplayIndex)
                    {
                        if (dataGridViewDta.dataGridViewColumns[column.DisplayIndex] != 0)
                        {
                            column.Width = dataGridViewDta.dataGridViewColumns[column.DisplayIndex];
                        }
                    }

                }

            }
        }
        /*  #### SaveConfigDataGridView ####    */
        public void SaveConfigDataGridView(DataGridView _dataGridView)
        {
            configFileName = GetFileName(_dataGridView.Name);
            SettingsDataDataGridView dataGridViewDta = new SettingsDataDataGridView();

            // Each column writes into the slot of its DisplayIndex; columns past the ten slots are
            // not saved.
            foreach (DataGridViewColumn column in _dataGridView.Columns)
            {
                if (column.DisplayIndex < dataGridViewDta.dataGridViewColumns.Length)
                    dataGridViewDta.dataGridViewColumns[column.DisplayIndex] = column.Width;
            }


            // Slots for display positions with no column stay 0, which loading reads as no saved
            // width.
            StreamWriter stream = File.CreateText(configFileName);
            Type type = dataGridViewDta.GetType();
            if (type.IsSerializable)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, dataGridViewDta);
                stream.Close();
            }

        }
        /*  #### DeleteConfigDataGridView ####    */
        public void DeleteConfigDataGridView(DataGridView _dataGridView)
        {
            configFileName = GetFileName(_dataGridView.Name);
            if (File.Exists(configFileName))
            {
                File.Delete(configFileName);
            }
        }


        /*  #### LoadConfigListView ####    */
        public void LoadConfigListView(ListView _listView)
        {
            SettingsDataListView listViewData = new SettingsDataListView();
            configFileName = GetFileName(_listView.Name, true);

            if (File.Exists(configFileName))
            {
                using StreamReader stream = File.OpenText(configFileName);
                Type type = listViewData.GetType();
                XmlSerializer serializer = new XmlSerializer(type);
                Object obj = serializer.Deserialize(stream);

                listViewData = (SettingsDataListView)obj;
                stream.Close();

                foreach (ColumnHeader column in _listView.Columns)
                {
                    // Same rule as the grid: each column takes the slot of its DisplayIndex,
                    // skipped when that index is out of range or the slot is 0.
                    if (listViewData.listViewColumns.Length > column.DisplayIndex)
                    {
                        if (listViewData.listViewColumns[column.DisplayIndex] != 0)
                        {
                            column.Width = listViewData.listViewColumns[column.DisplayIndex];
                        }
                    }

                }

            }
        }

        /*  #### SaveConfigListView ####    */
        public void SaveConfigListView(ListView _listView)
        {
            configFileName = GetFileName(_listView.Name);
            SettingsDataListView listViewData = new SettingsDataListView();

            foreach (ColumnHeader column in _listView.Columns)
            {
                // Columns beyond the ten slots are dropped, and unused slots are written as 0.
                if (column.DisplayIndex < listViewData.listViewColumns.Length)
                    listViewData.listViewColumns[column.DisplayIndex] = column.Width;
            }


            StreamWriter stream = File.CreateText(configFileName);
            Type type = listViewData.GetType();
            if (type.IsSerializable)
            {
                XmlSerializer serializer = new XmlSerializer(type);
                serializer.Serialize(stream, listViewData);
                stream.Close();
            }
        }
        /*  #### DeleteConfigListView ####    */
        public void DeleteConfigListView(ListView _listView)
        {
            configFileName = GetFileName(_listView.Name);
            if (File.Exists(configFileName))
            {
                File.Delete(configFileName);
            }
        }


        /// <summary>
        /// Each static getter builds a throwaway manager and reads the settings file again, so it
        /// sees the latest saved value at the cost of one file read per call; with no file it
        /// returns the default false.
        /// </summary>
        public static bool GetUseAutoUpdate()
        {
            SettingsDataManager dm = new SettingsDataManager();
            dm.LoadConfig();
            return dm.Config.useAutoUpdate;
        }

        public static bool GetUseServiceStartMode()
        {
            SettingsDataManager dm = new SettingsDataManager();
            dm.LoadConfig();
            return dm.Config.useServiceStartMode;
        }
        public static bool GetShowDebugInfoForm()
        {
            SettingsDataManager dm = new SettingsDataManager();
            dm.LoadConfig();
            return dm.Config.showDebugInfoForm;
        }




        /// <summary>
        /// Builds the full path. With no element name the file is the executable's name without
        /// extension plus .xml; otherwise it is the element name plus .xml. The folder is picked by
        /// constSettingsLocation.
        /// </summary>
        private string GetFileName(string _ElementName="", bool _load=false)
        {
            string fullPath = "";
            string file = "";

            if(_ElementName=="")
                file = String.Format("{0}.xml", Path.GetFileNameWithoutExtension(Application.ExecutablePath));
            else
                file = String.Format("{0}.xml", _ElementName);

            switch (constSettingsLocation)
            {
                case enumSettingsLocation.ExeFilePath:
                    fullPath = Path.GetDirectoryName(Application.ExecutablePath);
                    break;
                case enumSettingsLocation.AppDataLocal:
                    fullPath = Application.LocalUserAppDataPath;
                    break;
                case enumSettingsLocation.AppDataRoaming:
                    fullPath = Application.UserAppDataPath;
                    break;
            }

            if (_load)
            {
                if (!File.Exists(Path.Combine(fullPath, file)))
                {
                    var version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;

                    string curPath = version.ToString();
                    string oldPath = String.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision - 1);
                    fullPath = fullPath.Replace(curPath, oldPath);
                }
            }

            // The fallback path is returned even if no file exists there, so callers still check
            // File.Exists.
            return Path.Combine(fullPath, file);
        }

    }

}
