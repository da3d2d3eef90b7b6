/*
 * Reports whether a host answers a single ping within 30 milliseconds, and logs which outcome was
 * reached and how long it took.
 */
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace AxDynManager
{
    public class ToolComputer
    {

        public static bool isComputerOnline(string computerName)
        {
            Stopwatch sw = Stopwatch.StartNew();

            using Ping x = new Ping();
            PingReply reply;

            try
            {
                // Send throws for failures such as a name that cannot be resolved; these count as
                // offline, like any reply that is not a success.
                reply = x.Send(computerName, 30);
            }
            catch
            {
                sw.Stop();
                // The leading number tags the path taken; the logger drops entries under 50 ms.
                UtilLogging.LogMessageToFile("1 - isComputerOnline", "", true, sw.ElapsedMilliseconds);
                return false;
            }


            if (reply.Status == IPStatus.Success)
            {

                sw.Stop();
                UtilLogging.LogMessageToFile("2 - isComputerOnline", "", true, sw.ElapsedMilliseconds);
                
                return true;
            }
            else
            {
                

                

                sw.Stop();

                UtilLogging.LogMessageToFile("3 - isComputerOnline", "", true, sw.ElapsedMilliseconds);
                
                return false;
            }

        }


    }
}
