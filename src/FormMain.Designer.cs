namespace _6xGPU_mod
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.buttonRebootCancel = new System.Windows.Forms.Button();
            this.checkBoxReboot = new System.Windows.Forms.CheckBox();
            this.buttonReload = new System.Windows.Forms.Button();
            this.checkBoxModifyRegistry = new System.Windows.Forms.CheckBox();
            this.checkBoxForce = new System.Windows.Forms.CheckBox();
            this.buttonOpenCurrentFolder = new System.Windows.Forms.Button();
            this.checkBoxCreateModReg = new System.Windows.Forms.CheckBox();
            this.checkBoxBackupCreate = new System.Windows.Forms.CheckBox();
            this.buttonLogClear = new System.Windows.Forms.Button();
            this.checkBoxLogDate = new System.Windows.Forms.CheckBox();
            this.checkBoxLogEnabled = new System.Windows.Forms.CheckBox();
            this.buttonMod = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.checkBoxLogScroll = new System.Windows.Forms.CheckBox();
            this.dataGridViewHosts = new System.Windows.Forms.DataGridView();
            this.buttonHosts = new System.Windows.Forms.Button();
            this.HostName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Domain = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.UserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Password = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Force = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ModifyRegistry = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.RebootAfter = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CreateModReg = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.CreateBackup = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHosts)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.buttonHelp);
            this.splitContainer1.Panel1.Controls.Add(this.buttonAbout);
            this.splitContainer1.Panel1.Controls.Add(this.buttonRebootCancel);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxReboot);
            this.splitContainer1.Panel1.Controls.Add(this.buttonReload);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxModifyRegistry);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxForce);
            this.splitContainer1.Panel1.Controls.Add(this.buttonOpenCurrentFolder);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxCreateModReg);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxBackupCreate);
            this.splitContainer1.Panel1.Controls.Add(this.buttonLogClear);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxLogDate);
            this.splitContainer1.Panel1.Controls.Add(this.checkBoxLogEnabled);
            this.splitContainer1.Panel1.Controls.Add(this.buttonMod);
            this.splitContainer1.Panel1MinSize = 76;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.textBoxLog);
            this.splitContainer1.Panel2.Controls.Add(this.dataGridViewHosts);
            this.splitContainer1.Panel2.Controls.Add(this.checkBoxLogScroll);
            this.splitContainer1.Panel2.Controls.Add(this.buttonHosts);
            this.splitContainer1.Size = new System.Drawing.Size(632, 373);
            this.splitContainer1.SplitterDistance = 76;
            this.splitContainer1.TabIndex = 0;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Location = new System.Drawing.Point(255, 41);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(75, 23);
            this.buttonHelp.TabIndex = 7;
            this.buttonHelp.Text = "&Help";
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Location = new System.Drawing.Point(174, 41);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(75, 23);
            this.buttonAbout.TabIndex = 6;
            this.buttonAbout.Text = "&About";
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // buttonRebootCancel
            // 
            this.buttonRebootCancel.Enabled = false;
            this.buttonRebootCancel.Location = new System.Drawing.Point(174, 12);
            this.buttonRebootCancel.Name = "buttonRebootCancel";
            this.buttonRebootCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonRebootCancel.TabIndex = 2;
            this.buttonRebootCancel.Text = "S&top Reboot";
            this.buttonRebootCancel.UseVisualStyleBackColor = true;
            this.buttonRebootCancel.Click += new System.EventHandler(this.buttonRebootCancel_Click);
            // 
            // checkBoxReboot
            // 
            this.checkBoxReboot.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxReboot.AutoSize = true;
            this.checkBoxReboot.Location = new System.Drawing.Point(341, 44);
            this.checkBoxReboot.Name = "checkBoxReboot";
            this.checkBoxReboot.Size = new System.Drawing.Size(86, 17);
            this.checkBoxReboot.TabIndex = 12;
            this.checkBoxReboot.Text = "R&eboot After";
            this.checkBoxReboot.UseVisualStyleBackColor = true;
            // 
            // buttonReload
            // 
            this.buttonReload.Location = new System.Drawing.Point(12, 41);
            this.buttonReload.Name = "buttonReload";
            this.buttonReload.Size = new System.Drawing.Size(75, 23);
            this.buttonReload.TabIndex = 3;
            this.buttonReload.Text = "&Reload";
            this.buttonReload.UseVisualStyleBackColor = true;
            this.buttonReload.Click += new System.EventHandler(this.buttonReload_Click);
            // 
            // checkBoxModifyRegistry
            // 
            this.checkBoxModifyRegistry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxModifyRegistry.AutoSize = true;
            this.checkBoxModifyRegistry.Location = new System.Drawing.Point(341, 15);
            this.checkBoxModifyRegistry.Name = "checkBoxModifyRegistry";
            this.checkBoxModifyRegistry.Size = new System.Drawing.Size(98, 17);
            this.checkBoxModifyRegistry.TabIndex = 11;
            this.checkBoxModifyRegistry.Text = "Modify Registr&y";
            this.checkBoxModifyRegistry.UseVisualStyleBackColor = true;
            this.checkBoxModifyRegistry.CheckedChanged += new System.EventHandler(this.checkBoxModifyRegistry_CheckedChanged);
            // 
            // checkBoxForce
            // 
            this.checkBoxForce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxForce.AutoSize = true;
            this.checkBoxForce.Location = new System.Drawing.Point(282, 15);
            this.checkBoxForce.Name = "checkBoxForce";
            this.checkBoxForce.Size = new System.Drawing.Size(53, 17);
            this.checkBoxForce.TabIndex = 10;
            this.checkBoxForce.Text = "&Force";
            this.checkBoxForce.UseVisualStyleBackColor = true;
            // 
            // buttonOpenCurrentFolder
            // 
            this.buttonOpenCurrentFolder.Location = new System.Drawing.Point(93, 41);
            this.buttonOpenCurrentFolder.Name = "buttonOpenCurrentFolder";
            this.buttonOpenCurrentFolder.Size = new System.Drawing.Size(75, 23);
            this.buttonOpenCurrentFolder.TabIndex = 4;
            this.buttonOpenCurrentFolder.Text = "&Open Folder";
            this.buttonOpenCurrentFolder.UseVisualStyleBackColor = true;
            this.buttonOpenCurrentFolder.Click += new System.EventHandler(this.buttonOpenCurrentFolder_Click);
            // 
            // checkBoxCreateModReg
            // 
            this.checkBoxCreateModReg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxCreateModReg.AutoSize = true;
            this.checkBoxCreateModReg.Checked = true;
            this.checkBoxCreateModReg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxCreateModReg.Location = new System.Drawing.Point(445, 15);
            this.checkBoxCreateModReg.Name = "checkBoxCreateModReg";
            this.checkBoxCreateModReg.Size = new System.Drawing.Size(99, 17);
            this.checkBoxCreateModReg.TabIndex = 13;
            this.checkBoxCreateModReg.Text = "Create Mod re&g";
            this.checkBoxCreateModReg.UseVisualStyleBackColor = true;
            // 
            // checkBoxBackupCreate
            // 
            this.checkBoxBackupCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxBackupCreate.AutoSize = true;
            this.checkBoxBackupCreate.Checked = true;
            this.checkBoxBackupCreate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBackupCreate.Location = new System.Drawing.Point(445, 44);
            this.checkBoxBackupCreate.Name = "checkBoxBackupCreate";
            this.checkBoxBackupCreate.Size = new System.Drawing.Size(97, 17);
            this.checkBoxBackupCreate.TabIndex = 14;
            this.checkBoxBackupCreate.Text = "Create &Backup";
            this.checkBoxBackupCreate.UseVisualStyleBackColor = true;
            // 
            // buttonLogClear
            // 
            this.buttonLogClear.Location = new System.Drawing.Point(93, 12);
            this.buttonLogClear.Name = "buttonLogClear";
            this.buttonLogClear.Size = new System.Drawing.Size(75, 23);
            this.buttonLogClear.TabIndex = 1;
            this.buttonLogClear.Text = "&Clear Log";
            this.buttonLogClear.UseVisualStyleBackColor = true;
            this.buttonLogClear.Click += new System.EventHandler(this.buttonLogClear_Click);
            // 
            // checkBoxLogDate
            // 
            this.checkBoxLogDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogDate.AutoSize = true;
            this.checkBoxLogDate.Checked = true;
            this.checkBoxLogDate.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogDate.Location = new System.Drawing.Point(550, 44);
            this.checkBoxLogDate.Name = "checkBoxLogDate";
            this.checkBoxLogDate.Size = new System.Drawing.Size(70, 17);
            this.checkBoxLogDate.TabIndex = 16;
            this.checkBoxLogDate.Text = "Log &Date";
            this.checkBoxLogDate.UseVisualStyleBackColor = true;
            // 
            // checkBoxLogEnabled
            // 
            this.checkBoxLogEnabled.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogEnabled.AutoSize = true;
            this.checkBoxLogEnabled.Checked = true;
            this.checkBoxLogEnabled.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogEnabled.Location = new System.Drawing.Point(550, 15);
            this.checkBoxLogEnabled.Name = "checkBoxLogEnabled";
            this.checkBoxLogEnabled.Size = new System.Drawing.Size(44, 17);
            this.checkBoxLogEnabled.TabIndex = 15;
            this.checkBoxLogEnabled.Text = "&Log";
            this.checkBoxLogEnabled.UseVisualStyleBackColor = true;
            // 
            // buttonMod
            // 
            this.buttonMod.Location = new System.Drawing.Point(12, 12);
            this.buttonMod.Name = "buttonMod";
            this.buttonMod.Size = new System.Drawing.Size(75, 23);
            this.buttonMod.TabIndex = 0;
            this.buttonMod.Text = "&Mod";
            this.buttonMod.UseVisualStyleBackColor = true;
            this.buttonMod.Click += new System.EventHandler(this.buttonMod_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxLog.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxLog.Location = new System.Drawing.Point(0, 0);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ReadOnly = true;
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(632, 293);
            this.textBoxLog.TabIndex = 0;
            this.textBoxLog.WordWrap = false;
            // 
            // checkBoxLogScroll
            // 
            this.checkBoxLogScroll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBoxLogScroll.AutoSize = true;
            this.checkBoxLogScroll.Checked = true;
            this.checkBoxLogScroll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLogScroll.Location = new System.Drawing.Point(250, 129);
            this.checkBoxLogScroll.Name = "checkBoxLogScroll";
            this.checkBoxLogScroll.Size = new System.Drawing.Size(73, 17);
            this.checkBoxLogScroll.TabIndex = 3;
            this.checkBoxLogScroll.Text = "Log Scroll";
            this.checkBoxLogScroll.UseVisualStyleBackColor = true;
            this.checkBoxLogScroll.Visible = false;
            // 
            // dataGridViewHosts
            // 
            this.dataGridViewHosts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewHosts.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewHosts.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHosts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.HostName,
            this.Domain,
            this.UserName,
            this.Password,
            this.Force,
            this.ModifyRegistry,
            this.RebootAfter,
            this.CreateModReg,
            this.CreateBackup});
            this.dataGridViewHosts.Location = new System.Drawing.Point(0, 17);
            this.dataGridViewHosts.Name = "dataGridViewHosts";
            this.dataGridViewHosts.Size = new System.Drawing.Size(608, 54);
            this.dataGridViewHosts.TabIndex = 8;
            this.dataGridViewHosts.Visible = false;
            this.dataGridViewHosts.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridViewHosts_CellFormatting);
            this.dataGridViewHosts.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridViewHosts_EditingControlShowing);
            this.dataGridViewHosts.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridViewHosts_RowsAdded);
            this.dataGridViewHosts.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.dataGridViewHosts_RowsRemoved);
            // 
            // buttonHosts
            // 
            this.buttonHosts.Location = new System.Drawing.Point(115, 114);
            this.buttonHosts.Name = "buttonHosts";
            this.buttonHosts.Size = new System.Drawing.Size(75, 23);
            this.buttonHosts.TabIndex = 5;
            this.buttonHosts.Text = "Ho&sts...";
            this.buttonHosts.UseVisualStyleBackColor = true;
            this.buttonHosts.Visible = false;
            this.buttonHosts.Click += new System.EventHandler(this.buttonHosts_Click);
            // 
            // HostName
            // 
            this.HostName.HeaderText = "Host Name";
            this.HostName.Name = "HostName";
            this.HostName.ToolTipText = "Host Name or IP";
            // 
            // Domain
            // 
            this.Domain.HeaderText = "Domain";
            this.Domain.Name = "Domain";
            // 
            // UserName
            // 
            this.UserName.HeaderText = "User Name";
            this.UserName.Name = "UserName";
            this.UserName.ToolTipText = "User Name";
            // 
            // Password
            // 
            this.Password.HeaderText = "Password";
            this.Password.Name = "Password";
            this.Password.ToolTipText = "Password";
            // 
            // Force
            // 
            this.Force.HeaderText = "Force";
            this.Force.Name = "Force";
            // 
            // ModifyRegistry
            // 
            this.ModifyRegistry.HeaderText = "Modify Registry";
            this.ModifyRegistry.Name = "ModifyRegistry";
            // 
            // RebootAfter
            // 
            this.RebootAfter.HeaderText = "Reboot After";
            this.RebootAfter.Name = "RebootAfter";
            // 
            // CreateModReg
            // 
            this.CreateModReg.HeaderText = "Create Mod Reg";
            this.CreateModReg.Name = "CreateModReg";
            // 
            // CreateBackup
            // 
            this.CreateBackup.HeaderText = "Create Backup";
            this.CreateBackup.Name = "CreateBackup";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 373);
            this.Controls.Add(this.splitContainer1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(640, 250);
            this.Name = "FormMain";
            this.Text = "6xGPU mod";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.Shown += new System.EventHandler(this.FormMain_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormMain_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHosts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Button buttonMod;
        private System.Windows.Forms.CheckBox checkBoxLogEnabled;
        private System.Windows.Forms.CheckBox checkBoxLogDate;
        private System.Windows.Forms.CheckBox checkBoxLogScroll;
        private System.Windows.Forms.Button buttonLogClear;
        private System.Windows.Forms.CheckBox checkBoxBackupCreate;
        private System.Windows.Forms.CheckBox checkBoxCreateModReg;
        private System.Windows.Forms.Button buttonOpenCurrentFolder;
        private System.Windows.Forms.CheckBox checkBoxForce;
        private System.Windows.Forms.CheckBox checkBoxModifyRegistry;
        private System.Windows.Forms.Button buttonReload;
        private System.Windows.Forms.CheckBox checkBoxReboot;
        private System.Windows.Forms.Button buttonRebootCancel;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.DataGridView dataGridViewHosts;
        private System.Windows.Forms.Button buttonHosts;
        private System.Windows.Forms.DataGridViewTextBoxColumn HostName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Domain;
        private System.Windows.Forms.DataGridViewTextBoxColumn UserName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Password;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Force;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ModifyRegistry;
        private System.Windows.Forms.DataGridViewCheckBoxColumn RebootAfter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CreateModReg;
        private System.Windows.Forms.DataGridViewCheckBoxColumn CreateBackup;
    }
}
