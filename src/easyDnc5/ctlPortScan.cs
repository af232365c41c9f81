/*
 * Works out a serial line's settings by watching incoming data, and echoes the text it receives
 * into rtbOutput. ProcessData runs three stages in a fixed order: speed, then character format,
 * then line ending. The else-if chain starts a stage only after the one before it has settled.
 * Data enters through DataReceived_Event, which moves the work onto the UI thread when needed.
 * Each batch resets a one-second idle timer; once the data stops, the scan ends and Apply and
 * Close are shown. btnApply_Click hands the port's settings and the line end to the IScanHost,
 * then closes the view through the parent MainForm.
 */
namespace easyDnc5 {
    public class ctlPortScan : System.Windows.Forms.UserControl {
        private System.Windows.Forms.RichTextBox rtbOutput;
        private System.Windows.Forms.Panel pnlSide;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblLineEnd;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.Label lblBaudRate;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.Timer tmrIdle;
        private System.Windows.Forms.PictureBox picBusy;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.PictureBox picLogo;
        private IScanHost host;
        private DataReceivedDelegate dataReceivedHandler;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stage flags. Each one is set once and nothing here clears it, so results carry over for
        /// the life of the control.
        /// </summary>
        private bool baudDetected = false;
        private bool formatDetected = false;
        /// <summary>
        /// highByteCount is a running total. lowByteCount goes back to 0 on every byte above 127,
        /// so it counts bytes since the last high byte, across batches.
        /// </summary>
        private int highByteCount = 0;
        private int lowByteCount = 0;
        private bool lineEndDetected = false;
        private char lineEndChar = '\0';
        /// <summary>
        /// Running score for the speed stage. It is set back to 0 after each decision.
        /// </summary>
        private int baudScore = 0;
        private int lfCount = 0;
        private int crCount = 0;
        private bool scanStarted = false;
        /// <summary>
        /// Counts timer ticks since the last batch of data arrived.
        /// </summary>
        private int idleSeconds = 0;
        /// <summary>
        /// The delegate is built once here, so each marshalled call reuses it.
        /// </summary>
        public ctlPortScan(IScanHost ctl) {
            InitializeComponent();
            dataReceivedHandler = new DataReceivedDelegate(ProcessData);
            host = ctl;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ctlPortScan));
            rtbOutput = new System.Windows.Forms.RichTextBox();
            tmrIdle = new System.Windows.Forms.Timer(components);
            pnlSide = new System.Windows.Forms.Panel();
            picLogo = new System.Windows.Forms.PictureBox();
            picBusy = new System.Windows.Forms.PictureBox();
            btnApply = new System.Windows.Forms.Button();
            btnClose = new System.Windows.Forms.Button();
            lblLineEnd = new System.Windows.Forms.Label();
            lblFormat = new System.Windows.Forms.Label();
            lblBaudRate = new System.Windows.Forms.Label();
            lblTitle = new System.Windows.Forms.Label();
            pnlSide.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)picLogo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)picBusy).BeginInit();
            this.SuspendLayout();
            rtbOutput.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            rtbOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            rtbOutput.Location = new System.Drawing.Point(125, 0);
            rtbOutput.Name = StringTable.Get(-152016127);
            rtbOutput.Size = new System.Drawing.Size(390, 541);
            rtbOutput.TabIndex = 31;
            rtbOutput.Text = resources.GetString(StringTable.Get(-152016113));
            rtbOutput.WordWrap = false;
            tmrIdle.Interval = 1000;
            tmrIdle.Tick += new System.EventHandler(tmrIdle_Tick);
            pnlSide.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            pnlSide.BackColor = System.Drawing.Color.White;
            pnlSide.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            pnlSide.Controls.Add(picLogo);
            pnlSide.Controls.Add(picBusy);
            pnlSide.Controls.Add(btnApply);
            pnlSide.Controls.Add(btnClose);
            pnlSide.Controls.Add(lblLineEnd);
            pnlSide.Controls.Add(lblFormat);
            pnlSide.Controls.Add(lblBaudRate);
            pnlSide.Controls.Add(lblTitle);
            pnlSide.Location = new System.Drawing.Point(3, 0);
            pnlSide.Name = StringTable.Get(-152016066);
            pnlSide.Size = new System.Drawing.Size(121, 541);
            pnlSide.TabIndex = 34;
            picLogo.Image = ImageResources.Logo();
            picLogo.Location = new System.Drawing.Point(25, 40);
            picLogo.Name = StringTable.Get(-152016088);
            picLogo.Size = new System.Drawing.Size(65, 59);
            picLogo.TabIndex = 35;
            picLogo.TabStop = false;
            picBusy.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            picBusy.Image = ImageResources.BusyAnimation();
            picBusy.Location = new System.Drawing.Point(41, 432);
            picBusy.Name = StringTable.Get(-152016034);
            picBusy.Size = new System.Drawing.Size(49, 50);
            picBusy.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            picBusy.TabIndex = 33;
            picBusy.TabStop = false;
            btnApply.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnApply.Location = new System.Drawing.Point(68, 488);
            btnApply.Name = StringTable.Get(-152016060);
            btnApply.Size = new System.Drawing.Size(40, 31);
            btnApply.TabIndex = 32;
            btnApply.Text = StringTable.Get(-152016002);
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Visible = false;
            btnApply.Click += new System.EventHandler(btnApply_Click);
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            btnClose.Location = new System.Drawing.Point(10, 488);
            btnClose.Name = StringTable.Get(-152016025);
            btnClose.Size = new System.Drawing.Size(52, 31);
            btnClose.TabIndex = 34;
            btnClose.Text = StringTable.Get(-152016233);
            btnClose.UseVisualStyleBackColor = true;
            btnClose.Click += new System.EventHandler(btnClose_Click);
            lblLineEnd.Location = new System.Drawing.Point(7, 159);
            lblLineEnd.Name = StringTable.Get(-152016256);
            lblLineEnd.Size = new System.Drawing.Size(80, 13);
            lblLineEnd.TabIndex = 31;
            lblFormat.Location = new System.Drawing.Point(7, 146);
            lblFormat.Name = StringTable.Get(-152016206);
            lblFormat.Size = new System.Drawing.Size(80, 13);
            lblFormat.TabIndex = 30;
            lblBaudRate.Location = new System.Drawing.Point(7, 133);
            lblBaudRate.Name = StringTable.Get(-152016222);
            lblBaudRate.Size = new System.Drawing.Size(80, 13);
            lblBaudRate.TabIndex = 29;
            lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Font = new System.Drawing.Font(StringTable.Get(-152016171), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.Gray;
            lblTitle.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            lblTitle.Location = new System.Drawing.Point(7, 12);
            lblTitle.Margin = new System.Windows.Forms.Padding(0);
            lblTitle.Name = StringTable.Get(-152016144);
            lblTitle.Size = new System.Drawing.Size(108, 25);
            lblTitle.TabIndex = 28;
            lblTitle.Text = StringTable.Get(-152016154);
            lblTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(pnlSide);
            this.Controls.Add(rtbOutput);
            this.Name = StringTable.Get(-152016367);
            this.Size = new System.Drawing.Size(517, 547);
            Load += new System.EventHandler(ctlPortScan_Load);
            pnlSide.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)picLogo).EndInit();
            ((System.ComponentModel.ISupportInitialize)picBusy).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Must run on the UI thread. The first call switches the view into its busy state, clears
        /// the output and starts the idle timer.
        /// </summary>
        private void ProcessData(System.IO.Ports.SerialPort port) {
            if (!scanStarted) {
                btnApply.Visible = false;
                btnClose.Visible = false;
                picBusy.Visible = true;
                scanStarted = true;
                rtbOutput.Clear();
                tmrIdle.Enabled = true;
            }
            string text = string.Empty;
            // The buffer is sized from BytesToRead, but Read may return fewer bytes, so it is
            // trimmed to count. If Read throws, count stays 0 and the batch is empty.
            byte[] buffer = new byte[port.BytesToRead];
            int count = 0;
            try {
                count = port.Read(buffer, 0, buffer.Length);
            } catch {
            }
            System.Array.Resize(ref buffer, count);
            // Code page 850 gives every byte above 127 its own character, so high bytes still
            // appear in the output.
            text = System.Text.Encoding.GetEncoding(850).GetString(buffer);
            bool scroll = false;
            if (!baudDetected) {
                foreach (byte value in buffer) {
                    byte ch = value;
                    // A byte above 127 has 128 subtracted before the test. So 0xB1 (177) becomes
                    // 49, the digit '1', and still counts as valid. This lets a parity bit set in
                    // bit 7 count toward the baud score.
                    if (ch > 127) {
                        ch -= 128;
                    }
                    // Digits and uppercase letters score +1 and any other byte scores -1. Example:
                    // "G01 X10" gives 6 hits and 1 space, so +5.
                    if ((ch >= 48 && ch <= 57) || (ch >= 65 && ch <= 90)) {
                        baudScore++;
                    } else {
                        baudScore--;
                    }
                }
                // The test runs after the whole batch, so the speed in use when the score passes
                // 50 is kept. The score is then reset, so the noise check below cannot fire in the
                // same call.
                if (baudScore > 50) {
                    baudDetected = true;
                    baudScore = 0;
                    lblFormat.Text = StringTable.Get(-152016377);
                    lblLineEnd.Text = StringTable.Get(-152016334);
                }
                // Below -200 the data is taken as noise. The label moves to the next of six texts,
                // wrapping from the sixth back to the first, and that text is parsed as the new
                // port speed. If the label holds none of the six, the speed stays the same.
                if (baudScore < -200) {
                    string current = lblBaudRate.Text;
                    if (current == StringTable.Get(-152016344)) {
                        lblBaudRate.Text = StringTable.Get(-152016300);
                    } else if (current == StringTable.Get(-152016300)) {
                        lblBaudRate.Text = StringTable.Get(-152016317);
                    } else if (current == StringTable.Get(-152016317)) {
                        lblBaudRate.Text = StringTable.Get(-152016306);
                    } else if (current == StringTable.Get(-152016306)) {
                        lblBaudRate.Text = StringTable.Get(-152016267);
                    } else if (current == StringTable.Get(-152016267)) {
                        lblBaudRate.Text = StringTable.Get(-152016288);
                    } else if (current == StringTable.Get(-152016288)) {
                        lblBaudRate.Text = StringTable.Get(-152016344);
                    }
                    baudScore = 0;
                    port.BaudRate = AppConfig.ParseInt(lblBaudRate.Text);
                    // Drops bytes already buffered at the old speed, so they don't count against
                    // the new one.
                    port.DiscardInBuffer();
                }
            } else if (!formatDetected) {
                foreach (byte value in buffer) {
                    if (value > 127) {
                        highByteCount++;
                        lowByteCount = 0;
                    } else {
                        lowByteCount++;
                    }
                }
                // More than 20 high bytes in total switches the port to 7 data bits with even
                // parity. Otherwise, more than 100 bytes in a row without a high byte keeps the
                // current format.
                if (highByteCount > 20) {
                    formatDetected = true;
                    port.DataBits = 7;
                    port.Parity = System.IO.Ports.Parity.Even;
                    lblFormat.Text = StringTable.Get(-152016274);
                } else if (lowByteCount > 100) {
                    formatDetected = true;
                    lblFormat.Text = StringTable.Get(-152016377);
                }
            } else if (!lineEndDetected) {
                foreach (byte value in buffer) {
                    if (value == 10) {
                        lfCount++;
                    }
                    if (value == 13) {
                        crCount++;
                    }
                }
                // Six LFs pick LF as the break character, and the CR count chooses which line-end
                // text the host gets.
                if (lfCount > 5) {
                    lineEndDetected = true;
                    lineEndChar = '\n';
                    lblLineEnd.Text += StringTable.Get(-152016491);
                    if (crCount > 1) {
                        host.SetDetectedLineEnd(StringTable.Get(-152015937));
                    } else {
                        host.SetDetectedLineEnd(StringTable.Get(-152015958));
                    }
                    // The label shows whatever line end the host now reports, wrapped in two table
                    // strings.
                    lblLineEnd.Text = lblLineEnd.Text + StringTable.Get(-152016502) + host.GetDetectedLineEnd() + StringTable.Get(-152016457);
                }
                // This test runs after the LF one. If both counts pass in the same batch, CR wins
                // and the label gets a second suffix.
                if (crCount > 8) {
                    lineEndDetected = true;
                    lineEndChar = '\r';
                    lblLineEnd.Text += StringTable.Get(-152016452);
                    if (lfCount > 0) {
                        host.SetDetectedLineEnd(StringTable.Get(-152016465));
                    } else {
                        host.SetDetectedLineEnd(StringTable.Get(-152016424));
                    }
                    lblLineEnd.Text = lblLineEnd.Text + StringTable.Get(-152016502) + host.GetDetectedLineEnd() + StringTable.Get(-152016457);
                }
            }
            if (lineEndDetected) {
                // Once the break character is known, the other line-end character is stripped,
                // leaving one break per line. Scrolling happens only when a batch contains that
                // break.
                text = text.Replace(StringTable.Get(-152016447), string.Empty);
                if (lineEndChar == '\n') {
                    text = text.Replace("\r", string.Empty);
                } else {
                    text = text.Replace("\n", string.Empty);
                }
                if (text.IndexOf(lineEndChar) > -1) {
                    scroll = true;
                }
            }
            rtbOutput.AppendText(text);
            if (scroll) {
                rtbOutput.ScrollToCaret();
            }
            // Any call, even one with an empty batch, restarts the idle count.
            idleSeconds = 0;
        }
        public void DataReceived_Event(System.IO.Ports.SerialPort port) {
            // From another thread, Invoke blocks until ProcessData has run on the UI thread. Any
            // exception from Invoke is dropped.
            if (rtbOutput.InvokeRequired) {
                try {
                    this.Invoke(dataReceivedHandler, new object[] { port });
                } catch {
                }
            } else {
                ProcessData(port);
            }
        }
        private void ctlPortScan_Load(object sender, System.EventArgs e) {
            // Puts the busy image at the same height as the Apply button, hidden until data
            // arrives.
            picBusy.Top = btnApply.Top;
            picBusy.BringToFront();
            picBusy.Visible = false;
        }
        private void btnApply_Click(object sender, System.EventArgs e) {
            // The cast throws if the control is hosted by anything other than a MainForm.
            MainForm mainForm = (MainForm)this.ParentForm;
            string portNumber = mainForm.ScanPort.PortName;
            // Drops the first three characters of the port name, so "COM4" gives 4.
            portNumber = portNumber.Substring(3);
            host.SetPortNumber(AppConfig.ParseInt(portNumber));
            host.SetBaudRate(mainForm.ScanPort.BaudRate);
            // Even parity is only set by the format stage, and always together with 7 data bits.
            if (mainForm.ScanPort.Parity == System.IO.Ports.Parity.Even) {
                host.SetDataBits(7);
                host.SetParity(StringTable.Get(-152015952));
            } else {
                host.SetDataBits(8);
                host.SetParity(StringTable.Get(-152015978));
            }
            host.SetStopBits(2);
            // With no line end detected, lineEndChar is still '\0', so the else branch is used.
            if (lineEndChar == '\n') {
                host.SetEndOfLine(StringTable.Get(-152015958));
            } else {
                host.SetEndOfLine(StringTable.Get(-152016424));
            }
            host.SetMode(1);
            mainForm.CloseScanView();
        }
        private void tmrIdle_Tick(object sender, System.EventArgs e) {
            idleSeconds++;
            // Ticks come every 1000 ms, so the fourth tick with no data ends the scan. Without a
            // line end, the output is replaced with a message; otherwise a message is appended.
            if (idleSeconds > 3) {
                tmrIdle.Enabled = false;
                picBusy.Visible = false;
                btnClose.Visible = true;
                btnApply.Visible = true;
                if (!lineEndDetected) {
                    rtbOutput.Text = StringTable.Get(-152016439);
                } else {
                    rtbOutput.AppendText(StringTable.Get(-152016530));
                    rtbOutput.ScrollToCaret();
                }
            }
        }
        private void btnClose_Click(object sender, System.EventArgs e) {
            ((MainForm)this.ParentForm).CloseScanView();
        }
        /// <summary>
        /// Signature used to marshal ProcessData through Control.Invoke.
        /// </summary>
        private delegate void DataReceivedDelegate(System.IO.Ports.SerialPort port);
    }
}
