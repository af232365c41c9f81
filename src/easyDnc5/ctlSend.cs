/*
 * Streams a program's bytes to an open serial port from the UI thread. The constructor loads the
 * bytes and sets the progress bar's maximum to their count before it starts the timer: it encodes
 * the given text as code page 1252, or it reads the file raw. Each tick writes the next piece,
 * echoes it to the text box and moves the progress bar. When the last piece is written, the timer
 * stops and the send is logged on the parent MainForm.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;

namespace easyDnc5
{
    /// <summary>
    /// Sends a program to the machine: the given text, or when it is null the file of that name in
    /// the machine's folder. A timer writes one piece per tick, so the window keeps working.
    /// </summary>
    public class ctlSend : UserControl
    {
        /// <summary>
        /// With the 50 ms tick this allows at most about 1280 bytes a second. A 300-byte program
        /// takes five ticks of 64, 64, 64, 64 and 44 bytes.
        /// </summary>
        private const int PieceSize = 64;

        private SerialPort _serialPort;
        private string _name;
        private byte[] _data;
        private int _sent = 0;
        private System.ComponentModel.IContainer components = null;

        public ctlSend(SerialPort sPort, IScanHost ctl, string name, string text)
        {
            InitializeComponent();
            _serialPort = sPort;
            _name = name;
            lblName.Text = "Send: " + name;

            if (text != null)
            {
                _data = Encoding.GetEncoding(1252).GetBytes(text);
            }
            else
            {
                string path = Path.Combine(ctl.GetFolder(), name);
                if (!File.Exists(path))
                {
                    txtSent.Text = "File not found: " + path;
                    // Returning here leaves _data null and the timer off, so the panel shows only
                    // the message.
                    return;
                }
                _data = File.ReadAllBytes(path);
            }
            pgbSend.Maximum = _data.Length;
            tmrSend.Enabled = true;
        }

        private void tmrSend_Tick(object sender, EventArgs e)
        {
            int count = Math.Min(PieceSize, _data.Length - _sent);
            try
            {
                _serialPort.Write(_data, _sent, count);
            }
            catch (Exception ex)
            {
                tmrSend.Enabled = false;
                txtSent.AppendText("\r\n" + ex.Message);
                return;
            }
            // The echo is decoded with code page 1252, so a file read raw shows its bytes as 1252
            // characters.
            txtSent.AppendText(Encoding.GetEncoding(1252).GetString(_data, _sent, count));
            _sent += count;
            pgbSend.Value = _sent;

            if (_sent == _data.Length)
            {
                // ParentForm is the nearest form holding the panel, and the cast needs it to be a
                // MainForm.
                tmrSend.Enabled = false;
                ((MainForm)this.ParentForm).AddLog("Sent " + _name + " (" + _sent + " bytes)");
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            tmrSend.Enabled = false;
            // Taking the panel off its parent before Dispose uncovers the view it was brought in
            // front of.
            Parent.Controls.Remove(this);
            Dispose();
        }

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
            this.components = new System.ComponentModel.Container();
            this.lblName = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.txtSent = new System.Windows.Forms.TextBox();
            this.pgbSend = new System.Windows.Forms.ProgressBar();
            this.tmrSend = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(300, 20);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.Location = new System.Drawing.Point(592, 2);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(44, 23);
            this.btnClose.Text = "X";
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // txtSent
            // 
            this.txtSent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSent.Location = new System.Drawing.Point(3, 28);
            this.txtSent.Multiline = true;
            this.txtSent.Name = "txtSent";
            this.txtSent.ReadOnly = true;
            this.txtSent.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSent.Size = new System.Drawing.Size(633, 300);
            this.txtSent.WordWrap = false;
            // 
            // pgbSend
            // 
            this.pgbSend.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pgbSend.Location = new System.Drawing.Point(3, 332);
            this.pgbSend.Name = "pgbSend";
            this.pgbSend.Size = new System.Drawing.Size(633, 22);
            // 
            // tmrSend
            // 
            this.tmrSend.Interval = 50;
            this.tmrSend.Tick += new System.EventHandler(this.tmrSend_Tick);
            // 
            // ctlSend
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.txtSent);
            this.Controls.Add(this.pgbSend);
            this.Name = "ctlSend";
            this.Size = new System.Drawing.Size(639, 357);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox txtSent;
        private System.Windows.Forms.ProgressBar pgbSend;
        private System.Windows.Forms.Timer tmrSend;
    }
}
