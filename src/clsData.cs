/*
 * Stores client launch configurations and service entries. A configuration turns into one
 * semicolon-separated line and back through the string constructor and toCsvString, which must
 * keep the same field order. getParmString turns its settings into command-line switches. Both
 * collection classes wrap CollectionBase with typed access. Only the configuration collection
 * changes a duplicate name when an item is added.
 */
using System.Collections;
using System.Linq;
namespace AxDynManager
{
    public class clsDataAXConfigList
    {
        #region CSV 
        private const string fieldSeperator = ";";
        public clsDataAXConfigList()
        {
        }
        /// <summary>
        /// Fields are read by position in the order toCsvString writes them. Null fields were
        /// written as empty, so after a round trip they come back as "" instead of null.
        /// </summary>
        public clsDataAXConfigList(string _csvString)
        {
            int i = 0;
            // The separator is a single character, so semicolons inside fields are stored as '¤'
            // and turned back here; fewer than 17 fields throws IndexOutOfRangeException.
            string[] csv = _csvString.Split(char.Parse(fieldSeperator)).Select(x => x.Replace('¤', ';')).ToArray();
            name = csv[i++];
            // The text must be an enum name such as "AX60", which is what toCsvString writes. Any
            // other text makes Enum.Parse throw.
            axVersion = (AXVersions)System.Enum.Parse(typeof(AXVersions), csv[i++]);
            parmBinDir  = csv[i++];
            parmLog  = csv[i++];
            parmAOS2  = csv[i++];
            parmAosencryption  = csv[i++];
            // bool.Parse accepts the "True"/"False" that bool.ToString writes. An empty or other
            // value throws FormatException.
            parmUseserverprinters = bool.Parse(csv[i++]);
            parmAol  = csv[i++];
            parmAolCode  = csv[i++];
            parmGlobalbreakpoints = bool.Parse(csv[i++]);
            parmXppdebug  = csv[i++];
            parmCompany  = csv[i++];
            parmStartupmsg  = csv[i++];
            parmLanguage  = csv[i++];
            parmDevelopment = bool.Parse(csv[i++]);
            parmModel  = csv[i++];
            parmNoauto = bool.Parse(csv[i++]);
        }
        /// <summary>
        /// Each non-empty text setting adds " -key=value", and each true flag adds a bare switch,
        /// always with a leading space. For example, parmAOS2 "srv@2712" with parmDevelopment true
        /// gives " -AOS2=srv@2712 -development". With nothing set, the result is "". parmBinDir and
        /// name are not emitted.
        /// </summary>
        public string getParmString()
        {
            string parmstring = "";
            // A log value with spaces is quoted, so a name like "my log" is passed as
            // -log="my log" and cannot split the argument.
            if (parmLog != null && parmLog != "")                               parmstring = parmstring + " -log=" + (parmLog.Contains(" ") ? "\"" + parmLog.TrimEnd('\\') + "\"" : parmLog);
            // Values other than the log are appended as they are, without quoting.
            if (parmAOS2 != null && parmAOS2 != "")                             parmstring = parmstring + " -AOS2=" + parmAOS2;
            if (parmAosencryption != null && parmAosencryption != "")           parmstring = parmstring + " -aosencryption=" + parmAosencryption;
            if (parmUseserverprinters)                                          parmstring += " -useserverprinters";
            if (parmAol != null && parmAol != "")                               parmstring = parmstring + " -aol=" + parmAol;
            if (parmAolCode != null && parmAolCode != "")                       parmstring = parmstring + " -aolcode=" + parmAolCode;
            if (parmGlobalbreakpoints)                                          parmstring += " -globalbreakpoints";
            if (parmXppdebug != null && parmXppdebug != "")                     parmstring = parmstring + " -xppdebug=" + parmXppdebug;
            if (parmCompany != null && parmCompany != "")                       parmstring = parmstring + " -company=" + parmCompany;
            if (parmStartupmsg != null && parmStartupmsg != "")                 parmstring = parmstring + " -startupmsg=" + parmStartupmsg;
            if (parmLanguage != null && parmLanguage != "")                     parmstring = parmstring + " -language=" + parmLanguage;
            if (parmDevelopment)                                                parmstring += " -development";
            if (parmModel != null && parmModel != "")                           parmstring = parmstring + " -model=" + parmModel;
            if (parmNoauto)                                                     parmstring = parmstring + " -noauto";

            return parmstring;
        }
        /// <summary>
        /// Writes 17 fields with 16 separators in the order the string constructor reads them. A
        /// null string field becomes an empty field through ?. and so needs no special case. Any
        /// ';' inside a value becomes '¤' so that the split on read stays aligned.
        /// </summary>
        public string toCsvString()
        {
            return 
                name?.Replace(';', '¤') + fieldSeperator
            +   axVersion + fieldSeperator
            +   parmBinDir?.Replace(';', '¤') + fieldSeperator
            +   parmLog?.Replace(';', '¤') + fieldSeperator
            +   parmAOS2?.Replace(';', '¤') + fieldSeperator
            +   parmAosencryption?.Replace(';', '¤') + fieldSeperator
            +   parmUseserverprinters.ToString() + fieldSeperator
            +   parmAol?.Replace(';', '¤') + fieldSeperator
            +   parmAolCode?.Replace(';', '¤') + fieldSeperator
            +   parmGlobalbreakpoints.ToString() + fieldSeperator
            +   parmXppdebug?.Replace(';', '¤') + fieldSeperator
            +   parmCompany?.Replace(';', '¤') + fieldSeperator
            +   parmStartupmsg?.Replace(';', '¤') + fieldSeperator
            +   parmLanguage?.Replace(';', '¤') + fieldSeperator
            +   parmDevelopment.ToString() + fieldSeperator
            +   parmModel?.Replace(';', '¤') + fieldSeperator
            +   parmNoauto.ToString() 
            ;

        }
        #endregion


