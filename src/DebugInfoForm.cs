/*
 * Shows two lists handed in by the caller in data grids, and the contents of a log file in a text
 * box. The form keeps the caller's list references and binds each one through its own
 * BindingSource when it loads. UpdateGridView can be called again later to rebind the grids and
 * reread the log. Column width changes are passed to the settings manager.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AxDynManager.Model;

namespace AxDynManager
{
    public partial class DebugInfoForm : Form
    {
        List<AOSServiceData> AOSServiceDataList = new List<AOSServiceData>();
        List<ComputerData> ComputerDataList = new List<ComputerData>();
        BindingSource AOSServiceDataListBinding = new BindingSource();
        BindingSource ComputerDataListBinding = new BindingSource();
        SettingsDataManager settingsDataManager = new SettingsDataManager();

        public DebugInfoForm(List<AOSServiceData> _aOSServiceDataList, List<ComputerData> _computerDataList)
        {
            InitializeComponent();
            // Keeps the caller's list reference rather than a copy, so later changes to that list
            // show up on the next rebind.
            AOSServiceDataList = _aOSServiceDataList;
            ComputerDataList = _computerDataList;
        }

        private void DebugInfoForm_Load(object sender, EventArgs e)
        {
            UpdateGridView();
            AOSServiceDataListBinding.DataSource = AOSServiceDataList;
            ComputerDataListBinding.DataSource = ComputerDataList;
        }

        public void UpdateGridView()
        {
            // AOS DataGridView update
            if (AOSServiceDataList.Count > 0)
            {
                // Clearing the source first forces the grid to regenerate its columns; an empty
                // list leaves the grid as it was.
                AOSServiceDataListGridView.DataSource = null;
                AOSServiceDataListGridView.DataSource = AOSServiceDataListBinding;
                settingsDataManager.LoadConfigDataGridView(AOSServiceDataListGridView);
            }

            // Computer DataGridView update
            if (ComputerDataList.Count > 0)
            {
                ComputerDataListGridView.DataSource = null;
                ComputerDataListGridView.DataSource = ComputerDataListBinding;
                settingsDataManager.LoadConfigDataGridView(ComputerDataListGridView);
            }


            // Debug RichTextBox update
            String FileName = "logfile.log";
            // A relative name, so it resolves against the process's current directory; if the file
            // is absent, the text box keeps its content.
            if (System.IO.File.Exists(FileName) == true)
            {
                // Replaces the whole text, so lines added by AddMessage are lost on the next
                // UpdateGridView.
                debugMessageTxtBox.Text = System.IO.File.ReadAllText(FileName);
                debugMessageTxtBox.AppendText("");
            }
        }

        /// <summary>
        /// Rebinding rebuilds the columns, so each width change is saved and loaded again after it.
        /// </summary>
        private void DataGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            settingsDataManager.SaveConfigDataGridView((DataGridView)sender);
        }

        public void AddMessage(String _text)
        {
            debugMessageTxtBox.Text += _text + Environment.NewLine;
        }
    }
}
