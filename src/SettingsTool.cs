/*
 * Converts the stored computer list between the semicolon-separated settings string and a list of
 * names, loading the settings before each read or write.
 */
using System.Collections.Generic;

using AxDynManager.Model;
namespace AxDynManager
{
    public class SettingsTool
    {
        public static char delimiterChar = ';';

        public static List<string> GetComputerList()
        {
            List<string> computerList = new List<string>();
            SettingsDataManager dm = new SettingsDataManager();
            dm.LoadConfig();

            string computerString = dm.Config.computerList;
            if (computerString != null && computerString != "")
            {
                // Split keeps empty entries, so "a;;b" gives three names with an empty one in the
                // middle, and a name containing ';' comes back as two.
                string[] computerNameArray = computerString.Split(delimiterChar);
                foreach(var computerName in computerNameArray)
                {
                    computerList.Add(computerName);
                }
            }

            return computerList;
        }

        public static void saveComputerList(List<string> computerList)
        {

            bool first = true;
            string computers = "";
            foreach (string computer in computerList)
            {
                if (first) computers += computer;
                else computers += (delimiterChar + computer);
                first = false;
            }

            SettingsDataManager dm = new SettingsDataManager();
            // Loading first keeps the other settings, since SaveConfig writes the whole object; an
            // empty list stores an empty string.
            dm.LoadConfig();

            dm.Config.computerList = computers;
            dm.SaveConfig();

        }





    }
}
