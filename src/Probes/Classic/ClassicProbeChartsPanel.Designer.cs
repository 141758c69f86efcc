namespace TelriNor.Probes.Classic
{
    partial class ClassicProbeChartsPanel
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

        private void InitializeComponent()
        {
            this.chartEfg = new LiveCharts.WinForms.CartesianChart();
            this.chartCps = new LiveCharts.WinForms.CartesianChart();
            this.SuspendLayout();
            // 
            // chartEfg
            // 
            this.chartEfg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartEfg.Location = new System.Drawing.Point(3, 137);
            this.chartEfg.Name = "chartEfg";
            this.chartEfg.Size = new System.Drawing.Size(920, 128);
            this.chartEfg.TabIndex = 9;
            this.chartEfg.Text = "cartesianChart1";
            // 
            // chartCps
            // 
            this.chartCps.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartCps.Location = new System.Drawing.Point(3, 3);
            this.chartCps.Name = "chartCps";
            this.chartCps.Size = new System.Drawing.Size(920, 128);
            this.chartCps.TabIndex = 8;
            this.chartCps.Text = "cartesianChart1";
            // 
            // ClassicProbeChartsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.chartEfg);
            this.Controls.Add(this.chartCps);
            this.Name = "ClassicProbeChartsPanel";
            this.Size = new System.Drawing.Size(926, 286);
            this.ResumeLayout(false);
        }

        private LiveCharts.WinForms.CartesianChart chartEfg;
        private LiveCharts.WinForms.CartesianChart chartCps;
    }
}
