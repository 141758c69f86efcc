namespace TelriNor.UI {
    partial class StartupForm {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.lblStarting = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblStarting
            // 
            this.lblStarting.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStarting.Name = "lblStarting";
            this.lblStarting.Text = "TelriNor is starting...";
            this.lblStarting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StartupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.Controls.Add(this.lblStarting);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StartupForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TelriNor";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStarting;
    }
}
