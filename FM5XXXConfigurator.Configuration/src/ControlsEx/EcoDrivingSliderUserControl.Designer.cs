namespace FM5XXXConfigurator.Configuration.ControlsEx
{
    partial class EcoDrivingSliderUserControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EcoDrivingSliderUserControl));
            this.trackBar = new System.Windows.Forms.TrackBar();
            this.valueLabel = new System.Windows.Forms.Label();
            this.valueTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.unitsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).BeginInit();
            this.valueTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // trackBar
            // 
            resources.ApplyResources(this.trackBar, "trackBar");
            this.trackBar.Name = "trackBar";
            this.trackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar.Value = 2;
            // 
            // valueLabel
            // 
            resources.ApplyResources(this.valueLabel, "valueLabel");
            this.valueLabel.Name = "valueLabel";
            // 
            // valueTableLayoutPanel
            // 
            resources.ApplyResources(this.valueTableLayoutPanel, "valueTableLayoutPanel");
            this.valueTableLayoutPanel.Controls.Add(this.valueLabel, 1, 0);
            this.valueTableLayoutPanel.Controls.Add(this.unitsLabel, 2, 0);
            this.valueTableLayoutPanel.Name = "valueTableLayoutPanel";
            // 
            // unitsLabel
            // 
            resources.ApplyResources(this.unitsLabel, "unitsLabel");
            this.unitsLabel.Name = "unitsLabel";
            // 
            // EcoDrivingSliderUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.valueTableLayoutPanel);
            this.Controls.Add(this.trackBar);
            this.Name = "EcoDrivingSliderUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.trackBar)).EndInit();
            this.valueTableLayoutPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        private System.Windows.Forms.TrackBar trackBar;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.TableLayoutPanel valueTableLayoutPanel;
        private System.Windows.Forms.Label unitsLabel;
    }
}