        public enum AXVersions { AX50, AX60 }
        public enum AolLayers50 { sys, syp, gls, glp, hfx, sl1, sl2, sl3, bus, bup, var, vap, cus, cup, usr, usp }
        public enum AolLayers60  { sys, syp, gls, glp, fpk, fpp, sln, slp, isv, isp, var, vap, cus, cup, usr, usp }
        /// <summary>
        /// Used as the lookup key by clsDataAXConfigCollection.Find and is the first CSV field.
        /// </summary>
        public string name { get; set; }
        public AXVersions axVersion { get; set; }
        public string parmBinDir { get; set; }
        public string parmLog { get; set; }
        public string parmAOS2 { get; set; }
        public string parmAosencryption { get; set; }
        public bool parmUseserverprinters { get; set; }
        public string parmAol { get; set; }
        public string parmAolCode { get; set; }
        public bool parmGlobalbreakpoints { get; set; }
        public string parmXppdebug { get; set; }
        public string parmCompany { get; set; }
        public string parmStartupmsg { get; set; }
        public string parmLanguage { get; set; }
        public bool parmDevelopment { get; set; }
        public string parmModel { get; set; }
        public bool parmNoauto { get; set; }

    }

    public class clsDataAXConfigCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// If the name is already present, the incoming object is changed in place by appending
        /// "Copy" once. The new name is not looked up again, so adding "A" three times gives "A",
        /// "ACopy", "ACopy". A null item throws when its name is read. Returns the index from the
        /// underlying list.
        /// </summary>
        public int Add(clsDataAXConfigList item)
        {
            clsDataAXConfigList lItem = this.Find(item.name);
            if (lItem != null)
            {
                item.name += "Copy";
            }
            return List.Add(item);
        }
        public void Remove(clsDataAXConfigList item)
        {
            List.Remove(item);
        }
        public int IndexOf(clsDataAXConfigList item)
        {
            return List.IndexOf(item);
        }
        /// <summary>
        /// Linear scan that returns the first item whose name matches exactly, case-sensitive, or
        /// null when none does.
        /// </summary>
        public clsDataAXConfigList Find(string _key)
        {
            foreach (clsDataAXConfigList i in this.List)
            {
                if (i.name == _key)
                    return i;
            }
            return null;
        }
        /// <summary>
        /// Casts the stored object back to the configuration type. An index outside the list throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public clsDataAXConfigList this[int index]
        {
            get { return (clsDataAXConfigList)List[index]; }
            set { List[index] = value; }
        }
    }

    /// <summary>
    /// Plain holder for one service's id, names, status text and machine name. All values are set
    /// by the caller.
    /// </summary>
    public class clsDataServiceList
    {
        public int ServiceId { get; set; }
        public string ServiceName { get; set; }
        public string ServiceStatus { get; set; }
        public string ServiceDisplayName { get; set; }
        public string ServiceMachineName { get; set; }

        public clsDataServiceList()
        {

        }
    }

    public class clsDataServiceListCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Unlike the configuration collection, this adds every item with no duplicate check.
        /// </summary>
        public int Add(clsDataServiceList item)
        {
            return List.Add(item);
        }
        public void Remove(clsDataServiceList item)
        {
            List.Remove(item);
        }
        public int IndexOf(clsDataServiceList item)
        {
            return List.IndexOf(item);
        }
        public clsDataServiceList this[int index]
        {
            get { return (clsDataServiceList)List[index]; }
            set { List[index] = value; }
        }

    }
}
