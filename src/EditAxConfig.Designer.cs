namespace AxDynManager
{
    partial class EditAxConfig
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditAxConfig));
            this.lName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbLog = new System.Windows.Forms.TextBox();
            this.lLog = new System.Windows.Forms.Label();
            this.tbAOS2 = new System.Windows.Forms.TextBox();
            this.lAOS2 = new System.Windows.Forms.Label();
            this.cbAosEncryption = new System.Windows.Forms.CheckBox();
            this.cbUseserverprinters = new System.Windows.Forms.CheckBox();
            this.lAol = new System.Windows.Forms.Label();
            this.tbAolCode = new System.Windows.Forms.TextBox();
            this.lAolCode = new System.Windows.Forms.Label();
            this.cbGlobalbreakpoints = new System.Windows.Forms.CheckBox();
            this.cbXppdebug = new System.Windows.Forms.CheckBox();
            this.lCompany = new System.Windows.Forms.Label();
            this.tbStartupmsg = new System.Windows.Forms.TextBox();
            this.lStartupmsg = new System.Windows.Forms.Label();
            this.tbLanguage = new System.Windows.Forms.TextBox();
            this.lLanguage = new System.Windows.Forms.Label();
            this.cbDevelopment = new System.Windows.Forms.CheckBox();
            this.tbModel = new System.Windows.Forms.TextBox();
            this.lModel = new System.Windows.Forms.Label();
            this.cbNoauto = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bOpenFileBin = new System.Windows.Forms.Button();
            this.lBinDir = new System.Windows.Forms.Label();
            this.tbBinDir = new System.Windows.Forms.TextBox();
            this.bOpenFileLog = new System.Windows.Forms.Button();
            this.lAxVersion = new System.Windows.Forms.Label();
            this.cbAxVersion = new System.Windows.Forms.ComboBox();
            this.tbCompany = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbAol = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lName
            // 
            this.lName.AutoSize = true;
            this.lName.Location = new System.Drawing.Point(21, 27);
            this.lName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lName.Name = "lName";
            this.lName.Size = new System.Drawing.Size(45, 17);
            this.lName.TabIndex = 9;
            this.lName.Text = "Name";
            // 
            // tbName
            // 
            this.tbName.Location = new System.Drawing.Point(160, 23);
            this.tbName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(132, 22);
            this.tbName.TabIndex = 0;
            // 
            // tbLog
            // 
            this.tbLog.Location = new System.Drawing.Point(160, 121);
            this.tbLog.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbLog.Name = "tbLog";
            this.tbLog.Size = new System.Drawing.Size(399, 22);
            this.tbLog.TabIndex = 4;
            // 
            // lLog
            // 
            this.lLog.AutoSize = true;
            this.lLog.Location = new System.Drawing.Point(21, 124);
            this.lLog.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lLog.Name = "lLog";
            this.lLog.Size = new System.Drawing.Size(52, 17);
            this.lLog.TabIndex = 12;
            this.lLog.Text = "Log dir";
            // 
            // tbAOS2
            // 
            this.tbAOS2.Location = new System.Drawing.Point(160, 38);
            this.tbAOS2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbAOS2.Name = "tbAOS2";
            this.tbAOS2.Size = new System.Drawing.Size(265, 22);
            this.tbAOS2.TabIndex = 0;
            // 
            // lAOS2
            // 
            this.lAOS2.AutoSize = true;
            this.lAOS2.Location = new System.Drawing.Point(21, 38);
            this.lAOS2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAOS2.Name = "lAOS2";
            this.lAOS2.Size = new System.Drawing.Size(45, 17);
            this.lAOS2.TabIndex = 6;
            this.lAOS2.Text = "AOS2";
            // 
            // cbAosEncryption
            // 
            this.cbAosEncryption.AutoSize = true;
            this.cbAosEncryption.Location = new System.Drawing.Point(25, 133);
            this.cbAosEncryption.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbAosEncryption.Name = "cbAosEncryption";
            this.cbAosEncryption.Size = new System.Drawing.Size(273, 21);
            this.cbAosEncryption.TabIndex = 3;
            this.cbAosEncryption.Text = "Encrypt client to server communication";
            this.cbAosEncryption.UseVisualStyleBackColor = true;
            // 
            // cbUseserverprinters
            // 
            this.cbUseserverprinters.AutoSize = true;
            this.cbUseserverprinters.Location = new System.Drawing.Point(25, 102);
            this.cbUseserverprinters.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbUseserverprinters.Name = "cbUseserverprinters";
            this.cbUseserverprinters.Size = new System.Drawing.Size(238, 21);
            this.cbUseserverprinters.TabIndex = 2;
            this.cbUseserverprinters.Text = "Connect to printers on the server";
            this.cbUseserverprinters.UseVisualStyleBackColor = true;
            // 
            // lAol
            // 
            this.lAol.AutoSize = true;
            this.lAol.Location = new System.Drawing.Point(28, 89);
            this.lAol.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAol.Name = "lAol";
            this.lAol.Size = new System.Drawing.Size(206, 17);
            this.lAol.TabIndex = 2;
            this.lAol.Text = "Application object layer to open";
            // 
            // tbAolCode
            // 
            this.tbAolCode.Location = new System.Drawing.Point(293, 117);
            this.tbAolCode.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbAolCode.Name = "tbAolCode";
            this.tbAolCode.Size = new System.Drawing.Size(265, 22);
            this.tbAolCode.TabIndex = 5;
            // 
            // lAolCode
            // 
            this.lAolCode.AutoSize = true;
            this.lAolCode.Location = new System.Drawing.Point(28, 121);
            this.lAolCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAolCode.Name = "lAolCode";
            this.lAolCode.Size = new System.Drawing.Size(174, 17);
            this.lAolCode.TabIndex = 4;
            this.lAolCode.Text = "Development license code";
            // 
            // cbGlobalbreakpoints
            // 
            this.cbGlobalbreakpoints.AutoSize = true;
            this.cbGlobalbreakpoints.Location = new System.Drawing.Point(25, 23);
            this.cbGlobalbreakpoints.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbGlobalbreakpoints.Name = "cbGlobalbreakpoints";
            this.cbGlobalbreakpoints.Size = new System.Drawing.Size(448, 21);
            this.cbGlobalbreakpoints.TabIndex = 0;
            this.cbGlobalbreakpoints.Text = "Enable user breakpoints to debug code in the Business Connector";
            this.cbGlobalbreakpoints.UseVisualStyleBackColor = true;
            // 
            // cbXppdebug
            // 
            this.cbXppdebug.AutoSize = true;
            this.cbXppdebug.Location = new System.Drawing.Point(25, 54);
            this.cbXppdebug.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbXppdebug.Name = "cbXppdebug";
            this.cbXppdebug.Size = new System.Drawing.Size(564, 21);
            this.cbXppdebug.TabIndex = 1;
            this.cbXppdebug.Text = "Enable global breakpoints to debug code running in the Business Connector or client";
            this.cbXppdebug.UseVisualStyleBackColor = true;
            // 
            // lCompany
            // 
            this.lCompany.AutoSize = true;
            this.lCompany.Location = new System.Drawing.Point(21, 156);
            this.lCompany.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lCompany.Name = "lCompany";
            this.lCompany.Size = new System.Drawing.Size(67, 17);
            this.lCompany.TabIndex = 13;
            this.lCompany.Text = "Company";
            // 
            // tbStartupmsg
            // 
            this.tbStartupmsg.Location = new System.Drawing.Point(160, 217);
            this.tbStartupmsg.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbStartupmsg.Name = "tbStartupmsg";
            this.tbStartupmsg.Size = new System.Drawing.Size(399, 22);
            this.tbStartupmsg.TabIndex = 8;
            // 
            // lStartupmsg
            // 
            this.lStartupmsg.AutoSize = true;
            this.lStartupmsg.Location = new System.Drawing.Point(21, 217);
            this.lStartupmsg.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lStartupmsg.Name = "lStartupmsg";
            this.lStartupmsg.Size = new System.Drawing.Size(115, 17);
            this.lStartupmsg.TabIndex = 15;
            this.lStartupmsg.Text = "Startup Message";
            // 
            // tbLanguage
            // 
            this.tbLanguage.Location = new System.Drawing.Point(160, 185);
            this.tbLanguage.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbLanguage.Name = "tbLanguage";
            this.tbLanguage.Size = new System.Drawing.Size(132, 22);
            this.tbLanguage.TabIndex = 7;
            // 
            // lLanguage
            // 
            this.lLanguage.AutoSize = true;
            this.lLanguage.Location = new System.Drawing.Point(21, 188);
            this.lLanguage.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lLanguage.Name = "lLanguage";
            this.lLanguage.Size = new System.Drawing.Size(72, 17);
            this.lLanguage.TabIndex = 14;
            this.lLanguage.Text = "Language";
            // 
            // cbDevelopment
            // 
            this.cbDevelopment.AccessibleDescription = "cbDevelopment";
            this.cbDevelopment.AutoSize = true;
            this.cbDevelopment.Location = new System.Drawing.Point(25, 164);
            this.cbDevelopment.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbDevelopment.Name = "cbDevelopment";
            this.cbDevelopment.Size = new System.Drawing.Size(183, 21);
            this.cbDevelopment.TabIndex = 4;
            this.cbDevelopment.Text = "Start in Developer mode";
            this.cbDevelopment.UseVisualStyleBackColor = true;
            // 
            // tbModel
            // 
            this.tbModel.Location = new System.Drawing.Point(160, 70);
            this.tbModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbModel.Name = "tbModel";
            this.tbModel.Size = new System.Drawing.Size(265, 22);
            this.tbModel.TabIndex = 1;
            // 
            // lModel
            // 
            this.lModel.AutoSize = true;
            this.lModel.Location = new System.Drawing.Point(21, 70);
            this.lModel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lModel.Name = "lModel";
            this.lModel.Size = new System.Drawing.Size(46, 17);
            this.lModel.TabIndex = 7;
            this.lModel.Text = "Model";
            // 
            // cbNoauto
            // 
            this.cbNoauto.AccessibleDescription = "cbDevelopment";
            this.cbNoauto.AutoSize = true;
            this.cbNoauto.Location = new System.Drawing.Point(25, 194);
            this.cbNoauto.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbNoauto.Name = "cbNoauto";
            this.cbNoauto.Size = new System.Drawing.Size(76, 21);
            this.cbNoauto.TabIndex = 5;
            this.cbNoauto.Text = "Noauto";
            this.cbNoauto.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.bOpenFileBin);
            this.groupBox1.Controls.Add(this.lBinDir);
            this.groupBox1.Controls.Add(this.tbBinDir);
            this.groupBox1.Controls.Add(this.bOpenFileLog);
            this.groupBox1.Controls.Add(this.lAxVersion);
            this.groupBox1.Controls.Add(this.cbAxVersion);
            this.groupBox1.Controls.Add(this.tbCompany);
            this.groupBox1.Controls.Add(this.lLog);
            this.groupBox1.Controls.Add(this.tbLog);
            this.groupBox1.Controls.Add(this.lCompany);
            this.groupBox1.Controls.Add(this.lStartupmsg);
            this.groupBox1.Controls.Add(this.tbStartupmsg);
            this.groupBox1.Controls.Add(this.tbName);
            this.groupBox1.Controls.Add(this.tbLanguage);
            this.groupBox1.Controls.Add(this.lLanguage);
            this.groupBox1.Controls.Add(this.lName);
            this.groupBox1.Location = new System.Drawing.Point(16, 10);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox1.Size = new System.Drawing.Size(687, 256);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "General";
            // 
            // bOpenFileBin
            // 
            this.bOpenFileBin.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bOpenFileBin.Image = ((System.Drawing.Image)(resources.GetObject("bOpenFileBin.Image")));
            this.bOpenFileBin.Location = new System.Drawing.Point(562, 88);
            this.bOpenFileBin.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bOpenFileBin.Name = "bOpenFileBin";
            this.bOpenFileBin.Size = new System.Drawing.Size(27, 25);
            this.bOpenFileBin.TabIndex = 3;
            this.bOpenFileBin.Text = "button1";
            this.bOpenFileBin.UseVisualStyleBackColor = true;
            this.bOpenFileBin.Click += new System.EventHandler(this.bOpenFileBin_Click);
            // 
            // lBinDir
            // 
            this.lBinDir.AutoSize = true;
            this.lBinDir.Location = new System.Drawing.Point(21, 92);
            this.lBinDir.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lBinDir.Name = "lBinDir";
            this.lBinDir.Size = new System.Drawing.Size(48, 17);
            this.lBinDir.TabIndex = 11;
            this.lBinDir.Text = "Bin dir";
            // 
            // tbBinDir
            // 
            this.tbBinDir.Location = new System.Drawing.Point(160, 89);
            this.tbBinDir.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbBinDir.Name = "tbBinDir";
            this.tbBinDir.Size = new System.Drawing.Size(399, 22);
            this.tbBinDir.TabIndex = 2;
            // 
            // bOpenFileLog
            // 
            this.bOpenFileLog.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.bOpenFileLog.Image = ((System.Drawing.Image)(resources.GetObject("bOpenFileLog.Image")));
            this.bOpenFileLog.Location = new System.Drawing.Point(562, 118);
            this.bOpenFileLog.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.bOpenFileLog.Name = "bOpenFileLog";
            this.bOpenFileLog.Size = new System.Drawing.Size(27, 25);
            this.bOpenFileLog.TabIndex = 5;
            this.bOpenFileLog.Text = "button1";
            this.bOpenFileLog.UseVisualStyleBackColor = true;
            this.bOpenFileLog.Click += new System.EventHandler(this.bOpenFileLog_Click);
            // 
            // lAxVersion
            // 
            this.lAxVersion.AutoSize = true;
            this.lAxVersion.Location = new System.Drawing.Point(21, 59);
            this.lAxVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lAxVersion.Name = "lAxVersion";
            this.lAxVersion.Size = new System.Drawing.Size(56, 17);
            this.lAxVersion.TabIndex = 10;
            this.lAxVersion.Text = "Version";
            // 
            // cbAxVersion
            // 
            this.cbAxVersion.FormattingEnabled = true;
            this.cbAxVersion.Location = new System.Drawing.Point(160, 55);
            this.cbAxVersion.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbAxVersion.Name = "cbAxVersion";
            this.cbAxVersion.Size = new System.Drawing.Size(132, 24);
            this.cbAxVersion.TabIndex = 1;
            // 
            // tbCompany
            // 
            this.tbCompany.Location = new System.Drawing.Point(160, 153);
            this.tbCompany.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.tbCompany.Name = "tbCompany";
            this.tbCompany.Size = new System.Drawing.Size(132, 22);
            this.tbCompany.TabIndex = 6;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbAOS2);
            this.groupBox2.Controls.Add(this.lAOS2);
            this.groupBox2.Controls.Add(this.cbUseserverprinters);
            this.groupBox2.Controls.Add(this.cbNoauto);
            this.groupBox2.Controls.Add(this.cbDevelopment);
            this.groupBox2.Controls.Add(this.cbAosEncryption);
            this.groupBox2.Controls.Add(this.tbModel);
            this.groupBox2.Controls.Add(this.lModel);
            this.groupBox2.Location = new System.Drawing.Point(16, 273);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox2.Size = new System.Drawing.Size(687, 266);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Connection";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbAol);
            this.groupBox3.Controls.Add(this.cbGlobalbreakpoints);
            this.groupBox3.Controls.Add(this.cbXppdebug);
            this.groupBox3.Controls.Add(this.lAol);
            this.groupBox3.Controls.Add(this.lAolCode);
            this.groupBox3.Controls.Add(this.tbAolCode);
            this.groupBox3.Location = new System.Drawing.Point(16, 546);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.groupBox3.Size = new System.Drawing.Size(687, 175);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Developer";
            // 
            // cbAol
            // 
            this.cbAol.FormattingEnabled = true;
            this.cbAol.Location = new System.Drawing.Point(293, 85);
            this.cbAol.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cbAol.Name = "cbAol";
            this.cbAol.Size = new System.Drawing.Size(160, 24);
            this.cbAol.TabIndex = 3;
            // 
            // EditAxConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(728, 730);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "EditAxConfig";
            this.Text = "EditAxConfig";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lName;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbLog;
        private System.Windows.Forms.Label lLog;
        private System.Windows.Forms.TextBox tbAOS2;
        private System.Windows.Forms.Label lAOS2;
        private System.Windows.Forms.CheckBox cbAosEncryption;
        private System.Windows.Forms.CheckBox cbUseserverprinters;
        private System.Windows.Forms.Label lAol;
        private System.Windows.Forms.TextBox tbAolCode;
        private System.Windows.Forms.Label lAolCode;
        private System.Windows.Forms.CheckBox cbGlobalbreakpoints;
        private System.Windows.Forms.CheckBox cbXppdebug;
        private System.Windows.Forms.Label lCompany;
        private System.Windows.Forms.TextBox tbStartupmsg;
        private System.Windows.Forms.Label lStartupmsg;
        private System.Windows.Forms.TextBox tbLanguage;
        private System.Windows.Forms.Label lLanguage;
        private System.Windows.Forms.CheckBox cbDevelopment;
        private System.Windows.Forms.TextBox tbModel;
        private System.Windows.Forms.Label lModel;
        private System.Windows.Forms.CheckBox cbNoauto;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbCompany;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lAxVersion;
        private System.Windows.Forms.ComboBox cbAxVersion;
        private System.Windows.Forms.ComboBox cbAol;
        private System.Windows.Forms.Button bOpenFileLog;
        private System.Windows.Forms.Button bOpenFileBin;
        private System.Windows.Forms.Label lBinDir;
        private System.Windows.Forms.TextBox tbBinDir;
    }
}
