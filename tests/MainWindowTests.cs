/*
 * Drives the main window through the UiTest helpers and checks what the user would see and what
 * lands in settings.ini. Each test writes a settings text, starts the window, then clicks buttons,
 * list items or menu items. Message boxes are answered through Answer. Every machine row sits 80
 * pixels below the one before it, and a delete renumbers the rows. Tests that open a machine
 * window first call StartLine, so that COM1 exists.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using NUnit.Framework;

public class MainWindowTests : UiTest
{
    [Test]
    public void StartListsTheMachinesOfTheSettingsFile()
    {
        // The empty first argument adds no global line, so both machines take the default mode.
        Start(Settings("", "name=Lathe", "name=Mill"));

        Assert.AreEqual(2, AppConfig.server.Count);
        Assert.AreEqual("Lathe", AppConfig.server[0].GetName());
        Assert.AreEqual("Mill", AppConfig.server[1].GetName());
        Assert.AreSame(Field(main, "picScroll"), AppConfig.server[1].Parent);
        // The second row's Top is 1 × 80 = 80, so the rows start at 0 inside picScroll.
        Assert.AreEqual(80, AppConfig.server[1].Top);
    }

    [Test]
    public void FirstStartAddsOneMachineAndSavesIt()
    {
        // The folder from SetUp is empty and null writes no file, so this is a first start.
        Start(null);

        Assert.AreEqual(1, AppConfig.server.Count);
        Assert.AreEqual("서버1", AppConfig.server[0].GetName());
        // The saved file uses bare "\n" line endings and one [server] block per machine.
        StringAssert.Contains("[server]\nname=서버1\n", File.ReadAllText("settings.ini"));
    }

    [Test]
    public void AddPutsANewMachineOnTheNextRowAndSavesIt()
    {
        Start(Settings("", "name=A", "name=B"));

        Click("cmdAdd");

        Assert.AreEqual(3, AppConfig.server.Count);
        Assert.AreEqual("서버3", AppConfig.server[2].GetName());
        // The third row gets Top 2 × 80 = 160 and index 2, one past the last existing item.
        Assert.AreEqual(160, AppConfig.server[2].Top);
        Assert.AreEqual(2, AppConfig.server[2].GetIndex());
        StringAssert.Contains("name=서버3", File.ReadAllText("settings.ini"));
    }

    [Test]
    public void ClickOpensThePopUpAndAClickOnTheSameItemClosesIt()
    {
        Start(Settings("", "name=A", "name=B"));
        Panel popUp = Field<Panel>(main, "FadePanel");
        int height = Field<Button>(main, "cmdSbConnect").Height;

        ClickItem(1);

        Assert.IsTrue(popUp.Visible);
        Assert.AreEqual(80, popUp.Left);
        Assert.AreEqual(BorderStyle.Fixed3D, AppConfig.server[1].BorderStyle);
        Assert.IsFalse(Field<Button>(main, "cmdSbShutdown").Visible, "the cover is collapsed");
        Assert.IsTrue(Field<Button>(main, "cmdSbConnect").Visible);
        // Collapsing the cover hides cmdSbShutdown but leaves cmdSbConnect at its first height.
        Assert.AreEqual(height, Field<Button>(main, "cmdSbConnect").Height);
        Assert.IsTrue(Field<Button>(main, "cmdSbAbout").Visible);

        ClickItem(1);

        Assert.IsFalse(popUp.Visible);
    }

    [Test]
    public void AMachineInUseSuppressesThePopUpOfTheOthers()
    {
        // cmdSbConnect opens a machine window on COM1, which exists only once StartLine has run.
        StartLine();
        Start(Settings("", "name=A", "name=B"));
        Open(0, "cmdSbConnect");
        Assert.IsTrue(AppConfig.server[0].isUSE);

        ClickItem(1);

        Assert.IsFalse(Field<Panel>(main, "FadePanel").Visible);
    }

    [Test]
    public void DeleteAsksAndRenumbersTheRestOrKeepsTheItem()
    {
        Start(Settings("", "name=A", "name=B", "name=C"));
        ToolStripMenuItem delete = Field<ToolStripMenuItem>(main, "mnuExit");

        ClickItem(0);
        // This opens the context menu holding mnuExit, as Open does before mnuShow.
        Click("cmdSbRestart");
        // Answering No leaves all three items in place.
        string question = Answer(DialogResult.No, delete.PerformClick);

        Assert.AreEqual("선택한 항목을 삭제하시겠습니까?", question);
        Assert.AreEqual(3, AppConfig.server.Count);

        ClickItem(0);
        Click("cmdSbRestart");
        Answer(DialogResult.Yes, delete.PerformClick);

        Assert.AreEqual(2, AppConfig.server.Count);
        Assert.AreEqual("B", AppConfig.server[0].GetName());
        Assert.AreEqual(0, AppConfig.server[0].GetIndex());
        // B moves up to index 0, so its Top becomes 0 × 80 = 0.
        Assert.AreEqual(0, AppConfig.server[0].Top);
        Assert.AreEqual(1, AppConfig.server[1].GetIndex());
        Assert.AreEqual(80, AppConfig.server[1].Top);
        StringAssert.DoesNotContain("name=A", File.ReadAllText("settings.ini"));
    }

    [Test]
    public void DeleteRefusesAnItemWhoseWindowIsOpen()
    {
        StartLine();
        Start(Settings("", "name=A", "name=B"));
        Open(0, "cmdSbConnect");

        // Item 0 is still the chosen item after Open, so mnuExit is aimed at the machine whose
        // window is open.
        string message = Answer(DialogResult.OK, Field<ToolStripMenuItem>(main, "mnuExit").PerformClick);

        Assert.AreEqual("창이 열려 있는 항목은 삭제할 수 없습니다.", message);
        Assert.AreEqual(2, AppConfig.server.Count);
    }

    [Test]
    public void MenuArrangesTheMachineWindowsAndClosesThemAll()
    {
        StartLine();
        // isWar3Mode is needed here because the default mode leaves only one menu button in reach.
        Start(Settings("isWar3Mode=True", "name=A", "name=B"));
        Form first = Open(0, "cmdSbConnect");
        Form second = Open(1, "cmdSbConnect");

        // The menu is opened again before each arrange command.
        Click("cmdMenu");
        Assert.IsTrue(Field<Panel>(main, "pnlMenu").Visible);
        Click("cmdSbHor");
        Assert.AreEqual(first.Top, second.Top);
        Assert.AreNotEqual(first.Left, second.Left);

        Click("cmdMenu");
        Click("cmdSbVer");
        Assert.AreEqual(first.Left, second.Left);
        Assert.AreNotEqual(first.Top, second.Top);

        Click("cmdMenu");
        Click("cmdSbCas");
        Assert.AreNotEqual(first.Left, second.Left);
        Assert.AreNotEqual(first.Top, second.Top);

        Click("cmdMenu");
        Click("cmdSbExit");
        Assert.AreEqual(0, main.MdiChildren.Length);
        Assert.IsFalse(AppConfig.server[0].isUSE);
        Assert.IsFalse(AppConfig.server[1].isUSE);
    }

    [Test]
    public void PreAndNextScrollAListLongerThanThePanel()
    {
        // Seven rows at 80 pixels each make a list 560 pixels tall. At the start it sits at its
        // top, so only cmdPre is shown.
        Start(Settings("", "name=A", "name=B", "name=C", "name=D", "name=E", "name=F", "name=G"));
        Control list = Field<Control>(main, "picScroll");
        Assert.IsTrue(Field<Button>(main, "cmdPre").Visible);
        Assert.IsFalse(Field<Button>(main, "cmdNext").Visible);

        Click("cmdPre");

        Assert.Less(list.Top, 0);
        Assert.IsTrue(Field<Button>(main, "cmdNext").Visible);
        Assert.IsFalse(Field<PictureBox>(main, "picMenu").Visible);

        Click("cmdNext");
        // The number of steps a scroll takes is not fixed here, so cmdNext is clicked until the
        // list is back at 0 or the button hides.
        while (list.Top < 0 && Field<Button>(main, "cmdNext").Visible)
        {
            Click("cmdNext");
        }

        Assert.AreEqual(0, list.Top);
        Assert.IsFalse(Field<Button>(main, "cmdNext").Visible);
        Assert.IsTrue(Field<PictureBox>(main, "picMenu").Visible);
    }

    [Test]
    public void TheResizedSizeIsSavedOnCloseAndUsedAtTheNextStart()
    {
        Start(Settings("", "name=A"));

        main.Size = new Size(900, 600);
        // The resize is only finished once OnResizeEnd runs. The close is what writes the file.
        EndResize();
        main.Close();

        StringAssert.Contains("FormWidth=900\nFormHeight=600\n", File.ReadAllText("settings.ini"));
        // Null keeps the file that the close wrote, so the new window reads the saved size.
        Start(null);
        Assert.AreEqual(new Size(900, 600), main.Size);
    }

    [Test]
    public void War3ModeShowsItsTitleAndFullMenuAndOpensStartMachines()
    {
        StartLine();
        // The first block holds two lines, so only machine A carries startMode=1.
        Start(Settings("isWar3Mode=True", "name=A\nstartMode=1", "name=B"));

        Assert.AreEqual("WarDNC3", main.Text);
        Assert.AreEqual(4, MenuButtonsShown());
        Assert.AreEqual("메뉴", Field<Button>(main, "cmdMenu").Text);
        // The start machine's window appears only after a delay, so it is still hidden before the
        // pump.
        Assert.IsFalse(Window(0).Visible);

        Pump(1500);

        Assert.IsTrue(Window(0).Visible);
        Assert.AreEqual("Remote link:", Field<Label>(View<easyDnc5.ctlReceive>(Window(0)), "lblMil").Text);
        Assert.IsFalse(Window(1).Visible);
    }

    [Test]
    public void DefaultModeCutsTheMenuToOneButton()
    {
        Start(Settings("", "name=A"));

        Assert.AreEqual("ruhDNC3", main.Text);
        Assert.AreEqual(1, MenuButtonsShown());
        Assert.AreEqual("▼", Field<Button>(main, "cmdMenu").Text);
    }

    /// <summary>
    /// Counts the buttons that lie wholly inside pnlMenu's client area. Visible is not used because
    /// it is false for every child while the panel itself is hidden. For example, a button with Top
    /// 0 and Bottom 30 counts in a panel whose client height is 30.
    /// </summary>
    private int MenuButtonsShown()
    {
        Panel menu = Field<Panel>(main, "pnlMenu");
        int shown = 0;
        foreach (Control button in menu.Controls)
        {
            if (button.Top >= 0 && button.Bottom <= menu.ClientSize.Height)
            {
                shown++;
            }
        }
        return shown;
    }
}
