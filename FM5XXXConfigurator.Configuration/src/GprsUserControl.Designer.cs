namespace FM5XXXConfigurator.Configuration
{
    partial class GprsUserControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gprsParametersTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.portNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.apnTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.userNameTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.passwordTextBox = new System.Windows.Forms.TextBox();
            this.domainTextBox = new System.Windows.Forms.TextBox();
            this.gprsTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.gprsContextActivationComboBox = new System.Windows.Forms.ComboBox();
            this.protocolComboBox = new System.Windows.Forms.ComboBox();
            this.GprsErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.serverResoponseTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.serverResponseTmoNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.sendSmsNumberRoamingComboBox = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.maxUploadInRoamingNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.maxUploadInHomeNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sendSmsNumberHomeComboBox = new System.Windows.Forms.ComboBox();
            this.dataLimitHomeTxtTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataLimitHomeDescLabel = new System.Windows.Forms.Label();
            this.dataLimitHomeTxtLabel = new System.Windows.Forms.Label();
            this.dataLimitRoamingTxtTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.dataLimitRoamingDescLabel = new System.Windows.Forms.Label();
            this.dataLimitRoamingTxtLabel = new System.Windows.Forms.Label();
            this.dataLimitsPanel = new System.Windows.Forms.Panel();
            this.mainGroupBox.SuspendLayout();
            this.gprsParametersTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).BeginInit();
            this.gprsTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).BeginInit();
            this.serverResoponseTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTmoNumericUpDown)).BeginInit();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInRoamingNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInHomeNumericUpDown)).BeginInit();
            this.dataLimitHomeTxtTableLayoutPanel.SuspendLayout();
            this.dataLimitRoamingTxtTableLayoutPanel.SuspendLayout();
            this.dataLimitsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainGroupBox
            // 
            this.mainGroupBox.Controls.Add(this.dataLimitsPanel);
            this.mainGroupBox.Controls.Add(this.serverResoponseTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.gprsParametersTableLayoutPanel);
            this.mainGroupBox.Controls.Add(this.gprsTableLayoutPanel);
            this.mainGroupBox.Size = new System.Drawing.Size(582, 360);
            this.mainGroupBox.Text = "GPRS  data sending Settings";
            // 
            // gprsParametersTableLayoutPanel
            // 
            this.gprsParametersTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.gprsParametersTableLayoutPanel.ColumnCount = 2;
            this.gprsParametersTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.gprsParametersTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gprsParametersTableLayoutPanel.Controls.Add(this.portNumericUpDown, 1, 4);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.label6, 0, 4);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.label5, 0, 3);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.label2, 0, 0);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.apnTextBox, 1, 0);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.label3, 0, 1);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.userNameTextBox, 1, 1);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.label4, 0, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.passwordTextBox, 1, 2);
            this.gprsParametersTableLayoutPanel.Controls.Add(this.domainTextBox, 1, 3);
            this.gprsParametersTableLayoutPanel.Location = new System.Drawing.Point(255, 37);
            this.gprsParametersTableLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 3, 3, 3);
            this.gprsParametersTableLayoutPanel.Name = "gprsParametersTableLayoutPanel";
            this.gprsParametersTableLayoutPanel.RowCount = 5;
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsParametersTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.gprsParametersTableLayoutPanel.Size = new System.Drawing.Size(303, 142);
            this.gprsParametersTableLayoutPanel.TabIndex = 2;
            // 
            // portNumericUpDown
            // 
            this.portNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.portNumericUpDown.Location = new System.Drawing.Point(157, 117);
            this.portNumericUpDown.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.portNumericUpDown.Name = "portNumericUpDown";
            this.portNumericUpDown.Size = new System.Drawing.Size(100, 20);
            this.portNumericUpDown.TabIndex = 7;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(97, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Target Server Port:";
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(46, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Domain:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "APN:";
            // 
            // apnTextBox
            // 
            this.apnTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.apnTextBox.Location = new System.Drawing.Point(157, 5);
            this.apnTextBox.MaxLength = 32;
            this.apnTextBox.Name = "apnTextBox";
            this.apnTextBox.Size = new System.Drawing.Size(136, 20);
            this.apnTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "APN user name:";
            // 
            // userNameTextBox
            // 
            this.userNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.userNameTextBox.Location = new System.Drawing.Point(157, 33);
            this.userNameTextBox.MaxLength = 30;
            this.userNameTextBox.Name = "userNameTextBox";
            this.userNameTextBox.Size = new System.Drawing.Size(136, 20);
            this.userNameTextBox.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "APN password:";
            // 
            // passwordTextBox
            // 
            this.passwordTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.passwordTextBox.Location = new System.Drawing.Point(157, 61);
            this.passwordTextBox.MaxLength = 30;
            this.passwordTextBox.Name = "passwordTextBox";
            this.passwordTextBox.PasswordChar = '*';
            this.passwordTextBox.Size = new System.Drawing.Size(136, 20);
            this.passwordTextBox.TabIndex = 5;
            // 
            // domainTextBox
            // 
            this.domainTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.domainTextBox.Location = new System.Drawing.Point(157, 89);
            this.domainTextBox.MaxLength = 56;
            this.domainTextBox.Name = "domainTextBox";
            this.domainTextBox.Size = new System.Drawing.Size(136, 20);
            this.domainTextBox.TabIndex = 6;
            // 
            // gprsTableLayoutPanel
            // 
            this.gprsTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.gprsTableLayoutPanel.ColumnCount = 2;
            this.gprsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.gprsTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.gprsTableLayoutPanel.Controls.Add(this.label7, 0, 1);
            this.gprsTableLayoutPanel.Controls.Add(this.label1, 0, 0);
            this.gprsTableLayoutPanel.Controls.Add(this.gprsContextActivationComboBox, 1, 0);
            this.gprsTableLayoutPanel.Controls.Add(this.protocolComboBox, 1, 1);
            this.gprsTableLayoutPanel.Location = new System.Drawing.Point(26, 37);
            this.gprsTableLayoutPanel.Name = "gprsTableLayoutPanel";
            this.gprsTableLayoutPanel.RowCount = 2;
            this.gprsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.gprsTableLayoutPanel.Size = new System.Drawing.Size(211, 59);
            this.gprsTableLayoutPanel.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(46, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = "Protocol";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "GPRS Context Activation";
            // 
            // gprsContextActivationComboBox
            // 
            this.gprsContextActivationComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gprsContextActivationComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.gprsContextActivationComboBox.FormattingEnabled = true;
            this.gprsContextActivationComboBox.Location = new System.Drawing.Point(107, 5);
            this.gprsContextActivationComboBox.Name = "gprsContextActivationComboBox";
            this.gprsContextActivationComboBox.Size = new System.Drawing.Size(99, 21);
            this.gprsContextActivationComboBox.TabIndex = 1;
            this.gprsContextActivationComboBox.SelectedIndexChanged += new System.EventHandler(this.gprsContextActivationComboBox_SelectedIndexChanged);
            // 
            // protocolComboBox
            // 
            this.protocolComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.protocolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolComboBox.FormattingEnabled = true;
            this.protocolComboBox.Location = new System.Drawing.Point(107, 34);
            this.protocolComboBox.Name = "protocolComboBox";
            this.protocolComboBox.Size = new System.Drawing.Size(99, 21);
            this.protocolComboBox.TabIndex = 2;
            // 
            // GprsErrorProvider
            // 
            this.GprsErrorProvider.ContainerControl = this;
            // 
            // serverResoponseTableLayoutPanel
            // 
            this.serverResoponseTableLayoutPanel.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.serverResoponseTableLayoutPanel.ColumnCount = 3;
            this.serverResoponseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.serverResoponseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.serverResoponseTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.serverResoponseTableLayoutPanel.Controls.Add(this.label9, 0, 0);
            this.serverResoponseTableLayoutPanel.Controls.Add(this.serverResponseTmoNumericUpDown, 1, 0);
            this.serverResoponseTableLayoutPanel.Controls.Add(this.label8, 2, 0);
            this.serverResoponseTableLayoutPanel.Location = new System.Drawing.Point(26, 121);
            this.serverResoponseTableLayoutPanel.Name = "serverResoponseTableLayoutPanel";
            this.serverResoponseTableLayoutPanel.RowCount = 1;
            this.serverResoponseTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.serverResoponseTableLayoutPanel.Size = new System.Drawing.Size(211, 30);
            this.serverResoponseTableLayoutPanel.TabIndex = 4;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(5, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(92, 26);
            this.label9.TabIndex = 0;
            this.label9.Text = "Server Response Timeout";
            // 
            // serverResponseTmoNumericUpDown
            // 
            this.serverResponseTmoNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.serverResponseTmoNumericUpDown.Location = new System.Drawing.Point(107, 5);
            this.serverResponseTmoNumericUpDown.Name = "serverResponseTmoNumericUpDown";
            this.serverResponseTmoNumericUpDown.Size = new System.Drawing.Size(70, 20);
            this.serverResponseTmoNumericUpDown.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(182, 8);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(24, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "sec";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Inset;
            this.tableLayoutPanel5.ColumnCount = 5;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25.09434F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.79245F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 7.169811F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.41055F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28.81356F));
            this.tableLayoutPanel5.Controls.Add(this.sendSmsNumberRoamingComboBox, 4, 1);
            this.tableLayoutPanel5.Controls.Add(this.label13, 3, 1);
            this.tableLayoutPanel5.Controls.Add(this.label12, 3, 0);
            this.tableLayoutPanel5.Controls.Add(this.label14, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.label11, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.maxUploadInRoamingNumericUpDown, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.label10, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label15, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.maxUploadInHomeNumericUpDown, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.sendSmsNumberHomeComboBox, 4, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(11, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(532, 57);
            this.tableLayoutPanel5.TabIndex = 5;
            // 
            // sendSmsNumberRoamingComboBox
            // 
            this.sendSmsNumberRoamingComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sendSmsNumberRoamingComboBox.DropDownHeight = 500;
            this.sendSmsNumberRoamingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendSmsNumberRoamingComboBox.FormattingEnabled = true;
            this.sendSmsNumberRoamingComboBox.IntegralHeight = false;
            this.sendSmsNumberRoamingComboBox.Location = new System.Drawing.Point(383, 32);
            this.sendSmsNumberRoamingComboBox.Name = "sendSmsNumberRoamingComboBox";
            this.sendSmsNumberRoamingComboBox.Size = new System.Drawing.Size(144, 21);
            this.sendSmsNumberRoamingComboBox.TabIndex = 8;
            this.sendSmsNumberRoamingComboBox.SelectedIndexChanged += new System.EventHandler(this.sendSmsNumberRoamingComboBox_SelectedIndexChanged);
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(265, 35);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(110, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Send SMS to Number";
            // 
            // label12
            // 
            this.label12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(265, 8);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Send SMS to Number";
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(226, 35);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(23, 13);
            this.label14.TabIndex = 6;
            this.label14.Text = "MB";
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(226, 8);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 13);
            this.label11.TabIndex = 6;
            this.label11.Text = "MB";
            // 
            // maxUploadInRoamingNumericUpDown
            // 
            this.maxUploadInRoamingNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maxUploadInRoamingNumericUpDown.Location = new System.Drawing.Point(137, 32);
            this.maxUploadInRoamingNumericUpDown.Name = "maxUploadInRoamingNumericUpDown";
            this.maxUploadInRoamingNumericUpDown.Size = new System.Drawing.Size(81, 20);
            this.maxUploadInRoamingNumericUpDown.TabIndex = 1;
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(5, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(106, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Max Upload in Home";
            // 
            // label15
            // 
            this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(5, 35);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Max Upload in Roaming";
            // 
            // maxUploadInHomeNumericUpDown
            // 
            this.maxUploadInHomeNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.maxUploadInHomeNumericUpDown.Location = new System.Drawing.Point(137, 5);
            this.maxUploadInHomeNumericUpDown.Name = "maxUploadInHomeNumericUpDown";
            this.maxUploadInHomeNumericUpDown.Size = new System.Drawing.Size(81, 20);
            this.maxUploadInHomeNumericUpDown.TabIndex = 1;
            // 
            // sendSmsNumberHomeComboBox
            // 
            this.sendSmsNumberHomeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sendSmsNumberHomeComboBox.DropDownHeight = 500;
            this.sendSmsNumberHomeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendSmsNumberHomeComboBox.FormattingEnabled = true;
            this.sendSmsNumberHomeComboBox.IntegralHeight = false;
            this.sendSmsNumberHomeComboBox.Location = new System.Drawing.Point(383, 5);
            this.sendSmsNumberHomeComboBox.Name = "sendSmsNumberHomeComboBox";
            this.sendSmsNumberHomeComboBox.Size = new System.Drawing.Size(144, 21);
            this.sendSmsNumberHomeComboBox.TabIndex = 8;
            this.sendSmsNumberHomeComboBox.SelectedIndexChanged += new System.EventHandler(this.sendSmsNumberHomeComboBox_SelectedIndexChanged);
            // 
            // dataLimitHomeTxtTableLayoutPanel
            // 
            this.dataLimitHomeTxtTableLayoutPanel.ColumnCount = 2;
            this.dataLimitHomeTxtTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dataLimitHomeTxtTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dataLimitHomeTxtTableLayoutPanel.Controls.Add(this.dataLimitHomeDescLabel, 1, 0);
            this.dataLimitHomeTxtTableLayoutPanel.Controls.Add(this.dataLimitHomeTxtLabel, 0, 0);
            this.dataLimitHomeTxtTableLayoutPanel.Location = new System.Drawing.Point(11, 77);
            this.dataLimitHomeTxtTableLayoutPanel.Name = "dataLimitHomeTxtTableLayoutPanel";
            this.dataLimitHomeTxtTableLayoutPanel.RowCount = 1;
            this.dataLimitHomeTxtTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dataLimitHomeTxtTableLayoutPanel.Size = new System.Drawing.Size(532, 31);
            this.dataLimitHomeTxtTableLayoutPanel.TabIndex = 6;
            // 
            // dataLimitHomeDescLabel
            // 
            this.dataLimitHomeDescLabel.AutoSize = true;
            this.dataLimitHomeDescLabel.Location = new System.Drawing.Point(269, 0);
            this.dataLimitHomeDescLabel.Name = "dataLimitHomeDescLabel";
            this.dataLimitHomeDescLabel.Size = new System.Drawing.Size(258, 26);
            this.dataLimitHomeDescLabel.TabIndex = 2;
            this.dataLimitHomeDescLabel.Text = "(this SMS will be sent when data Upload will be more than configured)";
            // 
            // dataLimitHomeTxtLabel
            // 
            this.dataLimitHomeTxtLabel.AutoSize = true;
            this.dataLimitHomeTxtLabel.Location = new System.Drawing.Point(3, 0);
            this.dataLimitHomeTxtLabel.Name = "dataLimitHomeTxtLabel";
            this.dataLimitHomeTxtLabel.Size = new System.Drawing.Size(215, 13);
            this.dataLimitHomeTxtLabel.TabIndex = 0;
            this.dataLimitHomeTxtLabel.Text = "FM53 <imei> has reached data limit in Home";
            // 
            // dataLimitRoamingTxtTableLayoutPanel
            // 
            this.dataLimitRoamingTxtTableLayoutPanel.ColumnCount = 2;
            this.dataLimitRoamingTxtTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dataLimitRoamingTxtTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.dataLimitRoamingTxtTableLayoutPanel.Controls.Add(this.dataLimitRoamingDescLabel, 1, 0);
            this.dataLimitRoamingTxtTableLayoutPanel.Controls.Add(this.dataLimitRoamingTxtLabel, 0, 0);
            this.dataLimitRoamingTxtTableLayoutPanel.Location = new System.Drawing.Point(11, 114);
            this.dataLimitRoamingTxtTableLayoutPanel.Name = "dataLimitRoamingTxtTableLayoutPanel";
            this.dataLimitRoamingTxtTableLayoutPanel.RowCount = 1;
            this.dataLimitRoamingTxtTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.dataLimitRoamingTxtTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.dataLimitRoamingTxtTableLayoutPanel.Size = new System.Drawing.Size(532, 33);
            this.dataLimitRoamingTxtTableLayoutPanel.TabIndex = 7;
            // 
            // dataLimitRoamingDescLabel
            // 
            this.dataLimitRoamingDescLabel.AutoSize = true;
            this.dataLimitRoamingDescLabel.Location = new System.Drawing.Point(269, 0);
            this.dataLimitRoamingDescLabel.Name = "dataLimitRoamingDescLabel";
            this.dataLimitRoamingDescLabel.Size = new System.Drawing.Size(128, 13);
            this.dataLimitRoamingDescLabel.TabIndex = 3;
            this.dataLimitRoamingDescLabel.Text = "(this SMS will not be sent)";
            // 
            // dataLimitRoamingTxtLabel
            // 
            this.dataLimitRoamingTxtLabel.AutoSize = true;
            this.dataLimitRoamingTxtLabel.Location = new System.Drawing.Point(3, 0);
            this.dataLimitRoamingTxtLabel.Name = "dataLimitRoamingTxtLabel";
            this.dataLimitRoamingTxtLabel.Size = new System.Drawing.Size(229, 13);
            this.dataLimitRoamingTxtLabel.TabIndex = 1;
            this.dataLimitRoamingTxtLabel.Text = "FM53 <imei> has reached data limit in Roaming";
            // 
            // dataLimitsPanel
            // 
            this.dataLimitsPanel.Controls.Add(this.dataLimitRoamingTxtTableLayoutPanel);
            this.dataLimitsPanel.Controls.Add(this.dataLimitHomeTxtTableLayoutPanel);
            this.dataLimitsPanel.Controls.Add(this.tableLayoutPanel5);
            this.dataLimitsPanel.Location = new System.Drawing.Point(15, 193);
            this.dataLimitsPanel.Name = "dataLimitsPanel";
            this.dataLimitsPanel.Size = new System.Drawing.Size(550, 161);
            this.dataLimitsPanel.TabIndex = 8;
            // 
            // GprsUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "GprsUserControl";
            this.Size = new System.Drawing.Size(582, 360);
            this.mainGroupBox.ResumeLayout(false);
            this.gprsParametersTableLayoutPanel.ResumeLayout(false);
            this.gprsParametersTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.portNumericUpDown)).EndInit();
            this.gprsTableLayoutPanel.ResumeLayout(false);
            this.gprsTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GprsErrorProvider)).EndInit();
            this.serverResoponseTableLayoutPanel.ResumeLayout(false);
            this.serverResoponseTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.serverResponseTmoNumericUpDown)).EndInit();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInRoamingNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.maxUploadInHomeNumericUpDown)).EndInit();
            this.dataLimitHomeTxtTableLayoutPanel.ResumeLayout(false);
            this.dataLimitHomeTxtTableLayoutPanel.PerformLayout();
            this.dataLimitRoamingTxtTableLayoutPanel.ResumeLayout(false);
            this.dataLimitRoamingTxtTableLayoutPanel.PerformLayout();
            this.dataLimitsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel gprsParametersTableLayoutPanel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox apnTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox userNameTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox passwordTextBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown portNumericUpDown;
        private System.Windows.Forms.TableLayoutPanel gprsTableLayoutPanel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox gprsContextActivationComboBox;
        private System.Windows.Forms.ComboBox protocolComboBox;
        private System.Windows.Forms.ErrorProvider GprsErrorProvider;
        private System.Windows.Forms.TextBox domainTextBox;
        private System.Windows.Forms.TableLayoutPanel serverResoponseTableLayoutPanel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown serverResponseTmoNumericUpDown;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown maxUploadInHomeNumericUpDown;
        private System.Windows.Forms.ComboBox sendSmsNumberHomeComboBox;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown maxUploadInRoamingNumericUpDown;
        private System.Windows.Forms.ComboBox sendSmsNumberRoamingComboBox;
        private System.Windows.Forms.TableLayoutPanel dataLimitRoamingTxtTableLayoutPanel;
        private System.Windows.Forms.Label dataLimitRoamingDescLabel;
        private System.Windows.Forms.Label dataLimitRoamingTxtLabel;
        private System.Windows.Forms.TableLayoutPanel dataLimitHomeTxtTableLayoutPanel;
        private System.Windows.Forms.Label dataLimitHomeDescLabel;
        private System.Windows.Forms.Label dataLimitHomeTxtLabel;
        private System.Windows.Forms.Panel dataLimitsPanel;
    }
}
