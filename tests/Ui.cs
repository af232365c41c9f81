using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

[assembly: Apartment(ApartmentState.STA)]

/// <summary>
/// Runs the program's windows in a test as the program joins them: a fresh current folder with a
/// settings file and the serial line stand-in (COM1 for the program, cnc1 for the machine), the
/// main window shown as Program.Main shows it, and the test's own answers to message boxes.
/// </summary>
public abstract class UiTest
{
    protected MainForm2 main;
    private Process line;
    private string oldFolder;

    protected static string Today(int days)
    {
        return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>Settings text: every global key (a trial started today), the extra lines, and one
    /// [server] block per machine, each given as its key=value lines.</summary>
    protected static string Settings(string extra, params string[] machines)
    {
        string text = "FormWidth=744\nFormHeight=454\nisWar3Mode=False\nhn=False\nRegisterCode=\n"
            + "FirstUse=" + Today(0) + "\nRegisterTryCount=0\n" + extra + "\n";
        foreach (string machine in machines)
        {
            text += "[server]\n" + machine + "\n";
        }
        return text;
    }

    [SetUp]
    public void NewFolder()
    {
        oldFolder = Environment.CurrentDirectory;
        string folder = Path.Combine(Path.GetTempPath(), "dnc-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
    }

    [TearDown]
    public void CloseAll()
    {
        if (main != null)
        {
            main.Close();
            main.Dispose();
            main = null;
        }
        if (line != null)
        {
            line.Kill();
            line.WaitForExit();
            line = null;
        }
        Environment.CurrentDirectory = oldFolder;
    }

    /// <summary>Writes the settings file, loads its global keys as a start does, and shows the
    /// main window; returns the text of the message box that its start shows.</summary>
    protected string Start(string settings)
    {
        if (settings != null)
        {
            File.WriteAllText("settings.ini", settings);
        }
        AppConfig.LoadConfig();
        main = new MainForm2();
        return Answer(DialogResult.OK, main.Show);
    }

    /// <summary>Starts the serial line: COM1 for the program, cnc1 for the machine.</summary>
    protected void StartLine()
    {
        line = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=COM1 pty,raw,echo=0,link=cnc1") { UseShellExecute = false });
        for (int i = 0; i < 100 && !(File.Exists("COM1") && File.Exists("cnc1")); i++)
        {
            Thread.Sleep(50);
        }
    }

    /// <summary>Runs the action and answers the first message box it shows; returns the box's
    /// text, or null when none was shown.</summary>
    protected static string Answer(DialogResult result, Action action)
    {
        string text = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.GetType().Name == "MessageBoxForm")
                {
                    timer.Stop();
                    text = (string)Field(form, "msgbox_text");
                    form.DialogResult = result;
                    return;
                }
            }
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return text;
    }

    protected static object Field(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            if (field != null)
            {
                return field.GetValue(owner);
            }
        }
        throw new ArgumentException(name);
    }

    protected static T Field<T>(object owner, string name)
    {
        return (T)Field(owner, name);
    }

    protected void Click(string button)
    {
        Field<Button>(main, button).PerformClick();
    }

    /// <summary>Clicks a machine in the side list.</summary>
    protected static void ClickItem(int index)
    {
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(AppConfig.server[index], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
    }

    protected static void Pump(int milliseconds)
    {
        AppConfig.Wait(milliseconds);
    }
}
