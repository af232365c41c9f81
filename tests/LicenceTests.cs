/*
 * Drives the licence checks through the running main window. Each test starts the program with a
 * prepared settings file. It then checks the start-up message, the about window among the main
 * window's MDI children, and AppConfig's licence fields. The day counts follow LoadConfig: a
 * first-use date 20 days back gives day 21, one 61 days back is capped at 60, and a date after
 * today counts as not activated. Register fills the about window's four serial boxes and returns
 * the message that its OK button raises.
 */
using System.IO;
using System.Windows.Forms;
using NUnit.Framework;
using easyDnc5;

public class LicenceTests : UiTest
{
    /// <summary>
    /// This is the expected message for a code the about window refuses by its length or its check
    /// digits.
    /// </summary>
    private const string WrongCode = "輸入碼錯誤, 請重新輸入, 謝謝";

    /// <summary>
    /// Returns null when no about window is open, which is how the tests check that it closed.
    /// </summary>
    private frmAbout About()
    {
        foreach (Form child in main.MdiChildren)
        {
            if (child is frmAbout)
            {
                return (frmAbout)child;
            }
        }
        return null;
    }

    /// <summary>Types the code into the about window's first box, empties the others and presses
    /// its OK button; returns the message it shows.</summary>
    private string Register(string code)
    {
        // About() is looked up again for each field, so each step acts on whichever about window
        // is open at that moment.
        Field<TextBox>(About(), "txtSN1").Text = code;
        Field<TextBox>(About(), "txtSN2").Text = "";
        Field<TextBox>(About(), "txtSN3").Text = "";
        Field<TextBox>(About(), "txtSN4").Text = "";
        return Answer(DialogResult.OK, Field<Button>(About(), "cmdOK").PerformClick);
    }

    [Test]
    public void FirstStartSavesTheFirstUseDateAndShowsTheTrialOverTheMachines()
    {
        string message = Start(null);

        // The trailing newline checks that the date is the whole value of its line.
        StringAssert.Contains("FirstUse=" + Today(0) + "\n", File.ReadAllText("settings.ini"));
        StringAssert.StartsWith("此機器已啟用 1天, ", message);
        frmAbout about = About();
        Assert.AreEqual(AppConfig.ChildWidth, about.Width);
        Assert.AreEqual(AppConfig.ChildHeight, about.Height);
        Assert.AreEqual("試用版", Field<Label>(about, "label5").Text);
        Assert.AreEqual("目前已試用 1 天,有效時間 60 天", Field<Label>(about, "label1").Text);
        Assert.IsFalse(Field<Button>(about, "cmdOK").Enabled);

        Field<Button>(about, "cmdRegist").PerformClick();

        Assert.IsNull(About());
    }

    [Test]
    public void LaterTrialDayShowsTheDaysUsedAndStillAddsMachines()
    {
        string message = Start(Settings("FirstUse=" + Today(-20), "name=A"));

        // With FirstUse 20 days back, days is 20, so _TestVersion is Math.Min(21, 60) = 21.
        StringAssert.StartsWith("軟體" + AppConfig._CaptionFixX + "試用期間已到!!!\n機器已使用 21", message);
        Assert.IsFalse(Field<Button>(About(), "cmdOK").Enabled);
        Click("cmdAdd");
        Assert.AreEqual(2, AppConfig.server.Count);
    }

    [Test]
    public void ExpiredTrialShowsItAndRefusesAddingAndThePopUp()
    {
        // With FirstUse 61 days back, _TestVersion is Math.Min(62, 60) = 60 and MainServerNumber
        // is Math.Max(-1, 0) = 0, so adding a machine is refused.
        string message = Start(Settings("FirstUse=" + Today(-61), "name=A"));

        StringAssert.Contains("機器已使用 60", message);
        Click("cmdAdd");
        Assert.AreEqual(1, AppConfig.server.Count);
        ClickItem(0);
        Assert.IsFalse(Field<Panel>(main, "FadePanel").Visible);
    }

    [Test]
    public void AClockBeforeTheFirstUseDateShowsNotActivatedAndRefusesAdding()
    {
        // A first-use date of tomorrow makes days -1, which sets both counts to 0.
        string message = Start(Settings("FirstUse=" + Today(1), "name=A"));

        StringAssert.StartsWith("此機器未啟用 ", message);
        Assert.AreEqual("試用版或未啟用", Field<Label>(About(), "label5").Text);
        Assert.IsFalse(Field<Button>(About(), "cmdRegist").Visible);
        Click("cmdAdd");
        Assert.AreEqual(1, AppConfig.server.Count);
    }

    [Test]
    public void RegistrationRefusesAWrongLengthAWrongCheckCodeAndTheSavedCode()
    {
        // Global_MachineCode starts with four digits from 5000 to 9999, so this saved code can
        // never match it, and the licence stays on trial.
        Start(Settings("RegisterCode=1111222233334444", "name=A"));
        Assert.IsNull(About(), "a saved code of 16 characters opens no about window in the first 46 days");
        Answer(DialogResult.OK, delegate { Click("cmdDel"); });

        Assert.AreEqual(WrongCode, Register("12345"));
        Assert.AreEqual(WrongCode, Register("1234567890ABCDXX"));
        Assert.IsFalse(Field<PictureBox>(About(), "pcSuccess").Visible);
        // Submitting the code already saved brings a different message and does not count as a
        // try, since RegisterTryCount stays 0.
        StringAssert.StartsWith(StringTable.Get(-152013614) + AppConfig._CaptionFixX, Register("1111222233334444"));
        Assert.AreEqual(0, AppConfig.RegisterTryCount);
        Assert.AreNotEqual(428, AppConfig._TestVersion);
    }

    [Test]
    public void RegistrationIsRefusedAfterMoreThanThreeSavedTries()
    {
        // With four tries already saved, even a malformed code is refused, and nothing is stored
        // or counted.
        Start(Settings("RegisterTryCount=4", "name=A"));

        string message = Register("AB/CD");

        Assert.AreEqual(AppConfig._CaptionFixX + StringTable.Get(-152013808) + AppConfig._CaptionFixX + StringTable.Get(-152013595), message);
        Assert.AreEqual("", AppConfig.g_Dec_Registercode);
        Assert.AreEqual(4, AppConfig.RegisterTryCount);
    }

    [Test]
    public void AboutButtonOpensOneAboutWindowAndBringsAnOpenOneForward()
    {
        Start(Settings("", "name=A"));

        Click("cmdDel");

        // The about window counts among the MDI children, next to the single machine that server
        // holds.
        Assert.AreEqual(2, main.MdiChildren.Length + AppConfig.server.Count);
        Field<Button>(About(), "cmdRegist").PerformClick();
        Assert.IsNull(About());

        string message = Answer(DialogResult.OK, delegate { Click("cmdDel"); });

        StringAssert.StartsWith("此機器已啟用 1天", message);
        Assert.IsNotNull(About());
    }
}
