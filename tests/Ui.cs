using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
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
    /// <summary>The machine's end of the serial line (cnc1).</summary>
    protected SerialPort machine;
    private Process line;
    private string oldFolder;
    private static bool answering = false;
    private System.Windows.Forms.Timer guard;
    private string unexpected;

    protected static string Today(int days)
    {
        return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
    }

    /// <summary>Settings text: a trial started today, the extra global lines, and one [server]
    /// block per machine, each given as its key=value lines.</summary>
    protected static string Settings(string extra, params string[] machines)
    {
        string text = "FirstUse=" + Today(0) + "\n" + extra + "\n";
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

        // A modal window that no Answer expects is closed, so that the run goes on, and fails
        // the test.
        unexpected = null;
        guard = new System.Windows.Forms.Timer();
        guard.Interval = 1000;
        guard.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal && !answering)
                {
                    unexpected = form.GetType().Name == "MessageBoxForm" ? (string)Field(form, "msgbox_text") : form.Text;
                    form.DialogResult = DialogResult.Cancel;
                    return;
                }
            }
        };
        guard.Start();
    }

    [TearDown]
    public void CloseAll()
    {
        guard.Dispose();
        if (main != null)
        {
            main.Close();
            main.Dispose();
            main = null;
        }
        if (line != null)
        {
            machine.Close();
            line.Kill();
            line.WaitForExit();
            line = null;
        }
        Environment.CurrentDirectory = oldFolder;
        Assert.IsNull(unexpected, "a window that the test did not expect");
    }

    /// <summary>Writes the settings file (none for null) and starts the program as a new process
    /// would: AppConfig initialized afresh, the main window shown. Returns the text of the message
    /// box that the start shows.</summary>
    protected string Start(string settings)
    {
        if (settings != null)
        {
            File.WriteAllText("settings.ini", settings);
        }
        typeof(AppConfig).TypeInitializer.Invoke(null, null);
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
        machine = new SerialPort("cnc1");
        machine.ReadTimeout = 5000;
        machine.Open();
    }

    protected void Send(byte[] bytes)
    {
        machine.Write(bytes, 0, bytes.Length);
    }

    protected void Send(string text)
    {
        Send(Encoding.GetEncoding(1252).GetBytes(text));
    }

    /// <summary>What the program sent, once count bytes came or five seconds passed.</summary>
    protected byte[] Receive(int count)
    {
        for (int i = 0; i < 100 && machine.BytesToRead < count; i++)
        {
            Pump(50);
        }
        byte[] bytes = new byte[machine.BytesToRead];
        machine.Read(bytes, 0, bytes.Length);
        return bytes;
    }

    /// <summary>Runs the action and answers the first message box it shows; returns the box's
    /// text, or null when none was shown.</summary>
    protected static string Answer(DialogResult result, Action action)
    {
        string text = null;
        Answer(delegate (Form box)
        {
            text = (string)Field(box, "msgbox_text");
            box.DialogResult = result;
        }, action);
        return text;
    }

    /// <summary>Runs the action and hands the first modal window it opens to answer.</summary>
    protected static void Answer(Action<Form> answer, Action action)
    {
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form form in Application.OpenForms)
            {
                if (form.Modal)
                {
                    timer.Stop();
                    answer(form);
                    return;
                }
            }
        };
        timer.Start();
        answering = true;
        try
        {
            action();
        }
        finally
        {
            answering = false;
            timer.Dispose();
        }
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

    /// <summary>Clicks a control that has no PerformClick, such as a label.</summary>
    protected static void Raise(Control control)
    {
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(control, new object[] { EventArgs.Empty });
    }

    protected MainForm Window(int index)
    {
        return Field<List<MainForm>>(main, "machineWindows")[index];
    }

    protected static T View<T>(Control window) where T : Control
    {
        foreach (Control control in window.Controls)
        {
            if (control is T)
            {
                return (T)control;
            }
        }
        return null;
    }

    /// <summary>Opens a machine's window from its pop-up: cmdSbConnect the local link,
    /// cmdSbAbout the port scan, mnuShow (the context menu's first item) the remote link.</summary>
    protected MainForm Open(int index, string button)
    {
        ClickItem(index);
        if (button == "mnuShow")
        {
            Click("cmdSbRestart");
            Field<ToolStripMenuItem>(main, "mnuShow").PerformClick();
        }
        else
        {
            Click(button);
        }
        return Window(index);
    }

    /// <summary>Clicks a machine in the side list.</summary>
    protected static void ClickItem(int index)
    {
        typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(AppConfig.server[index], new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });
    }

    /// <summary>Ends a resize of the main window, as the window system does after the user's.</summary>
    protected void EndResize()
    {
        typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { EventArgs.Empty });
    }

    protected static void Pump(int milliseconds)
    {
        AppConfig.Wait(milliseconds);
    }
}
