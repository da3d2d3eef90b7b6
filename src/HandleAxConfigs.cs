/*
 * Keeps the list of client configurations in AXConfig.csv in the current working directory, one
 * line per configuration in the AXConfigData format. The list is filled from the current user's
 * registry or from a chosen .axc file. get reads the file and imports from the registry only when
 * the file does not exist. Both import paths start from the file's current list, append what they
 * read and rewrite the whole file, so importing the same configuration twice stores it twice.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Windows.Forms;

namespace AxDynManager
{
    /// <summary>
    /// Handle AX Configurations
    /// </summary>
    public static class HandleAxConfigs
    {
        private const string regKeyBaseAX50 = @"SOFTWARE\Microsoft\Dynamics\5.0\Configuration";
        private const string regKeyBaseAX60 = @"SOFTWARE\Microsoft\Dynamics\6.0\Configuration";
        private const string regValueOriginal = "Original (installed configuration)";
        /// <summary>
        /// Separator inside a line of a .axc file, split on by getParmValue; it has nothing to do
        /// with the ';' used in AXConfig.csv.
        /// </summary>
        private const string fieldSeperator = ",";

        /// <summary>
        /// An existing but empty file gives an empty list and no registry import; a failed registry
        /// import returns null.
        /// </summary>
        public static List<AXConfigData> get()
        {
            var axConfigDataList = loadFromFile();
            if (axConfigDataList == null) axConfigDataList = importFromRegistry();


            return axConfigDataList;
        }

        /// <summary>
        /// Load configurations from file
        /// </summary>
        /// <returns></returns>
        public static List<AXConfigData> loadFromFile()
        {
            List<AXConfigData> axConfigDataList = new List<AXConfigData>();

            string fileName = @"AXConfig.csv";

            // Null means there is no file, which get uses to tell a first run from a file with no
            // configurations.
            if (!File.Exists(fileName)) return null;

            using (StreamReader sr = new StreamReader(fileName))
            {
                string line = sr.ReadLine();
                // Reading stops at the first empty line, so lines after a blank one are ignored. A
                // line that fails to parse throws out of the whole load.
                while (line != null && line != "")
                {
                    axConfigDataList.Add(new AXConfigData(line));
                    line = sr.ReadLine();
                }
            }
            return axConfigDataList;
        }

        /// <summary>
        /// Save configurations to file
        /// </summary>
        public static void saveToFile(List<AXConfigData> _axConfigDataList)
        {
            if (_axConfigDataList == null) return;

            string fileName = @"AXConfig.csv";
            // The file is rebuilt completely from the list; an empty list leaves an empty file.
            if (File.Exists(fileName)) File.Delete(fileName);

            using (StreamWriter sw = new StreamWriter(fileName))
            {
                foreach (AXConfigData configData in _axConfigDataList)
                {
                    sw.WriteLine(configData.toCsvString());
                }
            }
        }

        public static List<AXConfigData> importFromRegistry()
        {
            return getAXConfigListReg();
        }

        /// <summary>
        /// Loads the saved list first, so registry entries are appended after it. When neither
        /// registry base exists it shows a message and returns null without saving.
        /// </summary>
        private static List<AXConfigData> getAXConfigListReg()
        {
            String regKeyBase = findRegKeyBase();

            List<AXConfigData> axConfigDataList = loadFromFile();
            if (axConfigDataList == null) axConfigDataList = new List<AXConfigData>();

            if (regKeyBase == "")
            {
                MessageBox.Show("No AX configurations found\nThis version of AxDynManager requires existing ax configurations.");
                return null;

            }

            using RegistryKey key = Registry.CurrentUser.OpenSubKey(regKeyBase, true);
            // Each subkey under the base is one named configuration; the whole list, old and new,
            // is saved after all of them are read.
            var names = key.GetSubKeyNames();

            foreach (String name in names)
            {
                AXConfigData axConfigData = getAXConfigReg(name, regKeyBase + @"\" + name);
                axConfigDataList.Add(axConfigData);
            }

            saveToFile(axConfigDataList);

            return axConfigDataList;
        }

        /// <summary>
        /// Checks 5.0 first, so when both versions are present only 5.0 configurations are
        /// imported; an empty string means neither key exists.
        /// </summary>
        private static String findRegKeyBase()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKeyBaseAX50))
                if (key != null) return regKeyBaseAX50;

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(regKeyBaseAX60))
                if (key != null) return regKeyBaseAX60;

            return "";
        }

        /// <summary>
        /// Copies the known values of one configuration subkey into a new object. Missing values
        /// come out null or false, and model, development and noauto are never set here.
        /// </summary>
        private static AXConfigData getAXConfigReg(string _name, string _regKey)
        {
            AXConfigData axConfigData = new AXConfigData();
            using RegistryKey key = Registry.CurrentUser.OpenSubKey(_regKey, true);

            axConfigData.name = _name;

            // The version comes from the base key the path starts with, not from the
            // configuration's name.
            if (_regKey.StartsWith(regKeyBaseAX50))
            {
                axConfigData.axVersion = AXConfigData.AXVersions.AX50;
            }
            else if (_regKey.StartsWith(regKeyBaseAX60))
            {
                axConfigData.axVersion = AXConfigData.AXVersions.AX60;
            }
            else
            {
                throw new InvalidOperationException("Error setting AXVersion from regkey!");
            }

            axConfigData.parmBinDir = regValue2String(key.GetValue("bindir"));
            axConfigData.parmLog = regValue2String(key.GetValue("logdir"));
            axConfigData.parmAOS2 = regValue2String(key.GetValue("aos2"));
            axConfigData.parmAosencryption = regValue2String(key.GetValue("aosencryption"));
            axConfigData.parmUseserverprinters = regValue2Bool(key.GetValue("exposeserverprinters"));
            axConfigData.parmAol = regValue2String(key.GetValue("aol"));
            axConfigData.parmAolCode = regValue2String(key.GetValue("aolcode"));
            axConfigData.parmGlobalbreakpoints = regValue2Bool(key.GetValue("globalbreakpoints"));
            axConfigData.parmXppdebug = regValue2String(key.GetValue("xppdebug"));
            axConfigData.parmCompany = regValue2String(key.GetValue("company"));
            axConfigData.parmStartupmsg = regValue2String(key.GetValue("startupmsg"));
            axConfigData.parmLanguage = regValue2String(key.GetValue("language"));
            validateConfigList(axConfigData);

            return axConfigData;
        }

        /// <summary>
        /// A value of another registry type, such as a DWORD, makes the cast throw
        /// InvalidCastException. An empty string is stored as null, so getParmString leaves the
        /// switch out.
        /// </summary>
        private static string regValue2String(object _regValue)
        {
            if (_regValue == null) return null;

            string regValueString = (string)_regValue;
            if (regValueString == "") return null;

            return regValueString;
        }

        /// <summary>
        /// Only a DWORD value of exactly 1 is true; 0 or any other number is false, and a string
        /// value makes the cast throw.
        /// </summary>
        private static bool regValue2Bool(object _regValue)
        {
            if (_regValue == null) return false;

            int regValueInt = (int)_regValue;
            if (regValueInt == 1) return true;

            return false;
        }

        internal static List<AXConfigData> importFromConfigFile()
        {
            return getAXConfigListFile();
        }

        /// <summary>
        /// Lets the user pick a file; on cancel the saved list is returned as it is and nothing is
        /// written.
        /// </summary>
        private static List<AXConfigData> getAXConfigListFile()
        {
            List<AXConfigData> axConfigDataList = loadFromFile();
            if (axConfigDataList == null) axConfigDataList = new List<AXConfigData>();

            string configFileName = getConfigFileName();
            if (configFileName != null)
            {
                AXConfigData axConfigData = loadFromConfigFile(configFileName);
                axConfigDataList.Add(axConfigData);
                saveToFile(axConfigDataList);
            }

            return axConfigDataList;
        }

        private static AXConfigData loadFromConfigFile(string configFileName)
        {
            var axConfigData = new AXConfigData();

            // Stays AX60 unless the file has a traceeventsenabled line, which getParmValue treats
            // as the 5.0 marker.
            axConfigData.axVersion = AXConfigData.AXVersions.AX60; // Default
            if (!File.Exists(configFileName)) return null;

            using (StreamReader sr = new StreamReader(configFileName))
            {
                string line = sr.ReadLine();
                // Stops at the first empty line, as loadFromFile does; leading spaces are removed
                // so indented lines still match.
                while (line != null && line != "")
                {
                    line = line.TrimStart(' ');
                    if (line.IndexOf("Configuration:") == 0)
                    {
                        // Skips the 14 characters of "Configuration:" plus one separator
                        // character, e.g. "Configuration: Test" gives "Test".
                        axConfigData.name = line.Substring(15);
                    }

                    // Called for every line, including the Configuration line. A line whose first
                    // field names a setting needs at least three comma-separated fields, or
                    // parms[2] throws.
                    getParmValue(line, axConfigData);

                    line = sr.ReadLine();
                }

            }

            validateConfigList(axConfigData);
            return axConfigData;
        }

        private static void getParmValue(string line, AXConfigData _axConfigData)
        {
            char fieldSeperatorChar = char.Parse(fieldSeperator);
            // The setting name is the first field and its value the third, so a value that
            // contains a comma is cut at that comma. For example, logdir,1,C:\Logs sets parmLog to
            // C:\Logs.
            var parms = line.Split(fieldSeperatorChar);
            switch (parms[0])
            {
                case "bindir":
                    _axConfigData.parmBinDir = parms[2];
                    break;
                case "logdir":
                    _axConfigData.parmLog = parms[2];
                    break;
                case "company":
                    _axConfigData.parmCompany = parms[2];
                    break;
                case "startupmsg":
                    _axConfigData.parmStartupmsg = parms[2];
                    break;
                case "aos2":
                    _axConfigData.parmAOS2 = parms[2];
                    break;
                case "aosencryption":
                    _axConfigData.parmAosencryption = parms[2];
                    break;
                case "xppdebug":
                    _axConfigData.parmXppdebug = parms[2];
                    break;
                case "globalbreakpoints":
                    _axConfigData.parmGlobalbreakpoints = parms[2] == "1";
                    break;
                case "aol":
                    _axConfigData.parmAol = parms[2];
                    break;
                case "aolcode":
                    _axConfigData.parmAolCode = parms[2];
                    break;
                case "language":
                    _axConfigData.parmLanguage = parms[2];
                    break;
                case "exposeserverprinters":
                    _axConfigData.parmUseserverprinters = parms[2] == "1";
                    break;
                case "traceeventsenabled":
                    _axConfigData.axVersion = AXConfigData.AXVersions.AX50;
                    break;
            }
        }

        private static string getConfigFileName()
        {
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Microsoft Dynamics Configuration Files(*.axc)|*.axc|All files (*.*)|*.*";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                return fileDialog.FileName;
            }
            else
                return null;
        }

        /// <summary>
        /// Normalises the bin and log paths the same way for both import sources; every other field
        /// is stored as read.
        /// </summary>
        private static void validateConfigList(AXConfigData _axConfigData)
        {
            _axConfigData.parmBinDir = fixFilePath(_axConfigData.parmBinDir);
            _axConfigData.parmLog = fixFilePath(_axConfigData.parmLog);
        }

        private static string fixFilePath(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return filePath;

            // A path starting with '\' is returned untouched, which keeps a path such as
            // \\server\share intact. Any other path has each doubled backslash collapsed, so
            // C:\\AX\\Bin becomes C:\AX\Bin.
            if (filePath.Substring(0, 1) == @"\") return filePath;

            return filePath.Replace(@"\\", @"\");
        }
    }
}
