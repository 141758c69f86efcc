namespace TelriNor {
    partial class MainForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.mnuProbe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartProbe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopProbe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAddEvent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSelectProbe = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuProbeSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuUserLog = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLoadPresets = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAux = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartAux = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopAux = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAuxSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStartExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuStopExternal = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuExternalSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvUserLog = new System.Windows.Forms.DataGridView();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblProbe = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblAux = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblExternal = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblFolder = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserLog)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuProbe,
            this.mnuUserLog,
            this.mnuAux,
            this.mnuExternal,
            this.mnuHelp});
            this.menuStrip.Name = "menuStrip";
            // 
            // mnuProbe
            // 
            this.mnuProbe.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartProbe,
            this.mnuStopProbe,
            this.mnuAddEvent,
            this.mnuSelectProbe,
            this.mnuProbeSettings});
            this.mnuProbe.Name = "mnuProbe";
            this.mnuProbe.Text = "Probe";
            // 
            // mnuStartProbe
            // 
            this.mnuStartProbe.Name = "mnuStartProbe";
            this.mnuStartProbe.Text = "Start";
            this.mnuStartProbe.Click += new System.EventHandler(this.mnuStartProbe_Click);
            // 
            // mnuStopProbe
            // 
            this.mnuStopProbe.Name = "mnuStopProbe";
            this.mnuStopProbe.Text = "Stop";
            this.mnuStopProbe.Click += new System.EventHandler(this.mnuStopProbe_Click);
            // 
            // mnuAddEvent
            // 
            this.mnuAddEvent.Name = "mnuAddEvent";
            this.mnuAddEvent.Text = "Add event...";
            this.mnuAddEvent.Click += new System.EventHandler(this.mnuAddEvent_Click);
            // 
            // mnuSelectProbe
            // 
            this.mnuSelectProbe.Name = "mnuSelectProbe";
            this.mnuSelectProbe.Text = "Select probe...";
            this.mnuSelectProbe.Click += new System.EventHandler(this.mnuSelectProbe_Click);
            // 
            // mnuProbeSettings
            // 
            this.mnuProbeSettings.Name = "mnuProbeSettings";
            this.mnuProbeSettings.Text = "Port settings...";
            this.mnuProbeSettings.Click += new System.EventHandler(this.mnuProbeSettings_Click);
            // 
            // mnuUserLog
            // 
            this.mnuUserLog.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLoadPresets});
            this.mnuUserLog.Name = "mnuUserLog";
            this.mnuUserLog.Text = "User log";
            // 
            // mnuLoadPresets
            // 
            this.mnuLoadPresets.Name = "mnuLoadPresets";
            this.mnuLoadPresets.Text = "Load comment presets...";
            this.mnuLoadPresets.Click += new System.EventHandler(this.mnuLoadPresets_Click);
            // 
            // mnuAux
            // 
            this.mnuAux.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartAux,
            this.mnuStopAux,
            this.mnuAuxSettings});
            this.mnuAux.Name = "mnuAux";
            this.mnuAux.Text = "Aux logger";
            // 
            // mnuStartAux
            // 
            this.mnuStartAux.Name = "mnuStartAux";
            this.mnuStartAux.Text = "Start";
            this.mnuStartAux.Click += new System.EventHandler(this.mnuStartAux_Click);
            // 
            // mnuStopAux
            // 
            this.mnuStopAux.Name = "mnuStopAux";
            this.mnuStopAux.Text = "Stop";
            this.mnuStopAux.Click += new System.EventHandler(this.mnuStopAux_Click);
            // 
            // mnuAuxSettings
            // 
            this.mnuAuxSettings.Name = "mnuAuxSettings";
            this.mnuAuxSettings.Text = "Port settings...";
            this.mnuAuxSettings.Click += new System.EventHandler(this.mnuAuxSettings_Click);
            // 
            // mnuExternal
            // 
            this.mnuExternal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuStartExternal,
            this.mnuStopExternal,
            this.mnuExternalSettings});
            this.mnuExternal.Name = "mnuExternal";
            this.mnuExternal.Text = "External writer";
            // 
            // mnuStartExternal
            // 
            this.mnuStartExternal.Name = "mnuStartExternal";
            this.mnuStartExternal.Text = "Start";
            this.mnuStartExternal.Click += new System.EventHandler(this.mnuStartExternal_Click);
            // 
            // mnuStopExternal
            // 
            this.mnuStopExternal.Name = "mnuStopExternal";
            this.mnuStopExternal.Text = "Stop";
            this.mnuStopExternal.Click += new System.EventHandler(this.mnuStopExternal_Click);
            // 
            // mnuExternalSettings
            // 
            this.mnuExternalSettings.Name = "mnuExternalSettings";
            this.mnuExternalSettings.Text = "Port settings...";
            this.mnuExternalSettings.Click += new System.EventHandler(this.mnuExternalSettings_Click);
            // 
            // mnuHelp
            // 
            this.mnuHelp.Name = "mnuHelp";
            this.mnuHelp.Text = "Help";
            this.mnuHelp.Click += new System.EventHandler(this.mnuHelp_Click);
            // 
            // dgvUserLog
            // 
            this.dgvUserLog.AllowUserToAddRows = false;
            this.dgvUserLog.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvUserLog.Name = "dgvUserLog";
            this.dgvUserLog.TabIndex = 0;
            this.dgvUserLog.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvUserLog_CellEndEdit);
            this.dgvUserLog.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dgvUserLog_CellFormatting);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblProbe,
            this.lblAux,
            this.lblExternal,
            this.lblFolder});
            this.statusStrip.Name = "statusStrip";
            // 
            // lblProbe
            // 
            this.lblProbe.Name = "lblProbe";
            // 
            // lblAux
            // 
            this.lblAux.Name = "lblAux";
            // 
            // lblExternal
            // 
            this.lblExternal.Name = "lblExternal";
            // 
            // lblFolder
            // 
            this.lblFolder.Name = "lblFolder";
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 500);
            this.Controls.Add(this.dgvUserLog);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.Text = "TelriNor";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserLog)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem mnuProbe;
        private System.Windows.Forms.ToolStripMenuItem mnuStartProbe;
        private System.Windows.Forms.ToolStripMenuItem mnuStopProbe;
        private System.Windows.Forms.ToolStripMenuItem mnuAddEvent;
        private System.Windows.Forms.ToolStripMenuItem mnuSelectProbe;
        private System.Windows.Forms.ToolStripMenuItem mnuProbeSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuUserLog;
        private System.Windows.Forms.ToolStripMenuItem mnuLoadPresets;
        private System.Windows.Forms.ToolStripMenuItem mnuAux;
        private System.Windows.Forms.ToolStripMenuItem mnuStartAux;
        private System.Windows.Forms.ToolStripMenuItem mnuStopAux;
        private System.Windows.Forms.ToolStripMenuItem mnuAuxSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuExternal;
        private System.Windows.Forms.ToolStripMenuItem mnuStartExternal;
        private System.Windows.Forms.ToolStripMenuItem mnuStopExternal;
        private System.Windows.Forms.ToolStripMenuItem mnuExternalSettings;
        private System.Windows.Forms.ToolStripMenuItem mnuHelp;
        private System.Windows.Forms.DataGridView dgvUserLog;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel lblProbe;
        private System.Windows.Forms.ToolStripStatusLabel lblAux;
        private System.Windows.Forms.ToolStripStatusLabel lblExternal;
        private System.Windows.Forms.ToolStripStatusLabel lblFolder;
    }
}
