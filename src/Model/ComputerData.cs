/*
 * Holds one computer's name with its online and updated flags; both constructors start it offline
 * and updated, the parameterless one with an empty name.
 */
namespace AxDynManager.Model
{
    public class ComputerData
    {

        public string ComputerName { get; set; }
        public bool IsOnline { get; set; }
        public bool Updated { get; set; }

        public ComputerData()
        {
            ComputerName = "";
            IsOnline = false;
            Updated = true;
        }

        public ComputerData(string _computerName)
        {
            ComputerName = _computerName;
            IsOnline = false;
            Updated = true;
        }
    }
}
