using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The program's settings and licence state. The settings file holds key=value lines: the global
/// keys first, then one [server] block per machine with the keys of IScanHost.Settings.
/// </summary>
public static class AppConfig
{
    private const string ConfigFile = "settings.ini";
    private const int TrialDays = 60;

    public static List<IScanHost> server = new List<IScanHost>();
    public static MainForm2 Sidebar;
    public static int ChildWidth = 0;
    public static int ChildHeight = 0;
    public static bool MiniMode = true;

    public static int FormWidth = 744;
    public static int FormHeight = 454;
    public static bool isWar3Mode = false;
    /// <summary>Hides the receive view's close button.</summary>
    public static bool HideCloseButton = false;

    public static readonly string ProductName = "DNC";
    public static string _CaptionFixX = ProductName;
    public static bool _TransparentForm = false;

    /// <summary>Days of the trial used (1 on the first day, at most 60), 0 when the clock is
    /// before the first-use date, 428 when registered.</summary>
    public static int _TestVersion = 0;
    /// <summary>Days of the trial left, 0 when expired or not activated, 428 when
    /// registered.</summary>
    public static int MainServerNumber = 0;
    public static string g_Dec_Registercode = string.Empty;
    public static int RegisterTryCount = 0;
    private static string firstUse = string.Empty;

    static AppConfig()
    {
        ReadConfig(null);
    }

    /// <summary>
    /// Reads the settings file: the global keys always, and one machine per [server] block when
    /// hosts is given.
    /// </summary>
    private static void ReadConfig(List<IScanHost> hosts)
    {
        if (!File.Exists(ConfigFile))
        {
            return;
        }

        IScanHost host = null;
        foreach (string line in File.ReadAllLines(ConfigFile, Encoding.UTF8))
        {
            if (line.Trim() == "[server]")
            {
                if (hosts == null)
                {
                    return;
                }
                host = new IScanHost();
                host.SetIndex(hosts.Count);
                hosts.Add(host);
                continue;
            }

            int split = line.IndexOf('=');
            if (split < 0)
            {
                continue;
            }
            string key = line.Substring(0, split).Trim();
            string value = line.Substring(split + 1);

            if (host != null)
            {
                if (key == "name") { host.SetName(value); }
                else { host.Settings[key] = value; }
            }
            else if (key == "FormWidth") { FormWidth = ParseInt(value); }
            else if (key == "FormHeight") { FormHeight = ParseInt(value); }
            else if (key == "isWar3Mode") { bool.TryParse(value, out isWar3Mode); }
            else if (key == "hn") { bool.TryParse(value, out HideCloseButton); }
            else if (key == "RegisterCode") { g_Dec_Registercode = value; }
            else if (key == "FirstUse") { firstUse = value; }
            else if (key == "RegisterTryCount") { RegisterTryCount = ParseInt(value); }
        }
    }

    public static void LoadConfig()
    {
        server.Clear();
        ReadConfig(server);

        // The first start saves the first-use date that the trial runs from.
        if (firstUse == string.Empty)
        {
            firstUse = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            SaveConfig();
        }

        DateTime first;
        int days = -1;
        if (DateTime.TryParseExact(firstUse, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out first))
        {
            days = (DateTime.Today - first).Days;
        }

        if (g_Dec_Registercode == Global_MachineCode())
        {
            _TestVersion = 428;
            MainServerNumber = 428;
        }
        else if (days < 0)
        {
            _TestVersion = 0;
            MainServerNumber = 0;
        }
        else
        {
            _TestVersion = Math.Min(days + 1, TrialDays);
            MainServerNumber = Math.Max(TrialDays - days, 0);
        }
    }

    public static void SaveConfig()
    {
        List<string> lines = new List<string>();
        lines.Add("FormWidth=" + FormWidth);
        lines.Add("FormHeight=" + FormHeight);
        lines.Add("isWar3Mode=" + isWar3Mode);
        lines.Add("hn=" + HideCloseButton);
        lines.Add("RegisterCode=" + g_Dec_Registercode);
        lines.Add("FirstUse=" + firstUse);
        lines.Add("RegisterTryCount=" + RegisterTryCount);

        foreach (IScanHost host in server)
        {
            lines.Add("[server]");
            foreach (KeyValuePair<string, string> setting in host.Settings)
            {
                lines.Add(setting.Key + "=" + setting.Value);
            }
        }

        File.WriteAllLines(ConfigFile, lines.ToArray(), Encoding.UTF8);
    }

    public static void OnExit()
    {
        SaveConfig();
    }

    /// <summary>Stores a register code and counts the try.</summary>
    public static void SaveRegisterCode(string code)
    {
        g_Dec_Registercode = code;
        RegisterTryCount++;
        SaveConfig();
    }

    /// <summary>The two check digits of a code's first 14 characters.</summary>
    public static string ComputeCheckCode(string text)
    {
        int sum = 0;
        for (int i = 0; i < text.Length; i++)
        {
            sum += (i + 1) * text[i];
        }
        return (sum % 100).ToString("D2");
    }

    /// <summary>
    /// This computer's 16-character code: a serial part from 5000 to 9999, ten digits from the
    /// computer's and user's names, and the check code of those 14.
    /// </summary>
    public static string Global_MachineCode()
    {
        uint hash = 2166136261;
        foreach (char c in Environment.MachineName + Environment.UserName)
        {
            hash = unchecked((hash ^ c) * 16777619);
        }
        string code = (5000 + hash % 5000).ToString() + hash.ToString("D10");
        return code + ComputeCheckCode(code);
    }

    public static int ParseSerialNumber(string serial)
    {
        return ParseInt(serial);
    }

    /// <summary>0 when the text is not a number.</summary>
    public static int ParseInt(string text)
    {
        int value;
        int.TryParse(text, out value);
        return value;
    }

    public static Version GetVersion()
    {
        return typeof(AppConfig).Assembly.GetName().Version;
    }

    /// <summary>Lets the window work on for the given milliseconds.</summary>
    public static void Wait(int milliseconds)
    {
        DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
        while (DateTime.Now < end)
        {
            Application.DoEvents();
            System.Threading.Thread.Sleep(1);
        }
    }

    public static void SendParent(string text)
    {
        MessageBox.Show(text);
    }
}
