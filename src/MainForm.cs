using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// The window of one machine inside the main window. OpenView opens the machine's serial port and
/// shows one view on it: 1 local link, 2 port scan, 3 and 4 remote link.
/// </summary>
public class MainForm : Form
{
    public SerialPort ScanPort = new SerialPort();
    private IScanHost host;
    private easyDnc5.ctlReceive receiveView = null;
    private easyDnc5.ctlPortScan scanView = null;
    private System.Threading.Timer readTimer = null;
    private StringBuilder log = new StringBuilder();

    public MainForm(IScanHost ctl)
    {
        host = ctl;
        Text = host.GetName();
        Size = new Size(AppConfig.ChildWidth, AppConfig.ChildHeight);
        // Placed at the top left, so that it fills the machine area beside the list.
        StartPosition = FormStartPosition.Manual;
        FormClosed += new FormClosedEventHandler(MainForm_FormClosed);
    }

    public void OpenView(int option)
    {
        ScanPort.PortName = host.GetPortName();
        ScanPort.BaudRate = host.GetBaudRate();
        ScanPort.Parity = host.GetParity() == StringTable.Get(-152015952) ? Parity.Even : Parity.None;
        ScanPort.DataBits = host.GetDataBits();
        ScanPort.StopBits = (StopBits)host.GetStopBits();
        ScanPort.Handshake = (Handshake)host.GetHandshake();

        Control view;
        if (option == 2)
        {
            // MainForm2 finds the port scan window by this name to close it on a resize.
            Name = "frmSetup";
            scanView = new easyDnc5.ctlPortScan(host);
            view = scanView;
        }
        else
        {
            receiveView = new easyDnc5.ctlReceive(ScanPort, host, option != 1);
            Resize += new EventHandler(receiveView.resizeEnd_Event);
            view = receiveView;
        }
        view.Dock = DockStyle.Fill;
        Controls.Add(view);

        try
        {
            ScanPort.Open();
            readTimer = new System.Threading.Timer(ReadPort, null, 100, Timeout.Infinite);
        }
        catch (Exception ex)
        {
            MessageBox.Show(host.GetPortName() + ": " + ex.Message, host.GetName());
        }

        AppConfig.Sidebar.RunItemAction(host.GetIndex());
    }

    /// <summary>
    /// Runs on a worker thread. Mono never raises SerialPort.DataReceived, so this hands waiting
    /// bytes to the view, whose DataReceived_Event marshals the read onto the window's thread.
    /// </summary>
    private void ReadPort(object state)
    {
        try
        {
            if (ScanPort.BytesToRead > 0)
            {
                if (scanView != null)
                {
                    scanView.DataReceived_Event(ScanPort);
                }
                else
                {
                    receiveView.DataReceived_Event();
                }
            }
            readTimer.Change(100, Timeout.Infinite);
        }
        catch
        {
        }
    }

    private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        if (readTimer != null)
        {
            readTimer.Dispose();
        }
        ScanPort.Close();
        host.CheckUsage(0);
    }

    /// <summary>Ends the port scan and closes the window, keeping what Apply wrote.</summary>
    public void CloseScanView()
    {
        AppConfig.SaveConfig();
        Close();
    }

    public void OptionClosed(object sender, EventArgs e)
    {
        CloseScanView();
    }

    /// <summary>Adds a line to the window's log.</summary>
    public void AddLog(string text)
    {
        log.AppendLine(text);
    }

    /// <summary>Sends the box's text to the machine.</summary>
    public void SendText(RichTextBox box)
    {
        easyDnc5.ctlSend panel = new easyDnc5.ctlSend(ScanPort, host, host.GetName(), box.Text);
        panel.Dock = DockStyle.Fill;
        Controls.Add(panel);
        panel.BringToFront();
    }

    public string GetLog()
    {
        return log.ToString();
    }

    public void ClearLog()
    {
        log.Length = 0;
    }
}
