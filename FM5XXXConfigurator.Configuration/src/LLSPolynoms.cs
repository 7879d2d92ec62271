/*
 * Reads two sets of six polynomial coefficients, a0 to a5, from the device through the shared
 * serial port, shows them in numeric boxes, and writes edited values back. A read disables the
 * controls and asks the port for the coefficients. The port's received event stores the returned
 * table, re-enables the controls, fills the boxes and sets the status text, marshalling each step
 * onto the UI thread. A write first checks both polynomials at a sample input, then sends one
 * command line per polynomial, and the port's sent event reports the outcome. The port events are
 * subscribed in the constructor and unsubscribed when the form closes.
 */
namespace FM5XXXConfigurator.Configuration
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Windows.Forms;

    using FM5XXXConfigurator.Protocol;
    using FM5XXXConfigurator.Protocol.FMEventArgs;

    using Properties;

    public class LLSPolynoms : Form
    {
        /// <summary>
        /// Process-wide port instance; the handlers below use Invoke to reach the controls, so they
        /// can run on a thread other than the UI thread.
        /// </summary>
        private readonly GpsSerialPort _port;

        /// <summary>
        /// Starts as an empty table, so ShowPolynoms changes nothing until a reply with exactly two
        /// rows has been stored.
        /// </summary>
        private DataTable _polynoms = new DataTable();

        // Control Declarations
        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox polynom1GroupBox;
        private System.Windows.Forms.Label sensor1a0CaptionLabel;
        private System.Windows.Forms.Label sensor1a5CaptionLabel;
        private System.Windows.Forms.Label sensor1a4CaptionLabel;
        private System.Windows.Forms.Label sensor1a3CaptionLabel;
        private System.Windows.Forms.Label sensor1a2CaptionLabel;
        private System.Windows.Forms.Label sensor1a1CaptionLabel;
        private System.Windows.Forms.GroupBox polynom2GroupBox;
        private System.Windows.Forms.Label sensor2a5CaptionLabel;
        private System.Windows.Forms.Label sensor2a4CaptionLabel;
        private System.Windows.Forms.Label sensor2a3CaptionLabel;
        private System.Windows.Forms.Label sensor2a2CaptionLabel;
        private System.Windows.Forms.Label sensor2a1CaptionLabel;
        private System.Windows.Forms.Label sensor2a0CaptionLabel;
        private System.Windows.Forms.Button readPolynomsButton;
        private System.Windows.Forms.Button writePolynomsButton;
        private System.Windows.Forms.NumericUpDown Pol0a0NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol0a5NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol0a4NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol0a3NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol0a2NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol0a1NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a5NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a4NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a3NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a2NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a1NumericUpDown;
        private System.Windows.Forms.NumericUpDown Pol1a0NumericUpDown;
        private System.Windows.Forms.Label statusLabel;
        #endregion

        // Constructors
        #region Constructors

        public LLSPolynoms()
        {
            InitializeComponent();

            _port = GpsSerialPort.Instance;

            // The port is a shared instance that can outlive this form, so both subscriptions are
            // undone in LLSPolynoms_FormClosing; left in place, they would keep the form reachable
            // and run its handlers after it closed.
            _port.LLSPolynomsReceived += _port_LLSReceived;
            _port.ConfigurationSent += _port_LLSSent;

            // Checked once at construction; if the port opens later, the buttons stay disabled for
            // the life of this form.
            readPolynomsButton.Enabled = writePolynomsButton.Enabled = _port.IsOpen;

            FormClosing += LLSPolynoms_FormClosing;
        }
        #endregion

        // Event Handlers
        #region Events

        private void LLSPolynoms_FormClosing(object sender, FormClosingEventArgs e)
        {
            _port.LLSPolynomsReceived -= _port_LLSReceived;
            _port.ConfigurationSent -= _port_LLSSent;
        }

        private void _port_LLSReceived(object sender, LLSPolynomsReceivedEventArgs e)
        {
            // Replaced whether or not e.Received is true; when the table does not hold exactly two
            // rows, the boxes keep their previous values.
            _polynoms = e.Polynoms;

            // Controls are re-enabled and filled first, and the status colour and text are set
            // last.
            InvokeAfterSerialPortAction();
            InvokeShowPolynoms();

            System.Drawing.Color color;
            string txt;

            if (e.Received)
            {
                color = System.Drawing.Color.Green;
                txt = Resources.PolynomsReceived;
            }
            else
            {
                color = System.Drawing.Color.Red;
                txt = Resources.PolynomsNotReceived;
            }

            MethodInvoker mi = () =>
            {
                statusLabel.ForeColor = color;
                statusLabel.Text = txt;
            };

            // Invoke blocks this thread until the UI thread has updated the label.
            Invoke(mi);
        }

        /// <summary>
        /// Completion of a write arrives through the port's general configuration-sent event; the
        /// status is set before the controls are re-enabled.
        /// </summary>
        private void _port_LLSSent(object sender, ProfileSentEventArgs e)
        {
            System.Drawing.Color color;
            string txt;

            if (e.Sent)
            {
                color = System.Drawing.Color.Green;
                txt = Resources.PolynomsSavedToFlash;
            }
            else
            {
                color = System.Drawing.Color.Red;
                txt = Resources.PolynomsNotSavedToFlash;
            }

            MethodInvoker mi = () =>
            {
                statusLabel.ForeColor = color;
                statusLabel.Text = txt;
            };

            Invoke(mi);
            InvokeAfterSerialPortAction();
        }
        #endregion

        // Action Event Handlers
        #region Actions

        private void readButton_Click(object sender, EventArgs e)
        {
            statusLabel.ForeColor = System.Drawing.Color.Green;
            statusLabel.Text = Resources.ReadingPolynoms;
            // The panels and buttons stay disabled until one of the two port events re-enables
            // them.
            InvokeBeforeSerialPortAction();

            _port.ReadLLSPolynoms();
        }

        /// <summary>
        /// Runs BeforeSerialPortAction directly on the UI thread, or marshals it there with a
        /// blocking Invoke from any other thread; the two methods that follow use the same pattern.
        /// </summary>
        private void InvokeBeforeSerialPortAction()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(BeforeSerialPortAction));
                return;
            }
            BeforeSerialPortAction();
        }

        private void BeforeSerialPortAction()
        {
            polynom1GroupBox.Enabled = false;
            polynom2GroupBox.Enabled = false;
            readPolynomsButton.Enabled = false;
            writePolynomsButton.Enabled = false;
        }

        private void InvokeAfterSerialPortAction()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(AfterSerialPortAction));
                return;
            }
            AfterSerialPortAction();
        }

        private void InvokeShowPolynoms()
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(ShowPolynoms));
                return;
            }
            ShowPolynoms();
        }

        private void AfterSerialPortAction()
        {
            polynom1GroupBox.Enabled = true;
            polynom2GroupBox.Enabled = true;
            readPolynomsButton.Enabled = true;
            writePolynomsButton.Enabled = true;
        }

        private void ShowPolynoms()
        {
            // Row 0 fills the first group and row 1 the second, by columns named a0 to a5.
            // Assigning a value outside a box's range of ±9,000,000 makes the NumericUpDown setter
            // throw ArgumentOutOfRangeException.
            if (_polynoms.Rows.Count == 2)
            {
                Pol0a0NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a0"]);
                Pol0a1NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a1"]);
                Pol0a2NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a2"]);
                Pol0a3NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a3"]);
                Pol0a4NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a4"]);
                Pol0a5NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[0]["a5"]);

                Pol1a0NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a0"]);
                Pol1a1NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a1"]);
                Pol1a2NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a2"]);
                Pol1a3NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a3"]);
                Pol1a4NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a4"]);
                Pol1a5NumericUpDown.Value = Convert.ToDecimal(_polynoms.Rows[1]["a5"]);
            }
        }
        #endregion

        /// <summary>
        /// Evaluates both polynomials at val in decimal arithmetic, as a0 + a1·val + … + a5·val⁵.
        /// With the default coefficients a1 = 1 and all others 0, val = 10 gives 10, inside 0 to
        /// 1000, so no warning appears. With a2 = 11, the result is 11·100 = 1100, which is above
        /// 1000 and triggers a warning. The method returns false only when the user presses Cancel
        /// on the warning.
        /// </summary>
        public bool VerifyPolynoms(int val)
        {
            var LLS1result = Pol0a0NumericUpDown.Value +
                             Pol0a1NumericUpDown.Value * val +
                             Pol0a2NumericUpDown.Value * val * val +
                             Pol0a3NumericUpDown.Value * val * val * val +
                             Pol0a4NumericUpDown.Value * val * val * val * val +
                             Pol0a5NumericUpDown.Value * val * val * val * val * val;

            var LLS2result = Pol1a0NumericUpDown.Value +
                             Pol1a1NumericUpDown.Value * val +
                             Pol1a2NumericUpDown.Value * val * val +
                             Pol1a3NumericUpDown.Value * val * val * val +
                             Pol1a4NumericUpDown.Value * val * val * val * val +
                             Pol1a5NumericUpDown.Value * val * val * val * val * val;


            // Warnings for both sensors are gathered into one string, separated by a blank line,
            // so the user sees a single box.
            var message = string.Empty;

            // The argument 1 or 2 is placed into the resource text to name the sensor; exactly
            // 1000 or exactly 0 produces no warning.
            if (LLS1result > 1000)
                message = string.Format(Resources.PolyLevelToHigh, 1);
            else if (LLS1result < 0)
                message = string.Format(Resources.PolyLevelNegative, 1);

            if (LLS2result > 1000)
            {
                if (message.Length > 0)
                    message += Environment.NewLine + Environment.NewLine;

                message += string.Format(Resources.PolyLevelToHigh, 2);
            }
            else if (LLS2result < 0)
            {
                if (message.Length > 0)
                    message += Environment.NewLine + Environment.NewLine;

                message += string.Format(Resources.PolyLevelNegative, 2);
            }

            if (message.Length > 0)
            {
                // Pressing OK accepts out-of-range results and lets the write go ahead.
                var result = MessageBox.Show(message, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                if (result == DialogResult.Cancel)
                    return false;
            }

            return true;
        }

        private void writeButton_Click(object sender, EventArgs e)
        {
            // The check uses a fixed sample input of 10.
            if (!VerifyPolynoms(10))
                return;

            MethodInvoker mi = () =>
            {
                statusLabel.ForeColor = System.Drawing.Color.Green;
                statusLabel.Text = Resources.SavingPolynoms;
            };
            // The click handler already runs on the UI thread, so this Invoke executes at once.
            Invoke(mi);

            InvokeBeforeSerialPortAction();

            // InvariantCulture keeps '.' as the decimal separator whatever the user's locale, and
            // F8 matches the boxes' eight decimal places. For example, a1 = 1 is written as
            // "1.00000000". Each command ends with CR LF.
            var txtpol0 = string.Format(CultureInfo.InvariantCulture,
                                         "S:LLS1_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}{6}",
                                         Pol0a0NumericUpDown.Value,
                                         Pol0a1NumericUpDown.Value,
                                         Pol0a2NumericUpDown.Value,
                                         Pol0a3NumericUpDown.Value,
                                         Pol0a4NumericUpDown.Value,
                                         Pol0a5NumericUpDown.Value, "\r\n");

            var txtpol1 = string.Format(CultureInfo.InvariantCulture,
                                         "S:LLS2_Poly:{0:F8},{1:F8},{2:F8},{3:F8},{4:F8},{5:F8}{6}",
                                         Pol1a0NumericUpDown.Value,
                                         Pol1a1NumericUpDown.Value,
                                         Pol1a2NumericUpDown.Value,
                                         Pol1a3NumericUpDown.Value,
                                         Pol1a4NumericUpDown.Value,
                                         Pol1a5NumericUpDown.Value, "\r\n");

            // Both command lines go in one call, and the result comes back through
            // ConfigurationSent.
            _port.WriteLLSPolynoms(txtpol0, txtpol1);
        }

        // Dispose Method
        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is only disposed when it exists and disposal was called
            // explicitly rather than from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        /// <summary>
        /// Each coefficient box gets eight decimal places and a range of ±9,000,000. Only a1 in
        /// each group starts at 1, so the default polynomial returns its input unchanged. Both
        /// buttons are wired to the click handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLSPolynoms));
            this.polynom1GroupBox = new System.Windows.Forms.GroupBox();
            this.Pol0a5NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol0a4NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol0a3NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol0a2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol0a1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol0a0NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sensor1a5CaptionLabel = new System.Windows.Forms.Label();
            this.sensor1a4CaptionLabel = new System.Windows.Forms.Label();
            this.sensor1a3CaptionLabel = new System.Windows.Forms.Label();
            this.sensor1a2CaptionLabel = new System.Windows.Forms.Label();
            this.sensor1a1CaptionLabel = new System.Windows.Forms.Label();
            this.sensor1a0CaptionLabel = new System.Windows.Forms.Label();
            this.polynom2GroupBox = new System.Windows.Forms.GroupBox();
            this.Pol1a5NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol1a4NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol1a3NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol1a2NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol1a1NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Pol1a0NumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.sensor2a5CaptionLabel = new System.Windows.Forms.Label();
            this.sensor2a4CaptionLabel = new System.Windows.Forms.Label();
            this.sensor2a3CaptionLabel = new System.Windows.Forms.Label();
            this.sensor2a2CaptionLabel = new System.Windows.Forms.Label();
            this.sensor2a1CaptionLabel = new System.Windows.Forms.Label();
            this.sensor2a0CaptionLabel = new System.Windows.Forms.Label();
            this.readPolynomsButton = new System.Windows.Forms.Button();
            this.writePolynomsButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            this.polynom1GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a5NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a0NumericUpDown)).BeginInit();
            this.polynom2GroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a5NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a4NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a3NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a2NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a1NumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a0NumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // polynom1GroupBox
            // 
            this.polynom1GroupBox.Controls.Add(this.Pol0a5NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.Pol0a4NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.Pol0a3NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.Pol0a2NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.Pol0a1NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.Pol0a0NumericUpDown);
            this.polynom1GroupBox.Controls.Add(this.sensor1a5CaptionLabel);
            this.polynom1GroupBox.Controls.Add(this.sensor1a4CaptionLabel);
            this.polynom1GroupBox.Controls.Add(this.sensor1a3CaptionLabel);
            this.polynom1GroupBox.Controls.Add(this.sensor1a2CaptionLabel);
            this.polynom1GroupBox.Controls.Add(this.sensor1a1CaptionLabel);
            this.polynom1GroupBox.Controls.Add(this.sensor1a0CaptionLabel);
            resources.ApplyResources(this.polynom1GroupBox, "polynom1GroupBox");
            this.polynom1GroupBox.Name = "polynom1GroupBox";
            this.polynom1GroupBox.TabStop = false;
            // 
            // Pol0a5NumericUpDown
            // 
            this.Pol0a5NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a5NumericUpDown, "Pol0a5NumericUpDown");
            this.Pol0a5NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a5NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a5NumericUpDown.Name = "Pol0a5NumericUpDown";
            // 
            // Pol0a4NumericUpDown
            // 
            this.Pol0a4NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a4NumericUpDown, "Pol0a4NumericUpDown");
            this.Pol0a4NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a4NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a4NumericUpDown.Name = "Pol0a4NumericUpDown";
            // 
            // Pol0a3NumericUpDown
            // 
            this.Pol0a3NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a3NumericUpDown, "Pol0a3NumericUpDown");
            this.Pol0a3NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a3NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a3NumericUpDown.Name = "Pol0a3NumericUpDown";
            // 
            // Pol0a2NumericUpDown
            // 
            this.Pol0a2NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a2NumericUpDown, "Pol0a2NumericUpDown");
            this.Pol0a2NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a2NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a2NumericUpDown.Name = "Pol0a2NumericUpDown";
            // 
            // Pol0a1NumericUpDown
            // 
            this.Pol0a1NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a1NumericUpDown, "Pol0a1NumericUpDown");
            this.Pol0a1NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a1NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a1NumericUpDown.Name = "Pol0a1NumericUpDown";
            this.Pol0a1NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Pol0a0NumericUpDown
            // 
            this.Pol0a0NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol0a0NumericUpDown, "Pol0a0NumericUpDown");
            this.Pol0a0NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol0a0NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol0a0NumericUpDown.Name = "Pol0a0NumericUpDown";
            // 
            // sensor1a5CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a5CaptionLabel, "sensor1a5CaptionLabel");
            this.sensor1a5CaptionLabel.Name = "sensor1a5CaptionLabel";
            // 
            // sensor1a4CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a4CaptionLabel, "sensor1a4CaptionLabel");
            this.sensor1a4CaptionLabel.Name = "sensor1a4CaptionLabel";
            // 
            // sensor1a3CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a3CaptionLabel, "sensor1a3CaptionLabel");
            this.sensor1a3CaptionLabel.Name = "sensor1a3CaptionLabel";
            // 
            // sensor1a2CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a2CaptionLabel, "sensor1a2CaptionLabel");
            this.sensor1a2CaptionLabel.Name = "sensor1a2CaptionLabel";
            // 
            // sensor1a1CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a1CaptionLabel, "sensor1a1CaptionLabel");
            this.sensor1a1CaptionLabel.Name = "sensor1a1CaptionLabel";
            // 
            // sensor1a0CaptionLabel
            // 
            resources.ApplyResources(this.sensor1a0CaptionLabel, "sensor1a0CaptionLabel");
            this.sensor1a0CaptionLabel.Name = "sensor1a0CaptionLabel";
            // 
            // polynom2GroupBox
            // 
            this.polynom2GroupBox.Controls.Add(this.Pol1a5NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.Pol1a4NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.Pol1a3NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.Pol1a2NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.Pol1a1NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.Pol1a0NumericUpDown);
            this.polynom2GroupBox.Controls.Add(this.sensor2a5CaptionLabel);
            this.polynom2GroupBox.Controls.Add(this.sensor2a4CaptionLabel);
            this.polynom2GroupBox.Controls.Add(this.sensor2a3CaptionLabel);
            this.polynom2GroupBox.Controls.Add(this.sensor2a2CaptionLabel);
            this.polynom2GroupBox.Controls.Add(this.sensor2a1CaptionLabel);
            this.polynom2GroupBox.Controls.Add(this.sensor2a0CaptionLabel);
            resources.ApplyResources(this.polynom2GroupBox, "polynom2GroupBox");
            this.polynom2GroupBox.Name = "polynom2GroupBox";
            this.polynom2GroupBox.TabStop = false;
            // 
            // Pol1a5NumericUpDown
            // 
            this.Pol1a5NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a5NumericUpDown, "Pol1a5NumericUpDown");
            this.Pol1a5NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a5NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a5NumericUpDown.Name = "Pol1a5NumericUpDown";
            // 
            // Pol1a4NumericUpDown
            // 
            this.Pol1a4NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a4NumericUpDown, "Pol1a4NumericUpDown");
            this.Pol1a4NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a4NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a4NumericUpDown.Name = "Pol1a4NumericUpDown";
            // 
            // Pol1a3NumericUpDown
            // 
            this.Pol1a3NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a3NumericUpDown, "Pol1a3NumericUpDown");
            this.Pol1a3NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a3NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a3NumericUpDown.Name = "Pol1a3NumericUpDown";
            // 
            // Pol1a2NumericUpDown
            // 
            this.Pol1a2NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a2NumericUpDown, "Pol1a2NumericUpDown");
            this.Pol1a2NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a2NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a2NumericUpDown.Name = "Pol1a2NumericUpDown";
            // 
            // Pol1a1NumericUpDown
            // 
            this.Pol1a1NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a1NumericUpDown, "Pol1a1NumericUpDown");
            this.Pol1a1NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a1NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a1NumericUpDown.Name = "Pol1a1NumericUpDown";
            this.Pol1a1NumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // Pol1a0NumericUpDown
            // 
            this.Pol1a0NumericUpDown.DecimalPlaces = 8;
            resources.ApplyResources(this.Pol1a0NumericUpDown, "Pol1a0NumericUpDown");
            this.Pol1a0NumericUpDown.Maximum = new decimal(new int[] {
            9000000,
            0,
            0,
            0});
            this.Pol1a0NumericUpDown.Minimum = new decimal(new int[] {
            9000000,
            0,
            0,
            -2147483648});
            this.Pol1a0NumericUpDown.Name = "Pol1a0NumericUpDown";
            // 
            // sensor2a5CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a5CaptionLabel, "sensor2a5CaptionLabel");
            this.sensor2a5CaptionLabel.Name = "sensor2a5CaptionLabel";
            // 
            // sensor2a4CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a4CaptionLabel, "sensor2a4CaptionLabel");
            this.sensor2a4CaptionLabel.Name = "sensor2a4CaptionLabel";
            // 
            // sensor2a3CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a3CaptionLabel, "sensor2a3CaptionLabel");
            this.sensor2a3CaptionLabel.Name = "sensor2a3CaptionLabel";
            // 
            // sensor2a2CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a2CaptionLabel, "sensor2a2CaptionLabel");
            this.sensor2a2CaptionLabel.Name = "sensor2a2CaptionLabel";
            // 
            // sensor2a1CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a1CaptionLabel, "sensor2a1CaptionLabel");
            this.sensor2a1CaptionLabel.Name = "sensor2a1CaptionLabel";
            // 
            // sensor2a0CaptionLabel
            // 
            resources.ApplyResources(this.sensor2a0CaptionLabel, "sensor2a0CaptionLabel");
            this.sensor2a0CaptionLabel.Name = "sensor2a0CaptionLabel";
            // 
            // readPolynomsButton
            // 
            resources.ApplyResources(this.readPolynomsButton, "readPolynomsButton");
            this.readPolynomsButton.Name = "readPolynomsButton";
            this.readPolynomsButton.UseVisualStyleBackColor = true;
            this.readPolynomsButton.Click += new System.EventHandler(this.readButton_Click);
            // 
            // writePolynomsButton
            // 
            resources.ApplyResources(this.writePolynomsButton, "writePolynomsButton");
            this.writePolynomsButton.Name = "writePolynomsButton";
            this.writePolynomsButton.UseVisualStyleBackColor = true;
            this.writePolynomsButton.Click += new System.EventHandler(this.writeButton_Click);
            // 
            // statusLabel
            // 
            resources.ApplyResources(this.statusLabel, "statusLabel");
            this.statusLabel.Name = "statusLabel";
            // 
            // LLSPolynoms
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.writePolynomsButton);
            this.Controls.Add(this.readPolynomsButton);
            this.Controls.Add(this.polynom2GroupBox);
            this.Controls.Add(this.polynom1GroupBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LLSPolynoms";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.polynom1GroupBox.ResumeLayout(false);
            this.polynom1GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a5NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol0a0NumericUpDown)).EndInit();
            this.polynom2GroupBox.ResumeLayout(false);
            this.polynom2GroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a5NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a4NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a3NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a2NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a1NumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Pol1a0NumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
