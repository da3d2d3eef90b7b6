/*
 * Appends one line to a log file, optionally prefixed with the time and suffixed with an execution
 * time, and does not let a write failure escape.
 */
using System;
using System.IO;

using AxDynManager.Model;

namespace AxDynManager
{
    public static class UtilLogging
    {

        public static void LogMessageToFile(string _message, string _fileName = "", bool _inclTimeDate = false, long _elapsedMilliseconds = -1)
        {
            string message = "";

            if (_fileName == "")
                _fileName = "logfile.log";

            // -1 means untimed. A timed call under 50 ms writes nothing, so 30 is silent while 120
            // writes "... executed in 120 ms".
            if (_elapsedMilliseconds != -1 && _elapsedMilliseconds < 50)
                return;
            
            try
            {
                message = "";
                // A bare file name resolves against the current working directory.
                StreamWriter x = File.AppendText(_fileName);

                if(_inclTimeDate)
                    message = String.Format("{0}: {1}", DateTime.Now.ToString("hh.mm.ss.ffffff"), _message);
                else
                    message = String.Format("{0}", _message);

                    
                if (_elapsedMilliseconds != -1)
                {
                    message = String.Format("{0} executed in {1} ms", message, _elapsedMilliseconds);
                }


                x.WriteLine(message);


                x.Close();

            }
            catch
            {
                // do nothing here
            }

        }

    }

}
