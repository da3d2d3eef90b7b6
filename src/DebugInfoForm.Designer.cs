namespace AxDynManager
{
    partial class DebugInfoForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.AOSServiceDataListGridView = new System.Windows.Forms.DataGridView();
            this.ComputerDataListGridView = new System.Windows.Forms.DataGridView();
            this.debugMessageTxtBox = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.AOSServiceDataListGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerDataListGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // AOSServiceDataListGridView
            // 
            this.AOSServiceDataListGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.AOSServiceDataListGridView.Location = new System.Drawing.Point(359, 12);
            this.AOSServiceDataListGridView.Name = "AOSServiceDataListGridView";
            this.AOSServiceDataListGridView.Size = new System.Drawing.Size(940, 280);
            this.AOSServiceDataListGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView_ColumnWidthChanged);
            this.AOSServiceDataListGridView.TabIndex = 0;
            // 
            // ComputerDataListGridView
            // 
            this.ComputerDataListGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ComputerDataListGridView.Location = new System.Drawing.Point(13, 12);
            this.ComputerDataListGridView.Name = "ComputerDataListGridView";
            this.ComputerDataListGridView.Size = new System.Drawing.Size(340, 280);
            this.ComputerDataListGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.DataGridView_ColumnWidthChanged);
            this.ComputerDataListGridView.TabIndex = 1;
            // 
            // debugMessageTxtBox
            // 
            this.debugMessageTxtBox.Location = new System.Drawing.Point(12, 298);
            this.debugMessageTxtBox.Multiline = true;
            this.debugMessageTxtBox.Name = "debugMessageTxtBox";
            this.debugMessageTxtBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.debugMessageTxtBox.Size = new System.Drawing.Size(550, 350);
            this.debugMessageTxtBox.TabIndex = 2;
            // 
            // DebugInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1442, 653);
            this.Controls.Add(this.debugMessageTxtBox);
            this.Controls.Add(this.ComputerDataListGridView);
            this.Controls.Add(this.AOSServiceDataListGridView);
            this.Name = "DebugInfoForm";
            this.Text = "DebugInfoForm";
            this.Load += new System.EventHandler(this.DebugInfoForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.AOSServiceDataListGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ComputerDataListGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.DataGridView AOSServiceDataListGridView;
        private System.Windows.Forms.DataGridView ComputerDataListGridView;
        private System.Windows.Forms.TextBox debugMessageTxtBox;
    }
}
