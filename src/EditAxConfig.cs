/*
 * Edits one AXConfigData in a dialog. The constructor fills the dropdowns first and then copies
 * the object's fields into the controls, so the version and layer texts can match listed items.
 * returnValue later writes the controls back into the same object and returns it. String flags map
 * to checkboxes as "1" for checked and null for unchecked. The two folder buttons let the user
 * pick the bin and log directories.
 */
using System;
using System.Windows.Forms;

namespace AxDynManager
{
    public partial class EditAxConfig : Form
    {

        /// <summary>
        /// The caller's instance; returnValue modifies it in place rather than building a new one.
        /// </summary>
        AXConfigData axConfigData;


        public EditAxConfig(AXConfigData _axConfigData)
        {
            InitializeComponent();
            axConfigData = _axConfigData;
            InitFieldProperties();
            InitFieldValues();
        }

        /// <summary>
        /// Fill all Comboboxes with Enums
        /// </summary>
        private void InitFieldProperties()
        {
            // All AX versions in dropdown
            foreach (string axVersionString in Enum.GetNames(typeof(AXConfigData.AXVersions)))
            {
                cbAxVersion.Items.Add(axVersionString);
            }

            // All Layers in dropdown
            if (axConfigData.axVersion == AXConfigData.AXVersions.AX50) // AX version 5.0
            {
                foreach (string aolString in Enum.GetNames(typeof(AXConfigData.AolLayers50)))
                {
                    cbAol.Items.Add(aolString);
                }

                // Disable Model, Development and Noauto values because not possible in AX 5.0
                tbModel.Enabled = false;
                cbDevelopment.Enabled = false;
                cbNoauto.Enabled = false;
            }
            else // Newer AX versions
            {
                foreach (string aolString in Enum.GetNames(typeof(AXConfigData.AolLayers60)))
                {
                    cbAol.Items.Add(aolString);
                }
            }
        }

        /// <summary>
        /// Fill all StandarControls with variables
        /// </summary>
        private void InitFieldValues()
        {
            tbName.Text = axConfigData.name;
            cbAxVersion.Text = axConfigData.axVersion.ToString();
            tbBinDir.Text = axConfigData.parmBinDir;
            tbLog.Text = axConfigData.parmLog;
            tbAOS2.Text = axConfigData.parmAOS2;
            // Only the exact string "1" checks the box; null or any other value leaves it
            // unchecked.
            if (axConfigData.parmAosencryption == "1") cbAosEncryption.Checked = true;
            cbUseserverprinters.Checked = axConfigData.parmUseserverprinters;
            // The dropdown is editable, so a layer name that is not in the list still appears as
            // text.
            cbAol.Text = axConfigData.parmAol;
            tbAolCode.Text = axConfigData.parmAolCode;
            cbGlobalbreakpoints.Checked = axConfigData.parmGlobalbreakpoints;
            if (axConfigData.parmXppdebug == "1") cbXppdebug.Checked = true;
            tbCompany.Text = axConfigData.parmCompany;
            tbStartupmsg.Text = axConfigData.parmStartupmsg;
            tbLanguage.Text = axConfigData.parmLanguage;
            cbDevelopment.Checked = axConfigData.parmDevelopment;
            tbModel.Text = axConfigData.parmModel;
            cbNoauto.Checked = axConfigData.parmNoauto;
        }

        public AXConfigData returnValue()
        {
            axConfigData.name = tbName.Text;
            // Enum.Parse throws if the text is not an enum name or number, for example when the
            // box is blank or holds typed text.
            axConfigData.axVersion = (AXConfigData.AXVersions) Enum.Parse(typeof(AXConfigData.AXVersions), cbAxVersion.Text);
            axConfigData.parmBinDir = tbBinDir.Text;
            axConfigData.parmLog = tbLog.Text;
            axConfigData.parmAOS2 = tbAOS2.Text;
            // An unchecked box stores null, not "0", so a value loaded as "0" comes back as null.
            if (cbAosEncryption.Checked) axConfigData.parmAosencryption = "1"; else axConfigData.parmAosencryption = null;
            axConfigData.parmUseserverprinters = cbUseserverprinters.Checked;
            axConfigData.parmAol = cbAol.Text;
            axConfigData.parmAolCode = tbAolCode.Text;
            axConfigData.parmGlobalbreakpoints = cbGlobalbreakpoints.Checked;
            if (cbXppdebug.Checked) axConfigData.parmXppdebug = "1"; else axConfigData.parmXppdebug = null;
            axConfigData.parmCompany = tbCompany.Text;
            axConfigData.parmStartupmsg = tbStartupmsg.Text;
            axConfigData.parmLanguage = tbLanguage.Text;
            // Disabled controls are still copied back, so AX 5.0 data keeps the values it was
            // loaded with for these fields.
            axConfigData.parmDevelopment = cbDevelopment.Checked;
            axConfigData.parmModel = tbModel.Text;
            axConfigData.parmNoauto = cbNoauto.Checked;

            return axConfigData;
        }

        // Bin folder dialog
        private void bOpenFileBin_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = tbBinDir.Text;
            // Whether the user confirms or cancels, the box takes SelectedPath when it is not
            // blank; after a cancel, that is the path the dialog was opened with.
            dlg.ShowDialog();

            if (!String.IsNullOrWhiteSpace(dlg.SelectedPath))
            {
                tbBinDir.Text = dlg.SelectedPath;
            }

        }

        //Log Folder dialog
        private void bOpenFileLog_Click(object sender, EventArgs e)
        {
            // Log Folder dialog
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.SelectedPath = tbLog.Text;
            // Works like the bin folder button; a blank log box stays blank after a cancel because
            // of the whitespace check.
            dlg.ShowDialog();

            if (!String.IsNullOrWhiteSpace(dlg.SelectedPath))
            {
                tbLog.Text = dlg.SelectedPath;
            }
        }

    }
}
