using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// One machine in the main window's side list: an 80-pixel row showing its name, and the serial
/// settings of its line. Settings holds them under the keys of the settings file.
/// </summary>
public class IScanHost : UserControl
{
    private int index = 0;
    private string detectedLineEnd = string.Empty;
    private Label lblName;

    public bool isUSE = false;

    public readonly Dictionary<string, string> Settings = new Dictionary<string, string>
    {
        { "name", string.Empty },
        { "port", "1" },
        { "baud", "9600" },
        { "parity", StringTable.Get(-152015952) },
        { "databits", "7" },
        { "stopbits", "2" },
        { "eol", StringTable.Get(-152016424) },
        { "handshake", "0" },
        { "folder", "." },
        { "bn", "2" },
        { "bp", "REQ" },
        { "bq", string.Empty },
        { "bv", "O" },
        { "bw", "YES" },
        { "bs", "NO" },
        { "bootMode", "0" },
        { "startMode", "0" },
    };

    public IScanHost()
    {
        lblName = new Label();
        lblName.Dock = DockStyle.Fill;
        lblName.TextAlign = ContentAlignment.MiddleCenter;
        lblName.MouseClick += new MouseEventHandler(Item_MouseClick);
        Controls.Add(lblName);
        BackColor = Color.White;
        Size = new Size(97, 80);
        MouseClick += new MouseEventHandler(Item_MouseClick);
    }

    private void Item_MouseClick(object sender, MouseEventArgs e)
    {
        AppConfig.Sidebar.ShowItemPopup(this, e);
    }

    public int GetIndex() { return index; }
    public void SetIndex(int value) { index = value; }

    public string GetName() { return Settings["name"]; }
    public void SetName(string value)
    {
        Settings["name"] = value;
        lblName.Text = value;
    }

    public string GetPortName() { return "COM" + Settings["port"]; }
    public void SetPortNumber(int value) { Settings["port"] = value.ToString(); }

    public int GetBaudRate() { return AppConfig.ParseInt(Settings["baud"]); }
    public void SetBaudRate(int value) { Settings["baud"] = value.ToString(); }

    public string GetParity() { return Settings["parity"]; }
    public void SetParity(string value) { Settings["parity"] = value; }

    public int GetDataBits() { return AppConfig.ParseInt(Settings["databits"]); }
    public void SetDataBits(int value) { Settings["databits"] = value.ToString(); }

    public int GetStopBits() { return AppConfig.ParseInt(Settings["stopbits"]); }
    public void SetStopBits(int value) { Settings["stopbits"] = value.ToString(); }

    /// <summary>"\n" when the line end is the LF setting, else "\r".</summary>
    public string GetEndOfLine() { return Settings["eol"] == StringTable.Get(-152015958) ? "\n" : "\r"; }
    public void SetEndOfLine(string value) { Settings["eol"] = value; }

    public string GetDetectedLineEnd() { return detectedLineEnd; }
    public void SetDetectedLineEnd(string value) { detectedLineEnd = value; }

    /// <summary>The System.IO.Ports.Handshake value as a number.</summary>
    public int GetHandshake() { return AppConfig.ParseInt(Settings["handshake"]); }

    /// <summary>The folder that programs are sent from and captures are saved to.</summary>
    public string GetFolder() { return Settings["folder"]; }

    /// <summary>Quiet seconds after the last data before the received text is taken.</summary>
    public int QuietSeconds { get { return AppConfig.ParseInt(Settings["bn"]); } }
    /// <summary>Marks a remote link's request for a program.</summary>
    public string RequestMarker { get { return Settings["bp"]; } }
    /// <summary>Subfolder added to a capture's path when set.</summary>
    public string SubFolder { get { return Settings["bq"]; } }
    /// <summary>Prefix of a program's name in the received text.</summary>
    public string NamePrefix { get { return Settings["bv"]; } }
    /// <summary>"YES" keeps NamePrefix in the derived name.</summary>
    public string KeepPrefix { get { return Settings["bw"]; } }
    /// <summary>"YES" also accepts &gt; &lt; ~ | in a name.</summary>
    public string AllowSymbols { get { return Settings["bs"]; } }
    public string bootMode { get { return Settings["bootMode"]; } }
    public string startMode { get { return Settings["startMode"]; } }

    public void SetMode(int value) { Settings["bootMode"] = value.ToString(); }

    /// <summary>1 marks the machine in use, 0 frees it.</summary>
    public void CheckUsage(int value) { isUSE = value == 1; }
}
