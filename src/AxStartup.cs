/*
 * Launches the client executable from a configuration's bin directory, with arguments built by
 * AXConfigData.getParmString. The checks run in order: bin directory, then log directory when one
 * is set, then the executable file. The first check that fails shows a message box, logs the
 * problem and stops without starting anything.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace AxDynManager
{
    public class AXStartup
    {
        /// <summary>
        /// Returns without waiting for the client; disposing the Process object releases its handle
        /// but leaves the started client running.
        /// </summary>
        public static void StartAX(AXConfigData _axConfigData)
        {
            using Process process = new Process(); //创建新进程引擎
            ProcessStartInfo startInfo = new ProcessStartInfo();  //创建新进程信息引擎
            UtilLogging.LogMessageToFile(string.Format("AXStartup.StartAX called with {0}",_axConfigData));

            // The bin directory, and the log directory when one is set, must exist after environment
            // variables are expanded, or nothing is started; a null bin path throws in
            // ExpandEnvironmentVariables.
            if (!AxBinDirExists(_axConfigData.parmBinDir)) return;
            if (!string.IsNullOrEmpty(_axConfigData.parmLog) && !AxLogDirExists(_axConfigData.parmLog)) return;
            
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;

            startInfo.WorkingDirectory = Environment.ExpandEnvironmentVariables(_axConfigData.parmBinDir);

            // Resolved against the working directory above, which is the expanded bin directory
            // checked earlier.
            startInfo.FileName = "ax32.exe";
            

            // Only the bin path is expanded; the log path goes into the arguments as written, even
            // though its existence check used the expanded form.
            startInfo.Arguments = _axConfigData.getParmString();

            UtilLogging.LogMessageToFile(@"Start AX");
            UtilLogging.LogMessageToFile($"Workingdirectory {startInfo.WorkingDirectory}");
            UtilLogging.LogMessageToFile($"FileName {startInfo.FileName}"); 
            UtilLogging.LogMessageToFile($"Arguments {startInfo.Arguments}");
            // Checked after the arguments are logged, so the log still shows the full start
            // attempt when the executable is missing.
            if (!AxExeFileExists(startInfo)) return;
            process.StartInfo = startInfo;
            process.Start();
        }

        private static bool AxExeFileExists(ProcessStartInfo startInfo)
        {
            if (!File.Exists(startInfo.WorkingDirectory + @"\" + startInfo.FileName))
            {
                string errorMsg = $"Ax32.exe not found in folder {startInfo.WorkingDirectory}";
                MessageBox.Show(errorMsg, "File missing");
                UtilLogging.LogMessageToFile(errorMsg);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Expands variables such as %ProgramFiles% before checking, the same expansion used for
        /// the working directory.
        /// </summary>
        private static bool AxBinDirExists(string filePath)
        {
            filePath = Environment.ExpandEnvironmentVariables(filePath);
            if (!Directory.Exists(filePath))
            {
                string errorMsg = $"BinDir {filePath} not found.";
                MessageBox.Show(errorMsg, "Dir missing");
                UtilLogging.LogMessageToFile(errorMsg);
                return false;
            }

            return true;
        }

        private static bool AxLogDirExists(string filePath)
        {
            filePath = Environment.ExpandEnvironmentVariables(filePath);
            if (!Directory.Exists(filePath))
            {
                string errorMsg = $"LogDir {filePath} not found.";
                MessageBox.Show(errorMsg, "Dir missing");
                UtilLogging.LogMessageToFile(errorMsg);
                return false;
            }

            return true;
        }
    }

}
