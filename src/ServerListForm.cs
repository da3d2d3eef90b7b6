/*
 * Shows the saved computers one per line. OK saves the non-blank lines and closes with
 * DialogResult.OK, while Cancel saves nothing.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace AxDynManager
{
    /// <summary>
    /// Edits the computer list of the settings, one computer a line.
    /// </summary>
    public partial class ServerListForm : Form
    {
        public ServerListForm()
        {
            InitializeComponent();
        }

        private void ServerListForm_Load(object sender, EventArgs e)
        {
            tbComputers.Lines = SettingsTool.GetComputerList().ToArray();
        }

        private void bOk_Click(object sender, EventArgs e)
        {
            // The lines " srv1 ", "" and "srv2" are saved as srv1, srv2.
            SettingsTool.saveComputerList(tbComputers.Lines.Select(x => x.Trim()).Where(x => x != "").ToList());
            DialogResult = DialogResult.OK;
        }
    }
}
