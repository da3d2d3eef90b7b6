/*
 * Holds one client configuration and converts it three ways: from a stored text line through the
 * string constructor, back to that line through toCsvString, and into command-line arguments
 * through getParmString. The stored line is a fixed sequence of seventeen fields, so the
 * constructor and toCsvString must keep the same field order. Semicolons inside text values are
 * written as '¤' so they cannot be taken for separators, and the constructor turns them back.
 */
using System;
using System.Linq;

namespace AxDynManager
{
    public class AXConfigData
    {
        private const string fieldSeperator = @";";
        /// <summary>
        /// Used only when a line splits into fewer than five fields on the main separator.
        /// </summary>
        private const string fieldSeperatorOld = @"|";

        public enum AXVersions { AX50, AX60 };
        public enum AolLayers50 { sys, syp, gls, glp, hfx, sl1, sl2, sl3, bus, bup, var, vap, cus, cup, usr, usp };
        public enum AolLayers60 { sys, syp, gls, glp, fpk, fpp, sln, slp, isv, isp, var, vap, cus, cup, usr, usp };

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

        public bool Updated { get; set; }

        public AXConfigData()
        {
            Updated = true;
        }

        /// <summary>
        /// Needs at least seventeen fields in the order toCsvString writes them; fewer throw
        /// IndexOutOfRangeException, and extra ones are ignored. An unknown version name makes
        /// Enum.Parse throw, and a flag that is not "True" or "False" in any letter case makes
        /// Boolean.Parse throw.
        /// </summary>
        public AXConfigData(string _csvString)
        {
            int i = 0;
            var fields = _csvString.Split(char.Parse(fieldSeperator));
            // For example, a line with sixteen '|' separators and no ';' gives a single field on
            // ';', so it is split again on '|'.
            if(fields.Length<5) fields = _csvString.Split(char.Parse(fieldSeperatorOld));
            // Text fields are joined by ';', which is also the field separator, so semicolons in
            // them are stored as '¤' and turned back here.
            fields = fields.Select(x => x.Replace('¤', ';')).ToArray();
            name = fields[i++];
            axVersion = (AXVersions)Enum.Parse(typeof(AXVersions), fields[i++]);
            parmBinDir = fields[i++];
            parmLog = fields[i++];
            parmAOS2 = fields[i++];  // The semi-colons between multiple AOS entries are restored above
            parmAosencryption = fields[i++];
            parmUseserverprinters = Boolean.Parse(fields[i++]);
            parmAol = fields[i++];
            parmAolCode = fields[i++];
            parmGlobalbreakpoints = Boolean.Parse(fields[i++]);
            parmXppdebug = fields[i++];

            parmCompany = fields[i++];
            parmStartupmsg = fields[i++];
            parmLanguage = fields[i++];

            parmDevelopment = Boolean.Parse(fields[i++]);
            parmModel = fields[i++];
            parmNoauto = Boolean.Parse(fields[i++]);

            Updated = true;
        }

        /// <summary>
        /// Each switch gets a leading space and is added only when its value is non-empty or its
        /// flag is true. For example, log C:\AX Logs\ with useserverprinters set gives  -log="C:\AX
        /// Logs" -useserverprinters. The trailing backslash is trimmed so it cannot escape the
        /// closing quote.
        /// </summary>
        public string getParmString()
        {
            string parmString = "";

            // User deffined
            if (parmLog != null && parmLog != "") parmString += " -log=" + (parmLog.Contains(" ") ? "\"" + parmLog.TrimEnd('\\') + "\"" : parmLog);
            if (parmAOS2 != null && parmAOS2 != "")
            {
                // Each ';'-separated entry becomes its own switch, so a@h:1;b@h:2 gives
                // -AOS2=a@h:1 -AOS2=b@h:2. A trailing ';' adds a bare -AOS2=.
                if (parmAOS2.Contains(";")) // Handle multiple
                {
                    string[] aosEntries = parmAOS2.Split(';');
                    foreach (string aosEntry in aosEntries)
                    {
                        parmString += " -AOS2=" + aosEntry;
                    }
                }
                else
                {
                    parmString += " -AOS2=" + parmAOS2;
                }

            }
            if (parmAosencryption != null && parmAosencryption != "") parmString += " -aosencryption=" + parmAosencryption;
            if (parmUseserverprinters) parmString += " -useserverprinters";
            if (parmAol != null && parmAol != "") parmString += " -aol=" + parmAol;
            if (parmAolCode != null && parmAolCode != "") parmString += " -aolcode=" + parmAolCode;
            if (parmGlobalbreakpoints) parmString += " -globalbreakpoints";
            if (parmXppdebug != null && parmXppdebug != "") parmString += " -xppdebug=" + parmXppdebug;
            if (parmCompany != null && parmCompany != "") parmString += " -company=" + parmCompany;
            // Spaces become non-breaking spaces so a message of several words is passed as one
            // unquoted argument.
            if (parmStartupmsg != null && parmStartupmsg != "") parmString += " -startupmsg=" + parmStartupmsg.Replace(' ', '\u00A0');
            if (parmLanguage != null && parmLanguage != "") parmString += " -language=" + parmLanguage;

            if (parmDevelopment) parmString += " -development";
            if (parmModel != null && parmModel != "") parmString += " -model=" + parmModel;
            if (parmNoauto) parmString += " -noauto";

            return parmString;
        }

        /// <summary>
        /// Writes the seventeen fields in the order the string constructor reads them, with no
        /// separator after the last. A null text field becomes an empty field, and the constructor
        /// reads that back as an empty string, not null.
        /// </summary>
        public string toCsvString()
        {
            string csvString = name?.Replace(';', '¤') + fieldSeperator;
            csvString += axVersion + fieldSeperator;
            csvString += parmBinDir?.Replace(';', '¤') + fieldSeperator;
            csvString += parmLog?.Replace(';', '¤') + fieldSeperator;
            // Gives the same result as the ?. form used for the other fields: a null AOS list is
            // stored as an empty field.
            csvString += (parmAOS2 ?? "").Replace(';', '¤') + fieldSeperator;
            csvString += parmAosencryption?.Replace(';', '¤') + fieldSeperator;
            csvString += parmUseserverprinters.ToString() + fieldSeperator;
            csvString += parmAol?.Replace(';', '¤') + fieldSeperator;
            csvString += parmAolCode?.Replace(';', '¤') + fieldSeperator;
            csvString += parmGlobalbreakpoints.ToString() + fieldSeperator;
            csvString += parmXppdebug?.Replace(';', '¤') + fieldSeperator;
            csvString += parmCompany?.Replace(';', '¤') + fieldSeperator;
            csvString += parmStartupmsg?.Replace(';', '¤') + fieldSeperator;
            csvString += parmLanguage?.Replace(';', '¤') + fieldSeperator;

            csvString += parmDevelopment.ToString() + fieldSeperator;
            csvString += parmModel?.Replace(';', '¤') + fieldSeperator;
            csvString += parmNoauto.ToString();

            return csvString;
        }

    }
}
