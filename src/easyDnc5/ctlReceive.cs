/*
 * Shows text arriving on a serial link in a rich text box and, once the link goes quiet, turns
 * that text into a file name or a saved file. DataReceived_Event moves each read onto the UI
 * thread, where DataReceived filters and remaps the bytes, appends them to txtReceived, resets
 * _inactivity and starts tmrAutoSave. Each one-second tick raises _inactivity, and at QuietSeconds
 * + 1 the timer stops. On a local link, DeriveFileName then fills txtFileName for a manual save.
 * On a remote link, a name read after RequestMarker opens ShowSendPanel; without that marker, the
 * whole capture is saved under GetFolder(). DeriveFileName and GetFirstBlock read only
 * txtReceived.Text, so their results depend on what DataReceived has appended since the last
 * clear.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;

namespace easyDnc5
{
    /// <summary>
    /// Works on the SerialPort and host link given to the constructor. The host link supplies the
    /// display details and the naming settings used below: NamePrefix, KeepPrefix, AllowSymbols,
    /// RequestMarker, SubFolder and QuietSeconds.
    /// </summary>
    public class ctlReceive : UserControl
    {
        /// <summary>
        /// Signature of DataReceived, so that DataReceived can be passed to Invoke when a read
        /// arrives off the UI thread.
        /// </summary>
        delegate void ReadSerialDelegate();

        private IScanHost _ctlMasterLink = null;
        /// <summary>
        /// DataReceived drops any byte equal to _carriageReturn and expands any byte equal to
        /// _lineFeed into CR LF. ctlReceive_Load swaps the two values when the host's end of line
        /// is "\n".
        /// </summary>
        private byte _carriageReturn = 13;
        private byte _lineFeed = 10;
        /// <summary>
        /// Drag state for pnlPop: set in MouseDown, cleared in MouseUp, checked in MouseMove.
        /// </summary>
        private bool _moveForm = false;
        /// <summary>
        /// Horizontal offset between the cursor and pnlPop's left edge when the drag started, so
        /// the panel keeps its grip point while moving.
        /// </summary>
        private int _lastMouseX = 0;
        private SerialPort _serialPort;
        private ReadSerialDelegate _methodDelegate;
        private bool _isRemoteLink = false;
        /// <summary>
        /// Count of timer ticks since data last arrived. DataReceived resets it to 0, and
        /// tmrAutoSave_Tick increments it and compares it with QuietSeconds.
        /// </summary>
        private int _inactivity = 3;
        private System.ComponentModel.IContainer components = null;

        //Constructors
        public ctlReceive(SerialPort sPort, IScanHost ctl, bool isRemoteLink)
        {
            InitializeComponent();
            // Built once here and reused on every off-thread read in DataReceived_Event.
            _methodDelegate = new ReadSerialDelegate(DataReceived);
            _serialPort = sPort;
            _ctlMasterLink = ctl;
            _isRemoteLink = isRemoteLink;
        }

        //Region - Events
        private void ctlReceive_Load(Object sender, EventArgs e)
        {
            if (AppConfig.HideCloseButton)
            {
                // Hides the button whose click closes this view through AppConfig.Sidebar.
                pbLog.Visible = false;
            }
            // With "\n" as end of line, byte 10 becomes the byte that is dropped and byte 13 the
            // byte expanded to CR LF.
            if (_ctlMasterLink.GetEndOfLine() == "\n")
            {
                _carriageReturn = 10;
                _lineFeed = 13;
            }
            lblLinkDes.Text += "\r\n" + _ctlMasterLink.GetName() + " [";
            lblLinkDes.Text = lblLinkDes.Text + "] " + _ctlMasterLink.GetPortName() + "\r\n";
            // Only the first character of the parity text is shown, so a parity of "None" appears
            // as "N".
            lblLinkDes.Text = lblLinkDes.Text + _ctlMasterLink.GetBaudRate() + ", " + _ctlMasterLink.GetParity().Substring(0, 1) + ", " + _ctlMasterLink.GetDataBits() + ", " + _ctlMasterLink.GetStopBits() + "\r\n";
            // The cast makes the Handshake enum name appear in the label instead of a bare number.
            lblLinkDes.Text += "DB#" + (Handshake)_ctlMasterLink.GetHandshake();
            // Remote mode hides manual clear and save, because tmrAutoSave_Tick handles the text
            // itself. It widens the text box into the freed space and shows the receive status
            // panel.
            if (_isRemoteLink)
            {
                lblMil.Text = "Remote link:";
                btnSetting.Image = ImageResources.RemoteLink();
                btnClear.Visible = false;
                btnSave.Visible = false;
                txtReceived.Width = txtReceived.Width + 53;
                pnlHelp.Visible = true;
                lblRLabel.Visible = false;
            }
            else
            {
                // Local mode shows the notice panel 50 px lower. DataReceived_Event hides it again
                // as soon as data arrives.
                pnlRemoteError.Top += 50;
                pnlRemoteError.Visible = true;
            }
        }

        /// <summary>
        /// Manual save of the received text, wired to btnSave. btnSave is enabled by
        /// tmrAutoSave_Tick after a quiet period on a local link.
        /// </summary>
        private void fileNamePicture_Click(Object sender, EventArgs e)
        {
            //Saving Dialog
            SaveFileDialog sfdSaveDialog = new SaveFileDialog();
            sfdSaveDialog.InitialDirectory = _ctlMasterLink.GetFolder();
            sfdSaveDialog.RestoreDirectory = true;
            if (sfdSaveDialog.ShowDialog() == DialogResult.OK)
            {
                txtReceived.SaveFile(sfdSaveDialog.FileName, RichTextBoxStreamType.PlainText);
            }
            //Show Path File dialog
            txtFileName.Text = sfdSaveDialog.FileName;
            sfdSaveDialog.Dispose();
        }

        /// <summary>
        /// Below 375 px width, this slides pnlMenu left by its own width and moves both text boxes
        /// to x = 1, 114 px wider. At or above 375 px, it reverses the move. pnlMenu starts at Left
        /// 2 with width 111, so hiding takes it to -109 and showing brings it back to 2. The Left
        /// &gt; -1 and Left &lt; -1 checks keep each branch from running twice in a row.
        /// </summary>
        public void resizeEnd_Event(object sender, EventArgs e)
        {
            if (Width < 375)
            {
                if (pnlMenu.Left > -1)
                {
                    for (int i = 0; i < pnlMenu.Width; i++)
                    {
                        pnlMenu.Left -= 1;
                    }
                    txtReceived.Left = 1;
                    txtReceived.Width += 114;
                    txtFileName.Left = 1;
                    txtFileName.Width += 114;
                    // In remote mode, pnlHelp sits at the bottom left, so the text box is
                    // shortened by 50 px to stay clear of it once it reaches x = 1.
                    if (_isRemoteLink) { txtReceived.Height -= 50; }
                }
            }
            else
            {
                if (pnlMenu.Left < -1)
                {
                    for (int i = 0; i < pnlMenu.Width; i++)
                    {
                        pnlMenu.Left += 1;
                    }
                    txtReceived.Width -= 114;
                    txtReceived.Left = 114;
                    txtFileName.Width -= 114;
                    txtFileName.Left = 114;
                    if (_isRemoteLink) { txtReceived.Height += 50; }
                }
            }
        }

        private void tmrAutoSave_Tick(Object sender, EventArgs e)
        {
            string strMessage = string.Empty;

            // The timer ticks every 1000 ms. With QuietSeconds = 2, the work runs on the third tick
            // after the last data, so roughly three quiet seconds.
            _inactivity += 1;
            if (_inactivity < _ctlMasterLink.QuietSeconds + 1) { return; }
            // Stopping the timer makes the save or parse run once per burst. DataReceived
            // re-enables the timer when new data arrives.
            tmrAutoSave.Enabled = false;

            //Show save data
            if (!_isRemoteLink)
            {
                // Local link: only propose a name and let the user save through btnSave.
                txtFileName.Text = DeriveFileName();
                btnSave.Enabled = true;
            }
            else    //Capture data
            {
                // Characters accepted in a requested name. Lowercase letters are also accepted and
                // are uppercased at the next step.
                string strlist = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ ._-,";
                bool findstart = false;
                // Remote mode: if RequestMarker is present, read the requested name after it.
                // Otherwise save what arrived as a capture file.
                int markerIndex = txtReceived.Text.IndexOf(_ctlMasterLink.RequestMarker);
                // Collection starts right after the marker and also after each '('. It stops at
                // ')', CR or LF. For text after the marker of " prog1\r\n", the code collects "
                // PROG1" and stops at '\r', and ShowSendPanel gets "PROG1".
                if (markerIndex > -1)
                {
                    findstart = true;
                    markerIndex += _ctlMasterLink.RequestMarker.Length;

                    for (int i = markerIndex; i < txtReceived.Text.Length; i++)
                    {
                        if (txtReceived.Text[i] == '(')     //found start capture block
                        {
                            findstart = true;
                            continue;
                        }
                        else if (txtReceived.Text[i] == ')')	//found end capture block
                        {
                            findstart = false;
                        }
                        else if (txtReceived.Text[i] == '\r' || txtReceived.Text[i] == '\n')
                        {
                            findstart = false;
                        }

                        if (findstart && strlist.IndexOf(txtReceived.Text[i]) > -1)     //Lower case -> Upper case
                        {
                            strMessage += txtReceived.Text[i];
                        }
                        else if (findstart && "abcdefghijklmnopqrstuvwxyz".IndexOf(txtReceived.Text[i]) > -1)
                        {
                            strMessage += char.ToUpper(txtReceived.Text[i]);
                        }

                        // A name needs more than one non-blank character. A shorter run is
                        // discarded, and the scan goes on for a later block.
                        if (!findstart && strMessage.Trim().Length > 1)
                        {
                            ShowSendPanel(strMessage.Trim());
                            break;
                        }
                        // Discards partial text gathered before a stop, so the next block starts
                        // empty.
                        if (!findstart) { strMessage = string.Empty; }
                    }
                }
                else
                {
                    string logText = string.Empty;
                    strMessage = DeriveFileName();
                    // The path is GetFolder() joined with the derived name, with SubFolder in
                    // between when set. Doubled backslashes are collapsed afterwards.
                    string savefile = _ctlMasterLink.GetFolder() + "\\" + strMessage;
                    // Only a SubFolder that is not empty adds an extra path level.
                    if (_ctlMasterLink.SubFolder != string.Empty)
                    {
                        savefile = _ctlMasterLink.GetFolder() + "\\" + _ctlMasterLink.SubFolder + "\\" + strMessage;
                    }
                    // Collapses the doubled separator that appears when GetFolder() or SubFolder
                    // already ends in a backslash.
                    savefile = savefile.Replace("\\\\", "\\");
                    //Save Data Capture file
                    if (strMessage != string.Empty)
                    {
                        try
                        {
                            txtReceived.SaveFile(savefile, RichTextBoxStreamType.PlainText);
                            // Any exception from the save is caught, and the log then carries the
                            // attempted path instead.
                            logText = "Save CNC data to " + savefile;
                        }
                        catch
                        {
                            logText = "File name (" + savefile;
                        }
                    }
                    else
                    {
                        // When no name could be derived, nothing is written, yet the received text
                        // is still cleared below.
                        logText = "No data feedback receiving or typed the file you wish to save it";
                    }
                    //Clear TextBox on Receive
                    txtReceived.Clear();
                    //Send message to Parent
                    try { ((MainForm)this.ParentForm).AddLog(logText); }
                    catch { }
                }
                //Clear Transfer File.
                txtReceived.Clear();
                lblReceived.Text = "Waiting";
            }
        }

        /// <summary>
        /// Passes the whole text box to the parent form's SendText. Also reached from lblRLabel
        /// through saveToolStripButton_Click.
        /// </summary>
        private void uploadToolStripButton_Click(Object sender, EventArgs e)
        {
            (this.ParentForm as MainForm).SendText(txtReceived);
        }
        /// <summary>
        /// Opens a ctlSend for the requested file on the same serial port and host link. It is
        /// added to the parent form at 0,0 with this control's client size, and the anchors on all
        /// four sides let it resize with the form.
        /// </summary>
        private void ShowSendPanel(string fileName)
        {
            ctlSend sendPanel = new ctlSend(_serialPort, _ctlMasterLink, fileName, null);
            this.ParentForm.Controls.Add(sendPanel);
            sendPanel.Left = 0;
            sendPanel.Top = 0;
            sendPanel.Size = ClientSize;
            sendPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            sendPanel.BringToFront();
        }

        /// <summary>
        /// Derives a file name from the received text. With NamePrefix set and found, it is the run
        /// of digits, "_", ".", space or "-" straight after NamePrefix. For example NamePrefix "O"
        /// and text "O1234 (X)" give "1234", or "O1234" when KeepPrefix is "YES". Otherwise it
        /// falls back to GetFirstBlock.
        /// </summary>
        private string DeriveFileName()
        {
            // Characters that may form a name after NamePrefix. Spaces are included, so the
            // returned run is not trimmed.
            string splitter = "1234567890_. -";
            string txtFirst, txtResult;

            //if no criteria on save file
            if (_ctlMasterLink.NamePrefix.Trim() == string.Empty)
            {
                txtResult = GetFirstBlock();
            }
            else
            {
                //if no data for criteria to get first word.
                int tempPosition = txtReceived.Text.IndexOf(_ctlMasterLink.NamePrefix);
                if (tempPosition < 0)
                {
                    txtResult = GetFirstBlock();
                }
                else
                {
                    tempPosition += _ctlMasterLink.NamePrefix.Length;
                    txtFirst = string.Empty;
                    // Characters outside the splitter set are skipped until a run has started. The
                    // first such character after a non-blank run ends the run. If the text ends
                    // while still inside a run, the method falls back to GetFirstBlock.
                    for (int pos = tempPosition; pos < txtReceived.Text.Length; pos++)
                    {
                        if (splitter.IndexOf(txtReceived.Text[pos]) > -1)
                        {
                            txtFirst = txtFirst + txtReceived.Text[pos];
                            continue;	//get data next line
                        }
                        if (txtFirst.Trim().Length > 0)
                        {
                            if (_ctlMasterLink.KeepPrefix == "YES") { txtResult = _ctlMasterLink.NamePrefix + txtFirst; }
                            else { txtResult = txtFirst; }
                            return txtResult;
                        }
                    }
                    txtResult = GetFirstBlock();
                }
            }
            return txtResult;
        }

        /// <summary>
        /// Returns the first run of allowed characters outside parentheses that has more than one
        /// non-blank character. The returned run is not trimmed, so "O1234 (PART)\n" gives "O1234
        /// ". Returns an empty string if the text ends before a disallowed character closes such a
        /// run. Lowercase letters are not allowed, so they end a run.
        /// </summary>
        private string GetFirstBlock()
        {
            string txtShort = string.Empty;
            bool blockon = false;
            string strlist = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ._- \r(";
            // When AllowSymbols is "YES", the characters >, <, ~ and | are also accepted.
            if (_ctlMasterLink.AllowSymbols == "YES")
            {
                strlist = strlist + "><~|CL";
            }
            for (int i = 0; i < txtReceived.Text.Length; i++)
            {
                // The checks for '(' and ')' come first, so text inside parentheses is never
                // collected, even though '(' is in strlist.
                if (txtReceived.Text[i] == '(') { blockon = true; }
                else if (txtReceived.Text[i] == ')') { blockon = false; }
                else if (!blockon && strlist.IndexOf(txtReceived.Text[i]) > -1)
                {
                    txtShort = txtShort + txtReceived.Text[i];
                }
                else if (txtShort.Trim().Length > 1) { return txtShort; }
            }
            return string.Empty;
        }

        //Mouse Revent for support moving panel top right
        private void pnlPop_MouseDown(object sender, MouseEventArgs e)
        {
            //Check Y axis
            Point p = pnlPop.PointToClient(Control.MousePosition);
            // Dragging starts only when the press lands in the top 25 px of the panel.
            if (p.Y > 25)
            { return; }
            _lastMouseX = this.PointToClient(Control.MousePosition).X - pnlPop.Left;
            _moveForm = true;
        }

        private void pnlPop_MouseUp(object sender, MouseEventArgs e)
        {
            _moveForm = false;
        }

        private void pnlPop_MouseMove(object sender, MouseEventArgs e)
        {
            if (!_moveForm) { return; }
            // The top edge follows the cursor directly, while the left edge keeps the offset saved
            // in MouseDown.
            pnlPop.Top = this.PointToClient(Control.MousePosition).Y;
            pnlPop.Left = this.PointToClient(Control.MousePosition).X - _lastMouseX;
        }

        private void pnlMenu_Close_Click(Object sender, EventArgs e)
        {
            pnlPop.Visible = false;
        }

        private void settingToolStripButton_Click(Object sender, EventArgs e)
        {
            // Copies the parent form's log into the popup each time the popup opens. The popup is
            // not updated while it is open.
            txtRSend.Text = (this.ParentForm as MainForm).GetLog();
            pnlPop.Top = 50;
            pnlPop.Left = 50;
            pnlPop.Visible = true;
            pnlPop.BringToFront();
        }

        private void tsbClose_Click(Object sender, EventArgs e)
        {
            // Clears the parent's log. Any exception, for example from a parent that is not a
            // MainForm, is ignored, and the local copy is still cleared.
            try
            {
                (this.ParentForm as MainForm).ClearLog();
            }
            catch
            {
            }
            txtRSend.Clear();
        }

        private void saveToolStripButton_Click(Object sender, EventArgs e)
        {
            uploadToolStripButton_Click(sender, e);
        }

        /// <summary>
        /// Public entry point for data on the serial port, meant to be called by the owner of the
        /// port.
        /// </summary>
        public void DataReceived_Event()
        {
            // The serial port can raise this off the UI thread. The read, AppendText and hiding
            // the notice panel must run on the control's thread, so they are marshalled with Invoke.
            if (txtReceived.InvokeRequired)
                this.Invoke(_methodDelegate);
            else
                DataReceived();

            // Invoke is used here even on the UI thread, where it runs synchronously. The notice
            // shown in local mode disappears on the first data event.
            this.Invoke((MethodInvoker)delegate
            {
                if (pnlRemoteError.Visible)
                {
                    pnlRemoteError.Visible = false;
                }
            });
        }

        private void DataReceived()
        {
            // Snapshot of the available bytes. Bytes that arrive after this point wait for the
            // next event.
            int bytesForRead = _serialPort.BytesToRead;
            if (bytesForRead > 0)
            {
                if (txtReceived.Focused)
                {
                    txtFileName.Focus();
                }
                // Only the first read of a burst starts the timer and sets the status text.
                if (!tmrAutoSave.Enabled)
                {
                    tmrAutoSave.Enabled = true;
                    lblReceived.Text = "Receiving";
                }
                // Any received data resets the quiet-time count that tmrAutoSave_Tick compares
                // against QuietSeconds.
                _inactivity = 0;
                //Read data from port
                byte[] buffer = new byte[bytesForRead];
                // Read may return fewer bytes than requested, and a failed read leaves the buffer
                // untouched. Slots that were not filled stay 0, and the null filter below removes
                // them.
                try { bytesForRead = _serialPort.Read(buffer, 0, bytesForRead); }
                catch { }

                // Walking the list from the end lets RemoveAt and Insert change it without
                // shifting indexes still to be visited. A CR inserted at i is not examined again.
                List<byte> list = new List<byte>(buffer);

                //Filter byte data
                for (int i = (list.Count - 1); i > -1; i--)
                {
                    //Filter Hi bytes
                    if (list[i] > 127) { list[i] -= 128; }
                    //Carriage Return Process
                    if (list[i] == _carriageReturn)
                    {
                        list.RemoveAt(i);
                    }
                    else if (list[i] == _lineFeed)
                    {
                        list[i] = 10;
                        list.Insert(i, 13);
                    }
                    //Remove control characters d.17-20 and d.0
                    else if (list[i] < 21 && list[i] > 16)
                    {
                        list.RemoveAt(i);
                    }
                    else if (list[i] == 0)	//d.0 null ascii
                    {
                        list.RemoveAt(i);
                    }
                }

                //Show data in to textbox
                txtReceived.AppendText(Encoding.GetEncoding(1252).GetString(list.ToArray()));
            }
        }

        //Toolstrip menu for copy action on textbox
        private void copyToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                // Clipboard.SetText throws on an empty string, so Copy with no selection does
                // nothing.
                Clipboard.SetText(txtReceived.SelectedText, TextDataFormat.Text);
            }
            catch { }
        }

        private void pasteToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try { txtReceived.SelectedText = Clipboard.GetText(TextDataFormat.Text); }
            catch { }
        }

        private void cutToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try
            {
                // If SetText throws, the deletion on the next line is skipped.
                Clipboard.SetText(txtReceived.SelectedText, TextDataFormat.Text);
                txtReceived.SelectedText = string.Empty;
            }
            catch { }
        }

        private void deleteToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try { txtReceived.SelectedText = string.Empty; }
            catch { }
        }

        private void selectAllToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            try { txtReceived.SelectAll(); }
            catch { }
        }

        private void clearAllToolStripMenuItem_Click(Object sender, EventArgs e)
        {
            txtReceived.Clear();
        }

        private void pbLog_Click(object sender, EventArgs e)
        {
            // Closes this view through the sidebar, using the host link's index.
            AppConfig.Sidebar.CloseChildForm(_ctlMasterLink.GetIndex());
        }

        private void btnSettingHelpClose_Click(Object sender, EventArgs e)
        {
            pnlRemoteError.Visible = false;
        }
        
        /// <summary>
        /// components holds tmrAutoSave and contextMenuStrip1, so disposing it also stops and frees
        /// the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the handlers. btnSave goes to fileNamePicture_Click,
        /// lblRLabel to saveToolStripButton_Click, lblSetting to the log popup and lblStatus to
        /// clearing the log. tmrAutoSave gets a 1000 ms interval and stays disabled until
        /// DataReceived enables it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtReceived = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.txtFileName = new System.Windows.Forms.TextBox();
            this.lblSetting = new System.Windows.Forms.Label();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.lblReceived = new System.Windows.Forms.Label();
            this.tmrAutoSave = new System.Windows.Forms.Timer(this.components);
            this.pnlPop = new System.Windows.Forms.Panel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.txtRSend = new System.Windows.Forms.TextBox();
            this.buttonRSendClose = new System.Windows.Forms.Button();
            this.pnlMenu = new System.Windows.Forms.Panel();
            this.btnSetting = new System.Windows.Forms.PictureBox();
            this.lblLinkDes = new System.Windows.Forms.Label();
            this.lblMil = new System.Windows.Forms.Label();
            this.pbLog = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblRLabel = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnlRemoteError = new System.Windows.Forms.Panel();
            this.pbHelpLogo = new System.Windows.Forms.PictureBox();
            this.lblHelpDet = new System.Windows.Forms.Label();
            this.btnSettingHelpClose = new System.Windows.Forms.Button();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.pnlPop.SuspendLayout();
            this.pnlMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetting)).BeginInit();
            this.pnlRemoteError.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // txtReceived
            // 
            this.txtReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceived.BackColor = System.Drawing.Color.White;
            this.txtReceived.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtReceived.ContextMenuStrip = this.contextMenuStrip1;
            this.txtReceived.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReceived.ForeColor = System.Drawing.Color.Black;
            this.txtReceived.HideSelection = false;
            this.txtReceived.Location = new System.Drawing.Point(114, 24);
            this.txtReceived.Name = "txtReceived";
            this.txtReceived.Size = new System.Drawing.Size(474, 330);
            this.txtReceived.TabIndex = 30;
            this.txtReceived.Text = "";
            this.txtReceived.WordWrap = false;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem,
            this.cutToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator2,
            this.clearAllToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(123, 126);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.cutToolStripMenuItem_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.pasteToolStripMenuItem.Text = "Paste";
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.pasteToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(119, 6);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.selectAllToolStripMenuItem.Text = "Select all";
            this.selectAllToolStripMenuItem.Click += new System.EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(119, 6);
            // 
            // clearAllToolStripMenuItem
            // 
            this.clearAllToolStripMenuItem.Name = "clearAllToolStripMenuItem";
            this.clearAllToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.clearAllToolStripMenuItem.Text = "Clear";
            this.clearAllToolStripMenuItem.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // txtFileName
            // 
            this.txtFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFileName.BackColor = System.Drawing.Color.White;
            this.txtFileName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFileName.ForeColor = System.Drawing.Color.Black;
            this.txtFileName.Location = new System.Drawing.Point(115, 3);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.ReadOnly = true;
            this.txtFileName.Size = new System.Drawing.Size(454, 20);
            this.txtFileName.TabIndex = 34;
            // 
            // lblSetting
            // 
            this.lblSetting.AutoSize = true;
            this.lblSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblSetting.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblSetting.Location = new System.Drawing.Point(28, 0);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(65, 15);
            this.lblSetting.TabIndex = 32;
            this.lblSetting.Text = "Open Launcher";
            this.lblSetting.Click += new System.EventHandler(this.settingToolStripButton_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlHelp.BackColor = System.Drawing.Color.White;
            this.pnlHelp.Controls.Add(this.lblSetting);
            this.pnlHelp.Controls.Add(this.pictureBox);
            this.pnlHelp.Controls.Add(this.lblReceived);
            this.pnlHelp.Location = new System.Drawing.Point(1, 306);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(113, 51);
            this.pnlHelp.TabIndex = 31;
            this.pnlHelp.Visible = false;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = ImageResources.ReceiveStatus();
            this.pictureBox.Location = new System.Drawing.Point(10, 18);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(42, 29);
            this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox.TabIndex = 29;
            this.pictureBox.TabStop = false;
            // 
            // lblReceived
            // 
            this.lblReceived.BackColor = System.Drawing.Color.White;
            this.lblReceived.Location = new System.Drawing.Point(53, 19);
            this.lblReceived.Name = "lblReceived";
            this.lblReceived.Size = new System.Drawing.Size(55, 29);
            this.lblReceived.TabIndex = 30;
            this.lblReceived.Text = "Waiting";
            this.lblReceived.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tmrAutoSave
            // 
            this.tmrAutoSave.Interval = 1000;
            this.tmrAutoSave.Tick += new System.EventHandler(this.tmrAutoSave_Tick);
            // 
            // pnlPop
            // 
            this.pnlPop.BackColor = System.Drawing.Color.SteelBlue;
            this.pnlPop.Controls.Add(this.lblStatus);
            this.pnlPop.Controls.Add(this.txtRSend);
            this.pnlPop.Controls.Add(this.buttonRSendClose);
            this.pnlPop.Location = new System.Drawing.Point(120, 38);
            this.pnlPop.Name = "pnlPop";
            this.pnlPop.Size = new System.Drawing.Size(435, 268);
            this.pnlPop.TabIndex = 41;
            this.pnlPop.Visible = false;
            this.pnlPop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlPop_MouseDown);
            this.pnlPop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlPop_MouseMove);
            this.pnlPop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlPop_MouseUp);
            // 
            // lblStatus
            // 
            this.lblStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatus.AutoSize = true;
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = System.Drawing.Color.Blue;
            this.lblStatus.Location = new System.Drawing.Point(355, 241);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(60, 15);
            this.lblStatus.TabIndex = 2;
            this.lblStatus.Text = "Clear Log";
            this.lblStatus.Click += new System.EventHandler(this.tsbClose_Click);
            // 
            // txtRSend
            // 
            this.txtRSend.Location = new System.Drawing.Point(3, 23);
            this.txtRSend.Multiline = true;
            this.txtRSend.Name = "txtRSend";
            this.txtRSend.Size = new System.Drawing.Size(429, 242);
            this.txtRSend.TabIndex = 0;
            this.txtRSend.WordWrap = false;
            // 
            // buttonRSendClose
            // 
            this.buttonRSendClose.BackColor = System.Drawing.Color.SteelBlue;
            this.buttonRSendClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonRSendClose.ForeColor = System.Drawing.Color.White;
            this.buttonRSendClose.Location = new System.Drawing.Point(400, -3);
            this.buttonRSendClose.Name = "buttonRSendClose";
            this.buttonRSendClose.Size = new System.Drawing.Size(32, 20);
            this.buttonRSendClose.TabIndex = 1;
            this.buttonRSendClose.Text = "X";
            this.buttonRSendClose.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.buttonRSendClose.UseVisualStyleBackColor = false;
            this.buttonRSendClose.Click += new System.EventHandler(this.pnlMenu_Close_Click);
            // 
            // pnlMenu
            // 
            this.pnlMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.pnlMenu.BackColor = System.Drawing.Color.White;
            this.pnlMenu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlMenu.Controls.Add(this.btnSetting);
            this.pnlMenu.Controls.Add(this.lblLinkDes);
            this.pnlMenu.Controls.Add(this.lblMil);
            this.pnlMenu.Location = new System.Drawing.Point(2, 2);
            this.pnlMenu.Name = "pnlLogView";
            this.pnlMenu.Size = new System.Drawing.Size(111, 355);
            this.pnlMenu.TabIndex = 33;
            // 
            // btnSetting
            // 
            this.btnSetting.Image = ImageResources.LocalLink();
            this.btnSetting.Location = new System.Drawing.Point(9, 22);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(86, 42);
            this.btnSetting.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.btnSetting.TabIndex = 30;
            this.btnSetting.TabStop = false;
            // 
            // lblLinkDes
            // 
            this.lblLinkDes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLinkDes.BackColor = System.Drawing.Color.Transparent;
            this.lblLinkDes.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lblLinkDes.Location = new System.Drawing.Point(5, 71);
            this.lblLinkDes.Margin = new System.Windows.Forms.Padding(0);
            this.lblLinkDes.Name = "lblLinkDes";
            this.lblLinkDes.Size = new System.Drawing.Size(101, 220);
            this.lblLinkDes.TabIndex = 28;
            this.lblLinkDes.Text = "This mode is connect to BigBoard with baudrate-9600";
            // 
            // lblMil
            // 
            this.lblMil.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMil.ForeColor = System.Drawing.Color.Gray;
            this.lblMil.Location = new System.Drawing.Point(2, 1);
            this.lblMil.Name = "lblMil";
            this.lblMil.Size = new System.Drawing.Size(109, 23);
            this.lblMil.TabIndex = 45;
            this.lblMil.Text = "Local link - modem";
            this.lblMil.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbLog
            // 
            this.pbLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbLog.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.pbLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pbLog.ForeColor = System.Drawing.Color.White;
            this.pbLog.Location = new System.Drawing.Point(592, 2);
            this.pbLog.Name = "pbLog";
            this.pbLog.Size = new System.Drawing.Size(44, 23);
            this.pbLog.TabIndex = 51;
            this.pbLog.Text = "X";
            this.pbLog.UseVisualStyleBackColor = false;
            this.pbLog.Click += new System.EventHandler(this.pbLog_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.BackColor = System.Drawing.Color.White;
            this.btnClear.Image = ImageResources.ClearIcon();
            this.btnClear.Location = new System.Drawing.Point(592, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(45, 45);
            this.btnClear.TabIndex = 44;
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.clearAllToolStripMenuItem_Click);
            // 
            // lblRLabel
            // 
            this.lblRLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRLabel.BackColor = System.Drawing.Color.White;
            this.lblRLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRLabel.ForeColor = System.Drawing.Color.Green;
            this.lblRLabel.Image = ImageResources.SendIcon();
            this.lblRLabel.Location = new System.Drawing.Point(568, 3);
            this.lblRLabel.Margin = new System.Windows.Forms.Padding(0);
            this.lblRLabel.Name = "lblRLabel";
            this.lblRLabel.Size = new System.Drawing.Size(20, 20);
            this.lblRLabel.TabIndex = 43;
            this.lblRLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblRLabel.Click += new System.EventHandler(this.saveToolStripButton_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.White;
            this.btnSave.Image = ImageResources.SaveIcon();
            this.btnSave.Location = new System.Drawing.Point(592, 73);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(45, 45);
            this.btnSave.TabIndex = 32;
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.fileNamePicture_Click);
            // 
            // pnlRemoteError
            // 
            this.pnlRemoteError.BackColor = System.Drawing.Color.White;
            this.pnlRemoteError.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlRemoteError.Controls.Add(this.pbHelpLogo);
            this.pnlRemoteError.Controls.Add(this.lblHelpDet);
            this.pnlRemoteError.Controls.Add(this.btnSettingHelpClose);
            this.pnlRemoteError.Location = new System.Drawing.Point(123, 14);
            this.pnlRemoteError.Name = "pnlRemoteError";
            this.pnlRemoteError.Size = new System.Drawing.Size(303, 114);
            this.pnlRemoteError.TabIndex = 52;
            this.pnlRemoteError.Visible = false;
            // 
            // pbHelpLogo
            // 
            this.pbHelpLogo.Image = ImageResources.HelpLogo();
            this.pbHelpLogo.Location = new System.Drawing.Point(12, 33);
            this.pbHelpLogo.Name = "pbHelpLogo";
            this.pbHelpLogo.Size = new System.Drawing.Size(56, 52);
            this.pbHelpLogo.TabIndex = 3;
            this.pbHelpLogo.TabStop = false;
            // 
            // lblHelpDet
            // 
            this.lblHelpDet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHelpDet.Location = new System.Drawing.Point(86, 33);
            this.lblHelpDet.Name = "lblHelpDet";
            this.lblHelpDet.Size = new System.Drawing.Size(212, 73);
            this.lblHelpDet.TabIndex = 1;
            this.lblHelpDet.Text = "EdnTap - Default 6";
            // 
            // btnSettingHelpClose
            // 
            this.btnSettingHelpClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSettingHelpClose.Location = new System.Drawing.Point(266, -1);
            this.btnSettingHelpClose.Name = "btnSettingHelpClose";
            this.btnSettingHelpClose.Size = new System.Drawing.Size(32, 19);
            this.btnSettingHelpClose.TabIndex = 0;
            this.btnSettingHelpClose.Text = "X";
            this.btnSettingHelpClose.UseVisualStyleBackColor = true;
            this.btnSettingHelpClose.Click += new System.EventHandler(this.btnSettingHelpClose_Click);
            // 
            // ctlReceive
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.pnlRemoteError);
            this.Controls.Add(this.pbLog);
            this.Controls.Add(this.lblRLabel);
            this.Controls.Add(this.pnlPop);
            this.Controls.Add(this.pnlHelp);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.txtReceived);
            this.Controls.Add(this.pnlMenu);
            this.Controls.Add(this.btnSave);
            this.Name = "ctlReceive";
            this.Size = new System.Drawing.Size(639, 357);
            this.Load += new System.EventHandler(this.ctlReceive_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.pnlPop.ResumeLayout(false);
            this.pnlPop.PerformLayout();
            this.pnlMenu.ResumeLayout(false);
            this.pnlMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnSetting)).EndInit();
            this.pnlRemoteError.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnSave;
        /// <summary>
        /// Holds all received text. DeriveFileName, GetFirstBlock and the remote parse read it, and
        /// it is cleared after each remote quiet period.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtReceived;
        private System.Windows.Forms.Panel pnlMenu;
        private System.Windows.Forms.Label lblLinkDes;
        private System.Windows.Forms.TextBox txtFileName;
        /// <summary>
        /// One-second quiet-time timer, enabled in DataReceived and disabled in tmrAutoSave_Tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrAutoSave;
        private System.Windows.Forms.Label lblReceived;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Panel pnlHelp;
        /// <summary>
        /// Draggable log popup, filled from the parent form's log.
        /// </summary>
        private System.Windows.Forms.Panel pnlPop;
        private System.Windows.Forms.TextBox txtRSend;
        private System.Windows.Forms.Button buttonRSendClose;
        private System.Windows.Forms.Label lblSetting;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblRLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem cutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem selectAllToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem clearAllToolStripMenuItem;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.PictureBox btnSetting;
        private System.Windows.Forms.Button pbLog;
        private System.Windows.Forms.Label lblMil;
        /// <summary>
        /// Notice shown only on a local link until the first data arrives or its close button is
        /// pressed.
        /// </summary>
        private System.Windows.Forms.Panel pnlRemoteError;
        private System.Windows.Forms.PictureBox pbHelpLogo;
        private System.Windows.Forms.Label lblHelpDet;
        private System.Windows.Forms.Button btnSettingHelpClose;
    }
}
