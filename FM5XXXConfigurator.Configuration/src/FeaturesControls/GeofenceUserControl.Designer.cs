namespace FM5XXXConfigurator.Configuration.FeaturesControls
{
    public partial class GeofenceUserControl
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeofenceUserControl));
            this.geofenceZoneCaptionLabel = new System.Windows.Forms.Label();
            this.geofencingZoneComboBox = new System.Windows.Forms.ComboBox();
            this.frameTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.shapeCaptionLabel = new System.Windows.Forms.Label();
            this.shapeTypeComboBox = new System.Windows.Forms.ComboBox();
            this.priorityCaptionLabel = new System.Windows.Forms.Label();
            this.enterEventCaptionLabel = new System.Windows.Forms.Label();
            this.priorityComboBox = new System.Windows.Forms.ComboBox();
            this.generateEventComboBox = new System.Windows.Forms.ComboBox();
            this.geofencingZoneTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.frameBorderCaptionLabel = new System.Windows.Forms.Label();
            this.frameBorderSizeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.frameBorderUnitsLabel = new System.Windows.Forms.Label();
            this.circlTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.radiusLabel = new System.Windows.Forms.Label();
            this.rTextBox = new System.Windows.Forms.TextBox();
            this.radiusUnitsLabel = new System.Windows.Forms.Label();
            this.xLabel = new System.Windows.Forms.Label();
            this.yLabel = new System.Windows.Forms.Label();
            this.xTextBox = new System.Windows.Forms.TextBox();
            this.yTextBox = new System.Windows.Forms.TextBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.pictureGeofencing = new System.Windows.Forms.TableLayoutPanel();
            this.geofenceGroupBox = new System.Windows.Forms.GroupBox();
            this.rectTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.longitude1CaptionLabel = new System.Windows.Forms.Label();
            this.latitude1CaptionLabel = new System.Windows.Forms.Label();
            this.longitude1TextBox = new System.Windows.Forms.TextBox();
            this.latitude1TextBox = new System.Windows.Forms.TextBox();
            this.longitude2CaptionLabel = new System.Windows.Forms.Label();
            this.latitude2CaptionLabel = new System.Windows.Forms.Label();
            this.longitude2TextBox = new System.Windows.Forms.TextBox();
            this.latitude2TextBox = new System.Windows.Forms.TextBox();
            this.autoGeofencingGroupBox = new System.Windows.Forms.GroupBox();
            this.autoGeofencingTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoGeofencingActivationTimeoutCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingGenerateEventCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingActivationTimoutNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoGeofencingEventComboBox = new System.Windows.Forms.ComboBox();
            this.autoGeofencingDeactivateByCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingDeactivateByComboBox = new System.Windows.Forms.ComboBox();
            this.autoGeofencingPriorityComboBox = new System.Windows.Forms.ComboBox();
            this.iButtonsListCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingPriorityCaptionLabel = new System.Windows.Forms.Label();
            this.iButton = new System.Windows.Forms.Button();
            this.pictureAutoGeofencing = new System.Windows.Forms.TableLayoutPanel();
            this.autoGeofencingRadiusTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoGeofencingRadiusUnitsLabel = new System.Windows.Forms.Label();
            this.autoGeofencingRadiusCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingRadiusNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.autoGeofencingActivationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.autoGeofencingActivateCaptionLabel = new System.Windows.Forms.Label();
            this.autoGeofencingActivateComboBox = new System.Windows.Forms.ComboBox();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.mainGroupBox.SuspendLayout();
            this.frameTableLayoutPanel.SuspendLayout();
            this.geofencingZoneTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameBorderSizeNumericUpDown)).BeginInit();
            this.circlTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.geofenceGroupBox.SuspendLayout();
            this.rectTableLayoutPanel.SuspendLayout();
            this.autoGeofencingGroupBox.SuspendLayout();
            this.autoGeofencingTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationTimoutNumericUpDown)).BeginInit();
            this.autoGeofencingRadiusTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingRadiusNumericUpDown)).BeginInit();
            this.autoGeofencingActivationTableLayoutPanel.SuspendLayout();
            this.mainPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.mainPanel);
            resources.ApplyResources(this.mainGroupBox, "mainGroupBox");
            // 
            // geofenceZoneCaptionLabel
            // 
            resources.ApplyResources(this.geofenceZoneCaptionLabel, "geofenceZoneCaptionLabel");
            this.geofenceZoneCaptionLabel.Name = "geofenceZoneCaptionLabel";
            // 
            // geofencingZoneComboBox
            // 
            resources.ApplyResources(this.geofencingZoneComboBox, "geofencingZoneComboBox");
            this.geofencingZoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.geofencingZoneComboBox.FormattingEnabled = true;
            this.geofencingZoneComboBox.Name = "geofencingZoneComboBox";
            this.geofencingZoneComboBox.SelectedIndexChanged += new System.EventHandler(this.zoneComboBox_SelectedIndexChanged);
            // 
            // frameTableLayoutPanel
            // 
            resources.ApplyResources(this.frameTableLayoutPanel, "frameTableLayoutPanel");
            this.frameTableLayoutPanel.Controls.Add(this.shapeCaptionLabel, 0, 0);
            this.frameTableLayoutPanel.Controls.Add(this.shapeTypeComboBox, 1, 0);
            this.frameTableLayoutPanel.Controls.Add(this.priorityCaptionLabel, 0, 1);
            this.frameTableLayoutPanel.Controls.Add(this.enterEventCaptionLabel, 0, 2);
            this.frameTableLayoutPanel.Controls.Add(this.priorityComboBox, 1, 1);
            this.frameTableLayoutPanel.Controls.Add(this.generateEventComboBox, 1, 2);
            this.frameTableLayoutPanel.Name = "frameTableLayoutPanel";
            // 
            // shapeCaptionLabel
            // 
            resources.ApplyResources(this.shapeCaptionLabel, "shapeCaptionLabel");
            this.shapeCaptionLabel.Name = "shapeCaptionLabel";
            // 
            // shapeTypeComboBox
            // 
            resources.ApplyResources(this.shapeTypeComboBox, "shapeTypeComboBox");
            this.shapeTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shapeTypeComboBox.FormattingEnabled = true;
            this.shapeTypeComboBox.Name = "shapeTypeComboBox";
            this.shapeTypeComboBox.SelectedValueChanged += new System.EventHandler(this.shapeTypeComboBox_SelectedValueChanged);
            // 
            // priorityCaptionLabel
            // 
            resources.ApplyResources(this.priorityCaptionLabel, "priorityCaptionLabel");
            this.priorityCaptionLabel.Name = "priorityCaptionLabel";
            // 
            // enterEventCaptionLabel
            // 
            resources.ApplyResources(this.enterEventCaptionLabel, "enterEventCaptionLabel");
            this.enterEventCaptionLabel.Name = "enterEventCaptionLabel";
            // 
            // priorityComboBox
            // 
            this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.priorityComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.priorityComboBox, "priorityComboBox");
            this.priorityComboBox.Name = "priorityComboBox";
            // 
            // generateEventComboBox
            // 
            this.generateEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.generateEventComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.generateEventComboBox, "generateEventComboBox");
            this.generateEventComboBox.Name = "generateEventComboBox";
            // 
            // geofencingZoneTableLayoutPanel
            // 
            resources.ApplyResources(this.geofencingZoneTableLayoutPanel, "geofencingZoneTableLayoutPanel");
            this.geofencingZoneTableLayoutPanel.Controls.Add(this.geofencingZoneComboBox, 1, 1);
            this.geofencingZoneTableLayoutPanel.Controls.Add(this.geofenceZoneCaptionLabel, 0, 1);
            this.geofencingZoneTableLayoutPanel.Controls.Add(this.frameBorderCaptionLabel, 0, 0);
            this.geofencingZoneTableLayoutPanel.Controls.Add(this.frameBorderSizeNumericUpDown, 1, 0);
            this.geofencingZoneTableLayoutPanel.Controls.Add(this.frameBorderUnitsLabel, 2, 0);
            this.geofencingZoneTableLayoutPanel.Name = "geofencingZoneTableLayoutPanel";
            // 
            // frameBorderCaptionLabel
            // 
            resources.ApplyResources(this.frameBorderCaptionLabel, "frameBorderCaptionLabel");
            this.frameBorderCaptionLabel.Name = "frameBorderCaptionLabel";
            // 
            // frameBorderSizeNumericUpDown
            // 
            resources.ApplyResources(this.frameBorderSizeNumericUpDown, "frameBorderSizeNumericUpDown");
            this.frameBorderSizeNumericUpDown.Maximum = new decimal(new int[] {
            2000000000,
            0,
            0,
            0});
            this.frameBorderSizeNumericUpDown.Name = "frameBorderSizeNumericUpDown";
            this.frameBorderSizeNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
            // 
            // frameBorderUnitsLabel
            // 
            resources.ApplyResources(this.frameBorderUnitsLabel, "frameBorderUnitsLabel");
            this.frameBorderUnitsLabel.Name = "frameBorderUnitsLabel";
            // 
            // circlTableLayoutPanel
            // 
            resources.ApplyResources(this.circlTableLayoutPanel, "circlTableLayoutPanel");
            this.circlTableLayoutPanel.Controls.Add(this.radiusLabel, 0, 2);
            this.circlTableLayoutPanel.Controls.Add(this.rTextBox, 1, 2);
            this.circlTableLayoutPanel.Controls.Add(this.radiusUnitsLabel, 2, 2);
            this.circlTableLayoutPanel.Controls.Add(this.xLabel, 0, 1);
            this.circlTableLayoutPanel.Controls.Add(this.yLabel, 0, 0);
            this.circlTableLayoutPanel.Controls.Add(this.xTextBox, 1, 1);
            this.circlTableLayoutPanel.Controls.Add(this.yTextBox, 1, 0);
            this.circlTableLayoutPanel.Name = "circlTableLayoutPanel";
            // 
            // radiusLabel
            // 
            resources.ApplyResources(this.radiusLabel, "radiusLabel");
            this.radiusLabel.Name = "radiusLabel";
            // 
            // rTextBox
            // 
            resources.ApplyResources(this.rTextBox, "rTextBox");
            this.rTextBox.Name = "rTextBox";
            // 
            // radiusUnitsLabel
            // 
            resources.ApplyResources(this.radiusUnitsLabel, "radiusUnitsLabel");
            this.radiusUnitsLabel.Name = "radiusUnitsLabel";
            // 
            // xLabel
            // 
            resources.ApplyResources(this.xLabel, "xLabel");
            this.xLabel.Name = "xLabel";
            // 
            // yLabel
            // 
            resources.ApplyResources(this.yLabel, "yLabel");
            this.yLabel.Name = "yLabel";
            // 
            // xTextBox
            // 
            resources.ApplyResources(this.xTextBox, "xTextBox");
            this.xTextBox.Name = "xTextBox";
            // 
            // yTextBox
            // 
            resources.ApplyResources(this.yTextBox, "yTextBox");
            this.yTextBox.Name = "yTextBox";
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // pictureGeofencing
            // 
            resources.ApplyResources(this.pictureGeofencing, "pictureGeofencing");
            this.pictureGeofencing.Name = "pictureGeofencing";
            // 
            // geofenceGroupBox
            // 
            this.geofenceGroupBox.Controls.Add(this.rectTableLayoutPanel);
            this.geofenceGroupBox.Controls.Add(this.circlTableLayoutPanel);
            this.geofenceGroupBox.Controls.Add(this.geofencingZoneTableLayoutPanel);
            this.geofenceGroupBox.Controls.Add(this.pictureGeofencing);
            this.geofenceGroupBox.Controls.Add(this.frameTableLayoutPanel);
            resources.ApplyResources(this.geofenceGroupBox, "geofenceGroupBox");
            this.geofenceGroupBox.Name = "geofenceGroupBox";
            this.geofenceGroupBox.TabStop = false;
            // 
            // rectTableLayoutPanel
            // 
            resources.ApplyResources(this.rectTableLayoutPanel, "rectTableLayoutPanel");
            this.rectTableLayoutPanel.Controls.Add(this.longitude1CaptionLabel, 0, 1);
            this.rectTableLayoutPanel.Controls.Add(this.latitude1CaptionLabel, 0, 0);
            this.rectTableLayoutPanel.Controls.Add(this.longitude1TextBox, 1, 1);
            this.rectTableLayoutPanel.Controls.Add(this.latitude1TextBox, 1, 0);
            this.rectTableLayoutPanel.Controls.Add(this.longitude2CaptionLabel, 0, 3);
            this.rectTableLayoutPanel.Controls.Add(this.latitude2CaptionLabel, 0, 2);
            this.rectTableLayoutPanel.Controls.Add(this.longitude2TextBox, 1, 3);
            this.rectTableLayoutPanel.Controls.Add(this.latitude2TextBox, 1, 2);
            this.rectTableLayoutPanel.Name = "rectTableLayoutPanel";
            // 
            // longitude1CaptionLabel
            // 
            resources.ApplyResources(this.longitude1CaptionLabel, "longitude1CaptionLabel");
            this.longitude1CaptionLabel.Name = "longitude1CaptionLabel";
            // 
            // latitude1CaptionLabel
            // 
            resources.ApplyResources(this.latitude1CaptionLabel, "latitude1CaptionLabel");
            this.latitude1CaptionLabel.Name = "latitude1CaptionLabel";
            // 
            // longitude1TextBox
            // 
            resources.ApplyResources(this.longitude1TextBox, "longitude1TextBox");
            this.longitude1TextBox.Name = "longitude1TextBox";
            // 
            // latitude1TextBox
            // 
            resources.ApplyResources(this.latitude1TextBox, "latitude1TextBox");
            this.latitude1TextBox.Name = "latitude1TextBox";
            // 
            // longitude2CaptionLabel
            // 
            resources.ApplyResources(this.longitude2CaptionLabel, "longitude2CaptionLabel");
            this.longitude2CaptionLabel.Name = "longitude2CaptionLabel";
            // 
            // latitude2CaptionLabel
            // 
            resources.ApplyResources(this.latitude2CaptionLabel, "latitude2CaptionLabel");
            this.latitude2CaptionLabel.Name = "latitude2CaptionLabel";
            // 
            // longitude2TextBox
            // 
            resources.ApplyResources(this.longitude2TextBox, "longitude2TextBox");
            this.longitude2TextBox.Name = "longitude2TextBox";
            // 
            // latitude2TextBox
            // 
            resources.ApplyResources(this.latitude2TextBox, "latitude2TextBox");
            this.latitude2TextBox.Name = "latitude2TextBox";
            // 
            // autoGeofencingGroupBox
            // 
            this.autoGeofencingGroupBox.Controls.Add(this.autoGeofencingTableLayoutPanel);
            this.autoGeofencingGroupBox.Controls.Add(this.pictureAutoGeofencing);
            this.autoGeofencingGroupBox.Controls.Add(this.autoGeofencingRadiusTableLayoutPanel);
            this.autoGeofencingGroupBox.Controls.Add(this.autoGeofencingActivationTableLayoutPanel);
            resources.ApplyResources(this.autoGeofencingGroupBox, "autoGeofencingGroupBox");
            this.autoGeofencingGroupBox.Name = "autoGeofencingGroupBox";
            this.autoGeofencingGroupBox.TabStop = false;
            // 
            // autoGeofencingTableLayoutPanel
            // 
            resources.ApplyResources(this.autoGeofencingTableLayoutPanel, "autoGeofencingTableLayoutPanel");
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingActivationTimeoutCaptionLabel, 0, 0);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingGenerateEventCaptionLabel, 0, 4);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingActivationTimoutNumericUpDown, 1, 0);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingEventComboBox, 1, 4);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingDeactivateByCaptionLabel, 0, 1);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingDeactivateByComboBox, 1, 1);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingPriorityComboBox, 1, 3);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.iButtonsListCaptionLabel, 0, 2);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.autoGeofencingPriorityCaptionLabel, 0, 3);
            this.autoGeofencingTableLayoutPanel.Controls.Add(this.iButton, 1, 2);
            this.autoGeofencingTableLayoutPanel.Name = "autoGeofencingTableLayoutPanel";
            // 
            // autoGeofencingActivationTimeoutCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingActivationTimeoutCaptionLabel, "autoGeofencingActivationTimeoutCaptionLabel");
            this.autoGeofencingActivationTimeoutCaptionLabel.Name = "autoGeofencingActivationTimeoutCaptionLabel";
            // 
            // autoGeofencingGenerateEventCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingGenerateEventCaptionLabel, "autoGeofencingGenerateEventCaptionLabel");
            this.autoGeofencingGenerateEventCaptionLabel.Name = "autoGeofencingGenerateEventCaptionLabel";
            // 
            // autoGeofencingActivationTimoutNumericUpDown
            // 
            resources.ApplyResources(this.autoGeofencingActivationTimoutNumericUpDown, "autoGeofencingActivationTimoutNumericUpDown");
            this.autoGeofencingActivationTimoutNumericUpDown.Name = "autoGeofencingActivationTimoutNumericUpDown";
            this.autoGeofencingActivationTimoutNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
            // 
            // autoGeofencingEventComboBox
            // 
            resources.ApplyResources(this.autoGeofencingEventComboBox, "autoGeofencingEventComboBox");
            this.autoGeofencingEventComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoGeofencingEventComboBox.FormattingEnabled = true;
            this.autoGeofencingEventComboBox.Name = "autoGeofencingEventComboBox";
            // 
            // autoGeofencingDeactivateByCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingDeactivateByCaptionLabel, "autoGeofencingDeactivateByCaptionLabel");
            this.autoGeofencingDeactivateByCaptionLabel.Name = "autoGeofencingDeactivateByCaptionLabel";
            // 
            // autoGeofencingDeactivateByComboBox
            // 
            resources.ApplyResources(this.autoGeofencingDeactivateByComboBox, "autoGeofencingDeactivateByComboBox");
            this.autoGeofencingDeactivateByComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoGeofencingDeactivateByComboBox.FormattingEnabled = true;
            this.autoGeofencingDeactivateByComboBox.Name = "autoGeofencingDeactivateByComboBox";
            this.autoGeofencingDeactivateByComboBox.SelectedIndexChanged += new System.EventHandler(this.autoGeofencingDeactivateByComboBox_SelectedIndexChanged);
            // 
            // autoGeofencingPriorityComboBox
            // 
            resources.ApplyResources(this.autoGeofencingPriorityComboBox, "autoGeofencingPriorityComboBox");
            this.autoGeofencingPriorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoGeofencingPriorityComboBox.FormattingEnabled = true;
            this.autoGeofencingPriorityComboBox.Name = "autoGeofencingPriorityComboBox";
            // 
            // iButtonsListCaptionLabel
            // 
            resources.ApplyResources(this.iButtonsListCaptionLabel, "iButtonsListCaptionLabel");
            this.iButtonsListCaptionLabel.Name = "iButtonsListCaptionLabel";
            // 
            // autoGeofencingPriorityCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingPriorityCaptionLabel, "autoGeofencingPriorityCaptionLabel");
            this.autoGeofencingPriorityCaptionLabel.Name = "autoGeofencingPriorityCaptionLabel";
            // 
            // iButton
            // 
            resources.ApplyResources(this.iButton, "iButton");
            this.iButton.Name = "iButton";
            this.iButton.UseVisualStyleBackColor = true;
            this.iButton.Click += new System.EventHandler(this.iButton_Click);
            // 
            // pictureAutoGeofencing
            // 
            resources.ApplyResources(this.pictureAutoGeofencing, "pictureAutoGeofencing");
            this.pictureAutoGeofencing.Name = "pictureAutoGeofencing";
            // 
            // autoGeofencingRadiusTableLayoutPanel
            // 
            resources.ApplyResources(this.autoGeofencingRadiusTableLayoutPanel, "autoGeofencingRadiusTableLayoutPanel");
            this.autoGeofencingRadiusTableLayoutPanel.Controls.Add(this.autoGeofencingRadiusUnitsLabel, 2, 0);
            this.autoGeofencingRadiusTableLayoutPanel.Controls.Add(this.autoGeofencingRadiusCaptionLabel, 0, 0);
            this.autoGeofencingRadiusTableLayoutPanel.Controls.Add(this.autoGeofencingRadiusNumericUpDown, 1, 0);
            this.autoGeofencingRadiusTableLayoutPanel.Name = "autoGeofencingRadiusTableLayoutPanel";
            // 
            // autoGeofencingRadiusUnitsLabel
            // 
            resources.ApplyResources(this.autoGeofencingRadiusUnitsLabel, "autoGeofencingRadiusUnitsLabel");
            this.autoGeofencingRadiusUnitsLabel.Name = "autoGeofencingRadiusUnitsLabel";
            // 
            // autoGeofencingRadiusCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingRadiusCaptionLabel, "autoGeofencingRadiusCaptionLabel");
            this.autoGeofencingRadiusCaptionLabel.Name = "autoGeofencingRadiusCaptionLabel";
            // 
            // autoGeofencingRadiusNumericUpDown
            // 
            resources.ApplyResources(this.autoGeofencingRadiusNumericUpDown, "autoGeofencingRadiusNumericUpDown");
            this.autoGeofencingRadiusNumericUpDown.Name = "autoGeofencingRadiusNumericUpDown";
            this.autoGeofencingRadiusNumericUpDown.Validating += new System.ComponentModel.CancelEventHandler(this.NumericUpDown_Validating);
            // 
            // autoGeofencingActivationTableLayoutPanel
            // 
            resources.ApplyResources(this.autoGeofencingActivationTableLayoutPanel, "autoGeofencingActivationTableLayoutPanel");
            this.autoGeofencingActivationTableLayoutPanel.Controls.Add(this.autoGeofencingActivateCaptionLabel, 0, 0);
            this.autoGeofencingActivationTableLayoutPanel.Controls.Add(this.autoGeofencingActivateComboBox, 1, 0);
            this.autoGeofencingActivationTableLayoutPanel.Name = "autoGeofencingActivationTableLayoutPanel";
            // 
            // autoGeofencingActivateCaptionLabel
            // 
            resources.ApplyResources(this.autoGeofencingActivateCaptionLabel, "autoGeofencingActivateCaptionLabel");
            this.autoGeofencingActivateCaptionLabel.Name = "autoGeofencingActivateCaptionLabel";
            // 
            // autoGeofencingActivateComboBox
            // 
            resources.ApplyResources(this.autoGeofencingActivateComboBox, "autoGeofencingActivateComboBox");
            this.autoGeofencingActivateComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.autoGeofencingActivateComboBox.FormattingEnabled = true;
            this.autoGeofencingActivateComboBox.Name = "autoGeofencingActivateComboBox";
            this.autoGeofencingActivateComboBox.SelectedIndexChanged += new System.EventHandler(this.autoGeofencingActivateComboBox_SelectedIndexChanged);
            // 
            // mainPanel
            // 
            resources.ApplyResources(this.mainPanel, "mainPanel");
            this.mainPanel.Controls.Add(this.geofenceGroupBox);
            this.mainPanel.Controls.Add(this.autoGeofencingGroupBox);
            this.mainPanel.Name = "mainPanel";
            // 
            // GeofenceUserControl
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "GeofenceUserControl";
            this.mainGroupBox.ResumeLayout(false);
            this.frameTableLayoutPanel.ResumeLayout(false);
            this.frameTableLayoutPanel.PerformLayout();
            this.geofencingZoneTableLayoutPanel.ResumeLayout(false);
            this.geofencingZoneTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.frameBorderSizeNumericUpDown)).EndInit();
            this.circlTableLayoutPanel.ResumeLayout(false);
            this.circlTableLayoutPanel.PerformLayout();
            this.circlTableLayoutPanel.Visible = true;
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.geofenceGroupBox.ResumeLayout(false);
            this.rectTableLayoutPanel.ResumeLayout(false);
            this.rectTableLayoutPanel.PerformLayout();
            this.rectTableLayoutPanel.Visible = true;
            this.autoGeofencingGroupBox.ResumeLayout(false);
            this.autoGeofencingTableLayoutPanel.ResumeLayout(false);
            this.autoGeofencingTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingActivationTimoutNumericUpDown)).EndInit();
            this.autoGeofencingRadiusTableLayoutPanel.ResumeLayout(false);
            this.autoGeofencingRadiusTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoGeofencingRadiusNumericUpDown)).EndInit();
            this.autoGeofencingActivationTableLayoutPanel.ResumeLayout(false);
            this.autoGeofencingActivationTableLayoutPanel.PerformLayout();
            this.mainPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label geofenceZoneCaptionLabel;
        private System.Windows.Forms.ComboBox geofencingZoneComboBox;
        private System.Windows.Forms.TableLayoutPanel frameTableLayoutPanel;
        private System.Windows.Forms.Label shapeCaptionLabel;
        private System.Windows.Forms.ComboBox shapeTypeComboBox;
        private System.Windows.Forms.TableLayoutPanel geofencingZoneTableLayoutPanel;
        private System.Windows.Forms.Label frameBorderCaptionLabel;
        private System.Windows.Forms.NumericUpDown frameBorderSizeNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel circlTableLayoutPanel;
        private System.Windows.Forms.Label xLabel;
        private System.Windows.Forms.Label yLabel;
        private System.Windows.Forms.Label radiusLabel;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.TextBox xTextBox;
        private System.Windows.Forms.TextBox yTextBox;
        private System.Windows.Forms.TextBox rTextBox;
        private System.Windows.Forms.Label frameBorderUnitsLabel;
        private System.Windows.Forms.Label priorityCaptionLabel;
        private System.Windows.Forms.Label enterEventCaptionLabel;
        private System.Windows.Forms.ComboBox priorityComboBox;
        private System.Windows.Forms.ComboBox generateEventComboBox;
        private System.Windows.Forms.TableLayoutPanel pictureGeofencing;
        private System.Windows.Forms.GroupBox geofenceGroupBox;
        private System.Windows.Forms.Label radiusUnitsLabel;
        private System.Windows.Forms.GroupBox autoGeofencingGroupBox;
        private System.Windows.Forms.TableLayoutPanel rectTableLayoutPanel;
        private System.Windows.Forms.Label longitude1CaptionLabel;
        private System.Windows.Forms.Label latitude1CaptionLabel;
        private System.Windows.Forms.Label longitude2CaptionLabel;
        private System.Windows.Forms.Label latitude2CaptionLabel;
        private System.Windows.Forms.TextBox longitude1TextBox;
        private System.Windows.Forms.TextBox latitude1TextBox;
        private System.Windows.Forms.TextBox longitude2TextBox;
        private System.Windows.Forms.TextBox latitude2TextBox;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingRadiusTableLayoutPanel;
        private System.Windows.Forms.Label autoGeofencingRadiusUnitsLabel;
        private System.Windows.Forms.Label autoGeofencingRadiusCaptionLabel;
        private System.Windows.Forms.NumericUpDown autoGeofencingRadiusNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingTableLayoutPanel;
        private System.Windows.Forms.Label autoGeofencingGenerateEventCaptionLabel;
        private System.Windows.Forms.Label autoGeofencingPriorityCaptionLabel;
        private System.Windows.Forms.ComboBox autoGeofencingPriorityComboBox;
        private System.Windows.Forms.ComboBox autoGeofencingEventComboBox;
        private System.Windows.Forms.TableLayoutPanel autoGeofencingActivationTableLayoutPanel;
        private System.Windows.Forms.Label autoGeofencingActivationTimeoutCaptionLabel;
        private System.Windows.Forms.Label autoGeofencingActivateCaptionLabel;
        private System.Windows.Forms.Label autoGeofencingDeactivateByCaptionLabel;
        private System.Windows.Forms.Label iButtonsListCaptionLabel;
        private System.Windows.Forms.ComboBox autoGeofencingDeactivateByComboBox;
        private System.Windows.Forms.NumericUpDown autoGeofencingActivationTimoutNumericUpDown;
        private System.Windows.Forms.Button iButton;
        private System.Windows.Forms.TableLayoutPanel pictureAutoGeofencing;
        private System.Windows.Forms.ComboBox autoGeofencingActivateComboBox;
        private System.Windows.Forms.Panel mainPanel;
    }
}
