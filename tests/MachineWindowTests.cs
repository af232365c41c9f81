/*
 * Drives each machine window against a serial line prepared by StartLine. Tests open a view from
 * the side list and write bytes into the line. They then pump messages and check the view's
 * controls, the files written, the bytes read back and AppConfig's settings. The local link shows
 * the received text, and the remote link saves captures and answers program requests with a
 * ctlSend panel. The port scan detects the line format and stores it on Apply. MainForm polls the
 * port every 100 ms on a worker timer, so each check first waits with Pump.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using NUnit.Framework;
using System.IO.Ports;
using easyDnc5;

public class MachineWindowTests : UiTest
{
    /// <summary>
    /// Code page 1252 matches what ctlSend encodes, so expected and received bytes compare one to
    /// one.
    /// </summary>
    private static byte[] Bytes(string text)
    {
        return Encoding.GetEncoding(1252).GetBytes(text);
    }

    /// <summary>The text as 7 data bits with even parity in bit 7.</summary>
    private static byte[] EvenParity(string text)
    {
        byte[] bytes = Bytes(text);
        for (int i = 0; i < bytes.Length; i++)
        {
            int ones = 0;
            // Only the low seven bits are counted, and bit 7 is set when they hold an odd number
            // of ones, so every byte ends with an even count. For example, 'O' (0x4F) has five
            // ones and becomes 0xCF.
            for (int bit = 0; bit < 7; bit++)
            {
                ones += (bytes[i] >> bit) & 1;
            }
            if (ones % 2 == 1)
            {
                bytes[i] |= 0x80;
            }
        }
        return bytes;
    }

    [Test]
    public void LocalLinkShowsTheFilteredProgramNamesItAndSavesIt()
    {
        StartLine();
        Start(Settings("", "name=A"));
        ctlReceive view = View<ctlReceive>(Open(0, "cmdSbConnect"));

        // The stream carries the bytes 0x13, 0xAE and 0x00. The expected text shows 0x13 and 0x00
        // dropped and 0xAE turned into '.'.
        Send(Bytes("%\r\nO1234(TEST)\r\n\u0013G01 X10\u00ae\r\n\0%\r\n"));
        Pump(1000);

        Assert.AreEqual("%\r\nO1234(TEST)\r\nG01 X10.\r\n%\r\n", Field<RichTextBox>(view, "txtReceived").Text);
        // The file name stays empty until the quiet time in bn (2 seconds by default) has passed
        // after the last data.
        Assert.AreEqual("", Field<TextBox>(view, "txtFileName").Text);
        Pump(3500);
        Assert.AreEqual("O1234", Field<TextBox>(view, "txtFileName").Text);

        // The save dialog is answered by typing the full path into its file name box and pressing
        // its save button.
        string path = Path.GetFullPath("saved.nc");
        Answer(delegate (Form dialog)
        {
            object files = Field(dialog, "owner");
            Field<ComboBox>(files, "fileNameComboBox").Text = path;
            Field<Button>(files, "openSaveButton").PerformClick();
        }, Field<Button>(view, "btnSave").PerformClick);

        StringAssert.Contains("O1234(TEST)", File.ReadAllText(path));
        Assert.AreEqual(path, Field<TextBox>(view, "txtFileName").Text);
    }

    [Test]
    public void RemoteLinkSavesACaptureAndLogsIt()
    {
        StartLine();
        // bw=NO drops the O prefix, so the program O5555 is saved as 5555 in the default folder
        // ".".
        Start(Settings("", "name=A\nbw=NO"));
        MainForm window = Open(0, "mnuShow");
        ctlReceive view = View<ctlReceive>(window);

        Send("%\r\nO5555(PART)\r\nG00 X1.\r\n%\r\n");
        Pump(4500);

        StringAssert.Contains("G00 X1.", File.ReadAllText("5555"));
        Assert.AreEqual("", Field<RichTextBox>(view, "txtReceived").Text);
        Raise(Field<Label>(view, "lblSetting"));
        StringAssert.StartsWith("Save CNC data to", Field<TextBox>(view, "txtRSend").Text);

        Raise(Field<Label>(view, "lblStatus"));

        Assert.AreEqual("", window.GetLog());
        Assert.AreEqual("", Field<TextBox>(view, "txtRSend").Text);

        // A capture subfolder goes between the folder and the name.
        Directory.CreateDirectory("sub");
        // The setting is changed only in memory, and the test expects the next capture to use it
        // without reopening the window.
        AppConfig.server[0].Settings["bq"] = "sub";
        Send("%\r\nO6666(PART)\r\nG00 X2.\r\n%\r\n");
        Pump(4500);

        StringAssert.Contains("G00 X2.", File.ReadAllText(Path.Combine("sub", "6666")));
    }

    [Test]
    public void RemoteRequestSendsTheFileOrTellsThatItIsMissing()
    {
        StartLine();
        // The program is 231 bytes (3 + 18 + 202 + 5 + 3), which ctlSend writes in four ticks of
        // 64, 64, 64 and 39 bytes.
        byte[] program = Bytes("%\r\nO1234(REQUESTED)\r\n" + new string('X', 200) + "\r\nM30\r\n%\r\n");
        Directory.CreateDirectory("progs");
        File.WriteAllBytes(Path.Combine("progs", "O1234"), program);
        Start(Settings("", "name=A\nfolder=progs"));
        MainForm window = Open(0, "mnuShow");

        // REQ is the default bp marker, and O1234 names the file in progs that is expected back.
        Send("REQ(O1234)\r\n");
        Pump(3500);

        ctlSend panel = View<ctlSend>(window);
        Assert.IsNotNull(panel);
        Assert.AreEqual(program, Receive(program.Length));
        // Receive can finish as soon as the last piece is written, before that tick sets the
        // progress bar, so this pump lets the tick complete.
        Pump(200);
        Assert.AreEqual(program.Length, Field<ProgressBar>(panel, "pgbSend").Value);
        StringAssert.Contains("Sent O1234", window.GetLog());

        Field<Button>(panel, "btnClose").PerformClick();
        Assert.IsNull(View<ctlSend>(window));

        // A missing file still brings up a ctlSend panel, which shows the path it tried instead of
        // sending.
        Send("REQ(O9999)\r\n");
        Pump(3500);

        StringAssert.StartsWith("File not found", Field<TextBox>(View<ctlSend>(window), "txtSent").Text);
    }

    [Test]
    public void PortScanFindsTheFormatAndLineEndAndApplyStoresThem()
    {
        StartLine();
        // The host starts with 8 data bits and a parity other than the one OpenView maps to Even,
        // so the scan must change both to match the frames below.
        Start(Settings("", "name=A\ndatabits=8\nparity=" + StringTable.Get(-152015978)));
        MainForm window = Open(0, "cmdSbAbout");
        ctlPortScan scan = View<ctlPortScan>(window);
        Assert.AreEqual("frmSetup", window.Name);

        // The scan reconfigures the open port itself, so ScanPort is read only after the second
        // burst.
        Send(EvenParity("O1234G01X10Y20Z30O1234G01X10Y20Z30O1234G01X10Y20Z30O1234G01X10Y20Z30"));
        Pump(500);
        Send(EvenParity("O1234G01X10Y20Z30O1234G01X10Y20Z30O1234G01X10Y20Z30O1234G01X10Y20Z30"));
        Pump(500);
        Assert.AreEqual(Parity.Even, window.ScanPort.Parity);
        Assert.AreEqual(7, window.ScanPort.DataBits);
        // Lines that end in LF alone make the detected line end the LF setting, which GetEndOfLine
        // later turns into "\n".
        Send(EvenParity("G01X10\nG01X10\nG01X10\nG01X10\nG01X10\nG01X10\nG01X10\n"));
        Pump(500);
        StringAssert.Contains("G0", Field<RichTextBox>(scan, "rtbOutput").Text);
        Assert.AreEqual(StringTable.Get(-152015958), AppConfig.server[0].GetDetectedLineEnd());
        Pump(5000);

        // Apply stores the detected format on the host with bootMode 1 and saves the file. The
        // window then closes, and the machine is freed.
        Field<Button>(scan, "btnApply").PerformClick();

        IScanHost host = AppConfig.server[0];
        Assert.AreEqual("COM1", host.GetPortName());
        Assert.AreEqual(9600, host.GetBaudRate());
        Assert.AreEqual(7, host.GetDataBits());
        Assert.AreEqual(StringTable.Get(-152015952), host.GetParity());
        Assert.AreEqual(2, host.GetStopBits());
        Assert.AreEqual("\n", host.GetEndOfLine());
        Assert.AreEqual("1", host.bootMode);
        StringAssert.Contains("bootMode=1", File.ReadAllText("settings.ini"));
        Assert.IsFalse(window.Visible);
        Assert.IsFalse(host.isUSE);
    }

    [Test]
    public void PortScanClosesWithoutChangesOnCloseAndOnAMainWindowResize()
    {
        StartLine();
        Start(Settings("", "name=A"));
        MainForm window = Open(0, "cmdSbAbout");

        // Closing without Apply leaves bootMode at its default "0".
        Field<Button>(View<ctlPortScan>(window), "btnClose").PerformClick();

        Assert.IsFalse(window.Visible);
        Assert.AreEqual("0", AppConfig.server[0].bootMode);

        window = Open(0, "cmdSbAbout");
        Assert.IsTrue(window.Visible);
        // A resize of the main window closes the scan window, which MainForm2 finds by the name
        // frmSetup.
        EndResize();

        Assert.IsFalse(window.Visible);
    }

    [Test]
    public void CloseButtonClosesTheWindowAndFreesThePortAndTheMachine()
    {
        StartLine();
        Start(Settings("", "name=A"));
        MainForm window = Open(0, "cmdSbConnect");
        Assert.IsTrue(window.ScanPort.IsOpen);
        Assert.IsTrue(AppConfig.server[0].isUSE);

        // pbLog is the receive view's close button, the same one that hn hides.
        Field<Button>(View<ctlReceive>(window), "pbLog").PerformClick();

        Assert.IsFalse(window.Visible);
        Assert.IsFalse(window.ScanPort.IsOpen);
        Assert.IsFalse(AppConfig.server[0].isUSE);
    }

    [Test]
    public void APortThatCannotOpenIsToldAndTheWindowStillOpens()
    {
        // The test expects COM7 to fail to open. OpenView then shows the port name and the error
        // in a message box and still keeps the window.
        Start(Settings("", "name=A\nport=7"));

        string message = Answer(DialogResult.OK, delegate { Open(0, "cmdSbConnect"); });

        StringAssert.StartsWith("COM7: ", message);
        Assert.IsTrue(Window(0).Visible);
        Assert.IsFalse(Window(0).ScanPort.IsOpen);
    }

    [Test]
    public void HnHidesTheCloseButton()
    {
        StartLine();
        Start(Settings("hn=True", "name=A"));

        ctlReceive view = View<ctlReceive>(Open(0, "cmdSbConnect"));

        Assert.IsFalse(Field<Button>(view, "pbLog").Visible);
    }

    [Test]
    public void EditMenuCopiesCutsPastesSelectsAndClears()
    {
        StartLine();
        Start(Settings("", "name=A"));
        ctlReceive view = View<ctlReceive>(Open(0, "cmdSbConnect"));
        RichTextBox box = Field<RichTextBox>(view, "txtReceived");
        box.Text = "ABC DEF";

        box.Select(0, 3);
        Field<ToolStripMenuItem>(view, "copyToolStripMenuItem").PerformClick();
        Assert.AreEqual("ABC", Clipboard.GetText());
        Assert.AreEqual("ABC DEF", box.Text);

        box.Select(0, 4);
        Field<ToolStripMenuItem>(view, "cutToolStripMenuItem").PerformClick();
        Assert.AreEqual("ABC ", Clipboard.GetText());
        Assert.AreEqual("DEF", box.Text);

        // Select(3, 0) puts the caret after DEF with nothing selected, so the paste inserts text
        // rather than replacing any.
        box.Select(3, 0);
        Field<ToolStripMenuItem>(view, "pasteToolStripMenuItem").PerformClick();
        Assert.AreEqual("DEFABC ", box.Text);

        Field<ToolStripMenuItem>(view, "selectAllToolStripMenuItem").PerformClick();
        Assert.AreEqual(box.TextLength, box.SelectionLength);

        Field<Button>(view, "btnClear").PerformClick();
        Assert.AreEqual("", box.Text);
    }

    [Test]
    public void SmallLabelSendsTheBoxTextToTheMachine()
    {
        StartLine();
        Start(Settings("", "name=A"));
        MainForm window = Open(0, "cmdSbConnect");
        ctlReceive view = View<ctlReceive>(window);
        Field<RichTextBox>(view, "txtReceived").Text = "%\nO0001(SEND)\nG01 X1.\n%\n";
        byte[] text = Bytes(Field<RichTextBox>(view, "txtReceived").Text);

        // Raising lblRLabel is expected to bring up a ctlSend panel that writes the box's text as
        // code page 1252, which is checked byte for byte below.
        Raise(Field<Label>(view, "lblRLabel"));

        Assert.AreEqual(text, Receive(text.Length));
        Assert.IsNotNull(View<ctlSend>(window));
    }
}
