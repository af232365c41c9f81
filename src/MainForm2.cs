/*
 * Runs an MDI container that shows a scrolling column of host items (the IScanHost controls in
 * AppConfig.server) and keeps one MainForm child per item in machineWindows at the same index.
 * Main_Load fills both lists from the loaded configuration and LayoutItems stacks and numbers the
 * items. ShowItemPopup, a mouse handler whose sender is an item, highlights that item, stores its
 * index in tagLastServer and may show FadePanel. FadePanel's buttons animate in over cover buttons
 * and reopen the stored item's child window with an option number. cmdAdd_Click and mnuExit_Click
 * add or remove entries in both lists together and then save the configuration.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

#endregion

public sealed class MainForm2 : Form
{
    private System.Windows.Forms.ToolTip tt;
    private System.Windows.Forms.Button cmdPre;
    private System.Windows.Forms.Button cmdNext;
    private System.Windows.Forms.Panel picScroll;
    private System.Windows.Forms.Button cmdAdd;
    private System.Windows.Forms.Panel FadePanel;
    private System.Windows.Forms.Button cmdSbOption;
    private System.Windows.Forms.Button cmdSbAuto;
    private System.Windows.Forms.Button cmdSbAbout;
    private System.Windows.Forms.Button cmdSbConnect;
    private System.Windows.Forms.Splitter Splitter1;
    private System.Windows.Forms.Panel pnlScrollMenu;
    private System.Windows.Forms.Button cmdMenu;
    private System.Windows.Forms.Panel pnlMenu;
    private System.Windows.Forms.Button cmdSbExit;
    private System.Windows.Forms.Button cmdSbVer;
    private System.Windows.Forms.Button cmdSbHor;
    private System.Windows.Forms.Button cmdSbCas;
    private System.Windows.Forms.Button cmdDel;
    private System.Windows.Forms.PictureBox picMenu;
    private System.Windows.Forms.Button cmdSbClose;
    private System.Windows.Forms.Button cmdSbRestart;
    private System.Windows.Forms.Button cmdSbShutdown;
    private System.Windows.Forms.Button cmdSbOpen;
    private System.Windows.Forms.Timer Timer1;
    private System.Windows.Forms.ContextMenuStrip mnuRclick;
    private System.Windows.Forms.ToolStripMenuItem mnuShow;
    private System.Windows.Forms.ToolStripSeparator mnuSep1;
    private System.Windows.Forms.ToolStripMenuItem mnuExit;
    private System.Windows.Forms.Timer Timer2;
    private System.Windows.Forms.Panel picSidebar;
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Index of the item last marked by HighlightItem. The popup buttons, the context menu and the
    /// popup toggle in ShowItemPopup all act on it. Timer2_Tick borrows it as a loop variable and
    /// then restores it.
    /// </summary>
    private int tagLastServer = 0;
    /// <summary>
    /// Entries line up with AppConfig.server by index. OpenMachineWindow replaces entries in place,
    /// so the two lists stay aligned only while adds and removals touch both.
    /// </summary>
    private List<MainForm> machineWindows = new List<MainForm>();

    public MainForm2()
    {
        InitializeComponent();

        // Runs after InitializeComponent, so the image and title chosen here replace the
        // designer's picMenu image and the "xDNC" title.
        if (AppConfig.isWar3Mode == true)
        {
            this.picMenu.Image = ImageResources.Form_Icon();
            Text = @"WarDNC3";
        }

        else
        {
            this.picMenu.Image = ImageResources.Form_topruh();
            Text = @"ruhDNC3";
        }
    }

    /// <summary>
    /// components owns the tooltip, both timers and the context menu, so disposing it releases
    /// them.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// picScroll sits inside pnlScrollMenu and holds cmdAdd and the items, so the list scrolls by
    /// changing picScroll.Top. FadePanel, pnlMenu, cmdNext and picSidebar start hidden, and neither
    /// timer is enabled here.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm2));
        this.tt = new System.Windows.Forms.ToolTip(this.components);
        this.cmdSbExit = new System.Windows.Forms.Button();
        this.cmdSbVer = new System.Windows.Forms.Button();
        this.cmdSbHor = new System.Windows.Forms.Button();
        this.cmdSbCas = new System.Windows.Forms.Button();
        this.cmdPre = new System.Windows.Forms.Button();
        this.cmdNext = new System.Windows.Forms.Button();
        this.picScroll = new System.Windows.Forms.Panel();
        this.cmdAdd = new System.Windows.Forms.Button();
        this.FadePanel = new System.Windows.Forms.Panel();
        this.cmdSbShutdown = new System.Windows.Forms.Button();
        this.cmdSbRestart = new System.Windows.Forms.Button();
        this.cmdSbOpen = new System.Windows.Forms.Button();
        this.cmdSbClose = new System.Windows.Forms.Button();
        this.cmdSbAbout = new System.Windows.Forms.Button();
        this.cmdSbOption = new System.Windows.Forms.Button();
        this.cmdSbAuto = new System.Windows.Forms.Button();
        this.cmdSbConnect = new System.Windows.Forms.Button();
        this.Splitter1 = new System.Windows.Forms.Splitter();
        this.pnlScrollMenu = new System.Windows.Forms.Panel();
        this.cmdMenu = new System.Windows.Forms.Button();
        this.pnlMenu = new System.Windows.Forms.Panel();
        this.cmdDel = new System.Windows.Forms.Button();
        this.Timer1 = new System.Windows.Forms.Timer(this.components);
        this.mnuRclick = new System.Windows.Forms.ContextMenuStrip(this.components);
        this.mnuShow = new System.Windows.Forms.ToolStripMenuItem();
        this.mnuSep1 = new System.Windows.Forms.ToolStripSeparator();
        this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
        this.Timer2 = new System.Windows.Forms.Timer(this.components);
        this.picMenu = new System.Windows.Forms.PictureBox();
        this.picSidebar = new System.Windows.Forms.Panel();
        this.picScroll.SuspendLayout();
        this.FadePanel.SuspendLayout();
        this.pnlScrollMenu.SuspendLayout();
        this.pnlMenu.SuspendLayout();
        this.mnuRclick.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.picMenu)).BeginInit();
        this.SuspendLayout();
        // 
        // cmdSbExit
        // 
        this.cmdSbExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdSbExit.BackColor = System.Drawing.Color.White;
        this.cmdSbExit.Image = ImageResources.sub_exit();
        this.cmdSbExit.Location = new System.Drawing.Point(3, 177);
        this.cmdSbExit.Name = "cmdSbExit";
        this.cmdSbExit.Size = new System.Drawing.Size(54, 52);
        this.cmdSbExit.TabIndex = 3;
        this.tt.SetToolTip(this.cmdSbExit, "종료");
        this.cmdSbExit.UseVisualStyleBackColor = false;
        this.cmdSbExit.Click += new System.EventHandler(this.cmdSbExit_Click);
        // 
        // cmdSbVer
        // 
        this.cmdSbVer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdSbVer.BackColor = System.Drawing.Color.White;
        this.cmdSbVer.Image = ImageResources.sub_ver();
        this.cmdSbVer.Location = new System.Drawing.Point(3, 119);
        this.cmdSbVer.Name = "cmdSbVer";
        this.cmdSbVer.Size = new System.Drawing.Size(54, 52);
        this.cmdSbVer.TabIndex = 2;
        this.tt.SetToolTip(this.cmdSbVer, "윈도우화면 수평분할");
        this.cmdSbVer.UseVisualStyleBackColor = false;
        this.cmdSbVer.Click += new System.EventHandler(this.cmdSbVer_Click);
        // 
        // cmdSbHor
        // 
        this.cmdSbHor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdSbHor.BackColor = System.Drawing.Color.White;
        this.cmdSbHor.Image = ImageResources.sub_hor();
        this.cmdSbHor.Location = new System.Drawing.Point(3, 61);
        this.cmdSbHor.Name = "cmdSbHor";
        this.cmdSbHor.Size = new System.Drawing.Size(54, 52);
        this.cmdSbHor.TabIndex = 1;
        this.tt.SetToolTip(this.cmdSbHor, "윈도우화면 수직분할");
        this.cmdSbHor.UseVisualStyleBackColor = false;
        this.cmdSbHor.Click += new System.EventHandler(this.cmdSbHor_Click);
        // 
        // cmdSbCas
        // 
        this.cmdSbCas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdSbCas.BackColor = System.Drawing.Color.White;
        this.cmdSbCas.Image = ImageResources.sub_cascade();
        this.cmdSbCas.Location = new System.Drawing.Point(3, 3);
        this.cmdSbCas.Name = "cmdSbCas";
        this.cmdSbCas.Size = new System.Drawing.Size(54, 52);
        this.cmdSbCas.TabIndex = 0;
        this.tt.SetToolTip(this.cmdSbCas, "윈도우순서 계단식");
        this.cmdSbCas.UseVisualStyleBackColor = false;
        this.cmdSbCas.Click += new System.EventHandler(this.cmdSbCas_Click);
        // 
        // cmdPre
        // 
        this.cmdPre.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
        this.cmdPre.BackColor = System.Drawing.Color.White;
        this.cmdPre.Font = new System.Drawing.Font("굴림", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmdPre.ForeColor = System.Drawing.Color.Gray;
        this.cmdPre.Location = new System.Drawing.Point(0, 385);
        this.cmdPre.Name = "cmdPre";
        this.cmdPre.Size = new System.Drawing.Size(99, 30);
        this.cmdPre.TabIndex = 23;
        this.cmdPre.Text = " ";
        this.cmdPre.UseVisualStyleBackColor = false;
        this.cmdPre.Click += new System.EventHandler(this.cmdPre_Click);
        // 
        // cmdNext
        // 
        this.cmdNext.BackColor = System.Drawing.Color.White;
        this.cmdNext.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.cmdNext.ForeColor = System.Drawing.Color.Gray;
        this.cmdNext.Location = new System.Drawing.Point(0, 33);
        this.cmdNext.Name = "cmdNext";
        this.cmdNext.Size = new System.Drawing.Size(99, 30);
        this.cmdNext.TabIndex = 24;
        this.cmdNext.Text = " ";
        this.cmdNext.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.cmdNext.UseVisualStyleBackColor = false;
        this.cmdNext.Visible = false;
        this.cmdNext.Click += new System.EventHandler(this.cmdNext_Click);
        // 
        // picScroll
        // 
        this.picScroll.Controls.Add(this.cmdAdd);
        this.picScroll.Location = new System.Drawing.Point(0, 0);
        this.picScroll.Name = "picScroll";
        this.picScroll.Size = new System.Drawing.Size(97, 70);
        this.picScroll.TabIndex = 31;
        // 
        // cmdAdd
        // 
        this.cmdAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.cmdAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
        this.cmdAdd.Cursor = System.Windows.Forms.Cursors.Default;
        this.cmdAdd.FlatAppearance.BorderColor = System.Drawing.Color.White;
        this.cmdAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdAdd.Image = ImageResources.left_page();
        this.cmdAdd.Location = new System.Drawing.Point(2, 34);
        this.cmdAdd.Margin = new System.Windows.Forms.Padding(0);
        this.cmdAdd.Name = "cmdAdd";
        this.cmdAdd.Size = new System.Drawing.Size(32, 32);
        this.cmdAdd.TabIndex = 38;
        this.cmdAdd.TextAlign = System.Drawing.ContentAlignment.TopLeft;
        this.cmdAdd.UseVisualStyleBackColor = true;
        this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
        // 
        // FadePanel
        // 
        this.FadePanel.BackColor = System.Drawing.Color.SteelBlue;
        this.FadePanel.Controls.Add(this.cmdSbShutdown);
        this.FadePanel.Controls.Add(this.cmdSbRestart);
        this.FadePanel.Controls.Add(this.cmdSbOpen);
        this.FadePanel.Controls.Add(this.cmdSbClose);
        this.FadePanel.Controls.Add(this.cmdSbAbout);
        this.FadePanel.Controls.Add(this.cmdSbOption);
        this.FadePanel.Controls.Add(this.cmdSbAuto);
        this.FadePanel.Controls.Add(this.cmdSbConnect);
        this.FadePanel.Location = new System.Drawing.Point(159, 114);
        this.FadePanel.Name = "FadePanel";
        this.FadePanel.Size = new System.Drawing.Size(183, 269);
        this.FadePanel.TabIndex = 40;
        this.FadePanel.Visible = false;
        this.FadePanel.Leave += new System.EventHandler(this.FadePanel_Leave);
        // 
        // cmdSbShutdown
        // 
        this.cmdSbShutdown.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdSbShutdown.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdSbShutdown.ForeColor = System.Drawing.Color.Silver;
        this.cmdSbShutdown.Location = new System.Drawing.Point(16, 46);
        this.cmdSbShutdown.Name = "cmdSbShutdown";
        this.cmdSbShutdown.Size = new System.Drawing.Size(54, 27);
        this.cmdSbShutdown.TabIndex = 57;
        this.cmdSbShutdown.Text = "시스템 종료";
        this.cmdSbShutdown.UseVisualStyleBackColor = false;
        // 
        // cmdSbRestart
        // 
        this.cmdSbRestart.BackColor = System.Drawing.Color.White;
        this.cmdSbRestart.Image = ImageResources.restart();
        this.cmdSbRestart.Location = new System.Drawing.Point(40, 3);
        this.cmdSbRestart.Name = "cmdSbRestart";
        this.cmdSbRestart.Size = new System.Drawing.Size(32, 32);
        this.cmdSbRestart.TabIndex = 57;
        this.cmdSbRestart.UseVisualStyleBackColor = false;
        this.cmdSbRestart.Click += new System.EventHandler(this.cmdSbRestart_Click);
        // 
        // cmdSbOpen
        // 
        this.cmdSbOpen.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdSbOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdSbOpen.ForeColor = System.Drawing.Color.Silver;
        this.cmdSbOpen.Location = new System.Drawing.Point(16, 128);
        this.cmdSbOpen.Name = "cmdSbOpen";
        this.cmdSbOpen.Size = new System.Drawing.Size(54, 26);
        this.cmdSbOpen.TabIndex = 58;
        this.cmdSbOpen.Text = "팜 대상 선정..";
        this.cmdSbOpen.UseVisualStyleBackColor = false;
        // 
        // cmdSbClose
        // 
        this.cmdSbClose.BackColor = System.Drawing.Color.SteelBlue;
        this.cmdSbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.cmdSbClose.ForeColor = System.Drawing.Color.Silver;
        this.cmdSbClose.Location = new System.Drawing.Point(19, 206);
        this.cmdSbClose.Name = "cmdSbClose";
        this.cmdSbClose.Size = new System.Drawing.Size(51, 23);
        this.cmdSbClose.TabIndex = 56;
        this.cmdSbClose.Text = "라인정리";
        this.cmdSbClose.UseVisualStyleBackColor = false;
        // 
        // cmdSbAbout
        // 
        this.cmdSbAbout.BackColor = System.Drawing.Color.White;
        this.cmdSbAbout.Image = ImageResources.sys_logout();
        this.cmdSbAbout.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.cmdSbAbout.Location = new System.Drawing.Point(6, 111);
        this.cmdSbAbout.Name = "cmdSbAbout";
        this.cmdSbAbout.Size = new System.Drawing.Size(171, 74);
        this.cmdSbAbout.TabIndex = 1;
        this.cmdSbAbout.Text = "프로그램 정보";
        this.cmdSbAbout.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.cmdSbAbout.UseVisualStyleBackColor = false;
        this.cmdSbAbout.Click += new System.EventHandler(this.cmdSbAbout_Click);
        // 
        // cmdSbOption
        // 
        this.cmdSbOption.BackColor = System.Drawing.Color.White;
        this.cmdSbOption.ForeColor = System.Drawing.Color.White;
        this.cmdSbOption.Image = ImageResources.sys_config();
        this.cmdSbOption.Location = new System.Drawing.Point(6, 3);
        this.cmdSbOption.Name = "cmdSbOption";
        this.cmdSbOption.Size = new System.Drawing.Size(32, 32);
        this.cmdSbOption.TabIndex = 1;
        this.cmdSbOption.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.cmdSbOption.UseVisualStyleBackColor = false;
        this.cmdSbOption.Click += new System.EventHandler(this.cmdSbOption_Click);
        // 
        // cmdSbAuto
        // 
        this.cmdSbAuto.BackColor = System.Drawing.Color.White;
        this.cmdSbAuto.Image = ImageResources.sys_auto();
        this.cmdSbAuto.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.cmdSbAuto.Location = new System.Drawing.Point(6, 187);
        this.cmdSbAuto.Name = "cmdSbAuto";
        this.cmdSbAuto.Size = new System.Drawing.Size(171, 74);
        this.cmdSbAuto.TabIndex = 2;
        this.cmdSbAuto.Text = "자동 실행";
        this.cmdSbAuto.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.cmdSbAuto.UseVisualStyleBackColor = false;
        this.cmdSbAuto.Click += new System.EventHandler(this.cmdSbAuto_Click);
        // 
        // cmdSbConnect
        // 
        this.cmdSbConnect.BackColor = System.Drawing.Color.White;
        this.cmdSbConnect.Image = ImageResources.sys_connect();
        this.cmdSbConnect.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
        this.cmdSbConnect.Location = new System.Drawing.Point(6, 36);
        this.cmdSbConnect.Name = "cmdSbConnect";
        this.cmdSbConnect.Size = new System.Drawing.Size(171, 74);
        this.cmdSbConnect.TabIndex = 0;
        this.cmdSbConnect.Text = "연결";
        this.cmdSbConnect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
        this.cmdSbConnect.UseVisualStyleBackColor = false;
        this.cmdSbConnect.Click += new System.EventHandler(this.cmdSbConnect_Click);
        // 
        // Splitter1
        // 
        this.Splitter1.BackColor = System.Drawing.Color.White;
        this.Splitter1.Cursor = System.Windows.Forms.Cursors.Arrow;
        this.Splitter1.Location = new System.Drawing.Point(0, 0);
        this.Splitter1.Name = "Splitter1";
        this.Splitter1.Size = new System.Drawing.Size(99, 415);
        this.Splitter1.TabIndex = 42;
        this.Splitter1.TabStop = false;
        // 
        // pnlScrollMenu
        // 
        this.pnlScrollMenu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)));
        this.pnlScrollMenu.BackColor = System.Drawing.Color.White;
        this.pnlScrollMenu.Controls.Add(this.picScroll);
        this.pnlScrollMenu.Location = new System.Drawing.Point(0, 132);
        this.pnlScrollMenu.Name = "pnlScrollMenu";
        this.pnlScrollMenu.Size = new System.Drawing.Size(99, 251);
        this.pnlScrollMenu.TabIndex = 44;
        // 
        // cmdMenu
        // 
        this.cmdMenu.Location = new System.Drawing.Point(26, 0);
        this.cmdMenu.Name = "cmdMenu";
        this.cmdMenu.Size = new System.Drawing.Size(73, 35);
        this.cmdMenu.TabIndex = 46;
        this.cmdMenu.Text = "메뉴";
        this.cmdMenu.UseVisualStyleBackColor = false;
        this.cmdMenu.Click += new System.EventHandler(this.cmdMenu_Click);
        // 
        // pnlMenu
        // 
        this.pnlMenu.BackColor = System.Drawing.Color.White;
        this.pnlMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.pnlMenu.Controls.Add(this.cmdSbExit);
        this.pnlMenu.Controls.Add(this.cmdSbVer);
        this.pnlMenu.Controls.Add(this.cmdSbHor);
        this.pnlMenu.Controls.Add(this.cmdSbCas);
        this.pnlMenu.Location = new System.Drawing.Point(89, 24);
        this.pnlMenu.Name = "pnlMenu";
        this.pnlMenu.Size = new System.Drawing.Size(64, 237);
        this.pnlMenu.TabIndex = 47;
        this.pnlMenu.Visible = false;
        this.pnlMenu.Leave += new System.EventHandler(this.pnlMenu_Leave);
        // 
        // cmdDel
        // 
        this.cmdDel.Location = new System.Drawing.Point(0, 0);
        this.cmdDel.Name = "cmdDel";
        this.cmdDel.Size = new System.Drawing.Size(25, 35);
        this.cmdDel.TabIndex = 49;
        this.cmdDel.Text = "▲";
        this.cmdDel.UseVisualStyleBackColor = true;
        this.cmdDel.Click += new System.EventHandler(this.cmdDel_Click);
        // 
        // Timer1
        // 
        this.Timer1.Interval = 500;
        this.Timer1.Tick += new System.EventHandler(this.Timer1_Tick);
        // 
        // mnuRclick
        // 
        this.mnuRclick.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.mnuShow,
        this.mnuSep1,
        this.mnuExit});
        this.mnuRclick.Name = "mnuRclick";
        this.mnuRclick.Size = new System.Drawing.Size(153, 76);
        this.mnuRclick.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.mnuRclick_Closed);
        this.mnuRclick.Opening += new System.ComponentModel.CancelEventHandler(this.mnuRclick_Opening);
        // 
        // mnuShow
        // 
        this.mnuShow.Name = "mnuShow";
        this.mnuShow.Size = new System.Drawing.Size(152, 22);
        this.mnuShow.Text = "바로가기 화면나타기";
        this.mnuShow.Click += new System.EventHandler(this.mnuShow_Click);
        // 
        // mnuSep1
        // 
        this.mnuSep1.Name = "mnuSep1";
        this.mnuSep1.Size = new System.Drawing.Size(149, 6);
        // 
        // mnuExit
        // 
        this.mnuExit.Name = "mnuExit";
        this.mnuExit.Size = new System.Drawing.Size(152, 22);
        this.mnuExit.Text = "프로그램 종료";
        this.mnuExit.Click += new System.EventHandler(this.mnuExit_Click);
        // 
        // Timer2
        // 
        this.Timer2.Interval = 1000;
        this.Timer2.Tick += new System.EventHandler(this.Timer2_Tick);
        // 
        // picMenu
        // 
        this.picMenu.BackColor = System.Drawing.Color.White;
        this.picMenu.Image = ImageResources.Form_Icon();
        this.picMenu.Location = new System.Drawing.Point(-3, 35);
        this.picMenu.Name = "picMenu";
        this.picMenu.Size = new System.Drawing.Size(100, 97);
        this.picMenu.TabIndex = 51;
        this.picMenu.TabStop = false;
        // 
        // picSidebar
        // 
        this.picSidebar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.picSidebar.Location = new System.Drawing.Point(421, 2);
        this.picSidebar.Name = "picSidebar";
        this.picSidebar.Size = new System.Drawing.Size(108, 77);
        this.picSidebar.TabIndex = 54;
        this.picSidebar.Visible = false;
        // 
        // Main_Renamed
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(728, 415);
        this.Controls.Add(this.picSidebar);
        this.Controls.Add(this.pnlMenu);
        this.Controls.Add(this.pnlScrollMenu);
        this.Controls.Add(this.cmdNext);
        this.Controls.Add(this.FadePanel);
        this.Controls.Add(this.picMenu);
        this.Controls.Add(this.cmdDel);
        this.Controls.Add(this.cmdMenu);
        this.Controls.Add(this.cmdPre);
        this.Controls.Add(this.Splitter1);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.IsMdiContainer = true;
        this.Name = "Main_Renamed";
        this.Text = "xDNC";
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
        this.Load += new System.EventHandler(this.Main_Load);
        this.ResizeEnd += new System.EventHandler(this.Main_Resize);
        this.Click += new System.EventHandler(this.Main_Click);

        this.picScroll.ResumeLayout(false);
        this.FadePanel.ResumeLayout(false);
        this.pnlScrollMenu.ResumeLayout(false);
        this.pnlMenu.ResumeLayout(false);
        this.mnuRclick.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.picMenu)).EndInit();
        this.ResumeLayout(false);
    }

    /// <summary>
    /// cmdDel is the button whose click opens or raises the frmAbout child.
    /// </summary>
    public void SetAboutEnabled(bool enabled)
    {
        cmdDel.Enabled = enabled;
    }

    /// <summary>
    /// Index must be within machineWindows; the window is closed but its list entry is kept.
    /// </summary>
    public void CloseChildForm(int Index)
    {
        // An Index outside machineWindows makes the list indexer throw
        // ArgumentOutOfRangeException.
        machineWindows[Index].Close();
    }

    /// <summary>
    /// Sets which arrow buttons show and the list panel's bounds. The base bounds start 132 px
    /// below the splitter top. Showing cmdNext (list scrolled up) hides picMenu and extends the
    /// panel upward by 65 px in mini mode or 49 px otherwise. Showing cmdPre takes its 30 px off
    /// the height. Example: splitter height 415 with both arrows shown and not in mini mode gives
    /// Top 132-49=83 and Height 283+49-30=302.
    /// </summary>
    private void UpdateScrollButtons()
    {
        int ScrollTop = Splitter1.Top + 132;
        int ScrollHeight = Splitter1.Height - 132;

        if (picScroll.Top >= 0)
        {
            cmdNext.Visible = false;
            picMenu.Visible = true;
        }
        else
        {
            cmdNext.Visible = true;
            picMenu.Visible = false;
        }

        // picScroll.Bottom is in pnlScrollMenu's client coordinates, so it is compared with the
        // panel's height, not its Bottom.
        if (picScroll.Bottom <= pnlScrollMenu.Height)
        {
            cmdPre.Visible = false;
        }
        else
        {
            cmdPre.Visible = true;
        }

        // Re-enables both arrows, which the scroll click handlers disable before their loops.
        cmdPre.Enabled = true;
        cmdNext.Enabled = true;

        if (cmdNext.Visible)
        {
            if (AppConfig.MiniMode)
            {
                ScrollTop -= 65;
                ScrollHeight += 65;
            }
            else
            {
                ScrollTop -= 49;
                ScrollHeight += 49;
            }
        }

        if (cmdPre.Visible)
        {
            ScrollHeight -= cmdPre.Height;
        }

        pnlScrollMenu.Top = ScrollTop;
        pnlScrollMenu.Height = ScrollHeight;
    }

    private void cmdNext_Click(object sender, EventArgs e)
    {
        // Both buttons stay disabled through the DoEvents loop so a second click cannot start
        // another scroll; UpdateScrollButtons enables them again.
        cmdPre.Enabled = false;
        cmdNext.Enabled = false;
        // Rounds the panel height down to whole 80 px item slots. Example: height 251 gives 240,
        // and the loop runs 80 times at 3 px each, moving the list by 240 px unless the clamp
        // stops it first.
        int i = pnlScrollMenu.Height / 80 * 80;

        for (int j = 1; j < i; j += 3)
        {
            picScroll.Top += 3;
            // Clamps at 0 so the first item never moves below the panel's top edge.
            if (picScroll.Top > 0)
            {
                picScroll.Top = 0;
                break;
            }
            // Lets the form repaint between 3 px steps, because the whole scroll runs inside this
            // click handler.
            System.Windows.Forms.Application.DoEvents();
        }

        UpdateScrollButtons();
    }

    private void cmdPre_Click(object sender, EventArgs e)
    {
        cmdPre.Enabled = false;
        cmdNext.Enabled = false;
        int i = pnlScrollMenu.Height / 80 * 80;

        for (int j = 1; j < i; j += 3)
        {
            picScroll.Top -= 3;
            // Stops once picScroll's bottom passes 160 px above pnlScrollMenu.Bottom. It then sets
            // Top so the bottom lands exactly on that mark.
            if (picScroll.Bottom < (pnlScrollMenu.Bottom - 160))
            {
                picScroll.Top = pnlScrollMenu.Bottom - picScroll.Height - 160;
                break;
            }
            System.Windows.Forms.Application.DoEvents();
        }
        UpdateScrollButtons();
    }

    //Form Load----------------------------------------------------------------------
    private void Main_Load(object eventSender, EventArgs eventArgs)
    {
        // Restores the saved size. Main_Resize writes it back only while the window is in the
        // Normal state.
        Width = AppConfig.FormWidth;
        Height = AppConfig.FormHeight;

        // Fills the client area to the right of the splitter, with a 2 px margin on each side.
        picSidebar.Left = Splitter1.Right + 2;
        picSidebar.Width = ClientSize.Width - picSidebar.Left - 2;
        picSidebar.Height = ClientSize.Height - 4;

        // Lays cmdSbShutdown, cmdSbOpen and cmdSbClose exactly over the Connect, About and Auto
        // buttons. AnimateButton later shrinks these covers away to reveal the buttons under them.
        cmdSbShutdown.Location = cmdSbConnect.Location;
        cmdSbShutdown.Size = cmdSbConnect.Size;
        cmdSbShutdown.BringToFront();

        cmdSbOpen.Location = cmdSbAbout.Location;
        cmdSbOpen.Size = cmdSbAbout.Size;
        cmdSbOpen.BringToFront();

        cmdSbClose.Location = cmdSbAuto.Location;
        cmdSbClose.Size = cmdSbAuto.Size;
        cmdSbClose.BringToFront();

        Graphics graphics = CreateGraphics();

        // Above 100 DPI mini mode is turned off, and UpdateScrollButtons then shifts the list by 49
        // instead of 65.
        if (graphics.DpiX > 100)
        {
            AppConfig.MiniMode = false;
        }
        graphics.Dispose();

        AppConfig.Sidebar = this;

        //환경설정 읽어오기
        AppConfig.LoadConfig();

        //카운터 핸들 리스트 변수
        int hListCount;

        //서버 리스트 객체 생성
        for (hListCount = 0; hListCount <= AppConfig.server.Count - 1; hListCount++)
        {
            //서버 리스트 객체 보이기
            picScroll.Controls.Add(AppConfig.server[hListCount]);
            //TCP 서버 카운터 리스트 추가
            machineWindows.Add(new MainForm(AppConfig.server[hListCount]));
        }

        //TCP 서버 리스트 헤더 구성
        LayoutItems();

        // Opens the frmAbout child at startup when MainServerNumber is below 14 or the decoded
        // register code has fewer than 5 characters.
        if (AppConfig.MainServerNumber < 14 || AppConfig.g_Dec_Registercode.Length < 5)
        {
            cmdDel_Click(null, null);
        }

        // In war3 mode Timer2 fires once after 1000 ms to auto-open items. Otherwise pnlMenu is
        // cut to cmdSbHor.Top (61 px), which leaves only cmdSbCas visible in it.
        if (AppConfig.isWar3Mode == true)
        {
            Timer2.Enabled = true;
        }

        else
        {
            pnlMenu.Height = cmdSbHor.Top;
            cmdMenu.Text = "▼";
        }

        // With no items, one is created automatically. cmdAdd_Click still returns without adding
        // anything if MainServerNumber is below 1.
        if (AppConfig.server.Count < 1)
        {
            cmdAdd_Click(null, null);
        }
    }

    /// <summary>
    /// Stacks the items 80 px apart and calls SetIndex with each list position, so GetIndex in the
    /// handlers matches the list index after removals. Example: 3 items get Tops 0, 80 and 160, and
    /// picScroll becomes 272 px high.
    /// </summary>
    private void LayoutItems()
    {
        int Server_Position;

        //차일드 창 높이와 너비를 재단을 하는 수식
        for (Server_Position = 0; Server_Position <= AppConfig.server.Count - 1; Server_Position++)
        {
            AppConfig.server[Server_Position].Top = Server_Position * 80;
            AppConfig.server[Server_Position].SetIndex(Server_Position);
        }

        // After the loop Server_Position equals the item count. The extra 32 px leaves room for
        // cmdAdd, which is anchored to picScroll's bottom edge.
        picScroll.Height = (Server_Position * 80) + 32;

        cmdAdd.Visible = true;
        UpdateScrollButtons();
    }

    /// <summary>
    /// Closes and disposes the item's current window and stores a fresh MainForm, so every open
    /// starts from a new child. The child size goes into AppConfig before that window is built. The
    /// option number reaches OpenView before the window is made an MDI child and shown. Callers
    /// pass 1 (Connect), 2 (About), 3 (Auto or Timer2) and 4 (mnuShow).
    /// </summary>
    private void OpenMachineWindow(int Index, int SelectedOption)
    {
        AppConfig.ChildWidth = ClientSize.Width - Splitter1.Width - 5;
        AppConfig.ChildHeight = ClientSize.Height - 5;

        machineWindows[Index].Close();
        machineWindows[Index].Dispose();

        machineWindows[Index] = new MainForm(AppConfig.server[Index]);

        //차일드 채팅창 오픈
        machineWindows[Index].OpenView(SelectedOption);
        machineWindows[Index].MdiParent = this;
        machineWindows[Index].Show();
        machineWindows[Index].BringToFront();
        //채팅창안에 계속 반복으로 로딘되는거 방지
        picSidebar.Visible = false;
    }

    //목록에 마우스를 올려놨을 때 영향 주는거 처리하는 코드들
    public void ShowItemPopup(object eventSender, MouseEventArgs eventArgs)
    {
        bool showPopup = true;

        // The sender must be an IScanHost, or the cast throws.
        int itemIndex = ((IScanHost)eventSender).GetIndex();

        // A second click on the same item while its popup is open only hides the popup.
        if (itemIndex == tagLastServer && FadePanel.Visible)
        {
            FadePanel.Visible = false;
            return;
        }

        pnlMenu.Visible = false;
        FadePanel.Visible = false;

        // When MainServerNumber is below 1, both menus are hidden and nothing is highlighted.
        if (AppConfig.MainServerNumber < 1)
        {
            return;
        }

        // In war3 mode only this item's isUSE flag blocks the popup. Otherwise any item with isUSE
        // set blocks it.
        if (AppConfig.isWar3Mode)
        {

            //같은 리스트이면
            if (AppConfig.server[itemIndex].isUSE)
            {
                showPopup = false;
            }
        }

        else
        {
            //다른 리스트이면
            foreach (IScanHost s in AppConfig.server)
            {
                if (s.isUSE)
                {
                    showPopup = false;
                }
            }
        }

        if (machineWindows[itemIndex].Visible)
        {
            picSidebar.Visible = false;
        }

        else
        {
            if (!AppConfig.isWar3Mode)
            {
                picSidebar.Visible = true;
            }
        }

        // When a different item's window is already visible, that window is activated instead of
        // showing the popup.
        if (machineWindows[itemIndex].Visible && itemIndex != tagLastServer)
        {
            machineWindows[itemIndex].Activate();

            picSidebar.Visible = false;

            showPopup = false;
        }

        HighlightItem(itemIndex);

        if (showPopup)
        {
            // Places the popup at x=80, 45 px above the cursor. Its height ends below cmdSbAbout,
            // or below cmdSbAuto when that button is shown, and in that case the cmdSbClose cover
            // is laid over cmdSbAuto again.
            Point MainPointer = PointToClient(Cursor.Position);

            FadePanel.Left = 80;
            FadePanel.Top = MainPointer.Y - 45;

            if ((AppConfig.server[itemIndex].bootMode == "3") || (!AppConfig.isWar3Mode))
            {
                FadePanel.Height = cmdSbAbout.Bottom + 3;
                cmdSbAuto.Visible = false;
            }
            else
            {
                cmdSbAuto.Visible = true;
                FadePanel.Height = cmdSbAuto.Bottom + 3;

                cmdSbClose.Location = cmdSbAuto.Location;
                cmdSbClose.Size = cmdSbAuto.Size;
                cmdSbClose.Visible = true;
                cmdSbClose.BringToFront();
            }

            // If the popup would reach below cmdPre, it is flipped so it ends 45 px below the
            // cursor. It is then clamped to Top 1.
            if (FadePanel.Bottom > cmdPre.Bottom)
            {
                FadePanel.Top = MainPointer.Y - FadePanel.Height + 45;
            }

            if (FadePanel.Top < 1)
            {
                FadePanel.Top = 1;
            }

            FadePanel.Visible = true;
            FadePanel.BringToFront();

            // Focus inside FadePanel lets its Leave event hide the panel once focus moves
            // elsewhere.
            cmdSbOption.Focus();

            // The list is disabled while Timer1_Tick runs the animation directly, and enabled
            // again after it returns.
            pnlScrollMenu.Enabled = false;
            Timer1_Tick(null, null);
            pnlScrollMenu.Enabled = true;
        }
    }

    //MDI 차일드 창 선택하면(빨간테두리로 바뀜)
    public void HighlightItem(int Index)
    {
        int i;

        // Clears the border on every item, so only one item carries Fixed3D at a time.
        for (i = 0; i <= AppConfig.server.Count - 1; i++)
        {
            AppConfig.server[i].BorderStyle = BorderStyle.None;
        }

        AppConfig.server[Index].BorderStyle = BorderStyle.Fixed3D;
        AppConfig.server[Index].BringToFront();

        tagLastServer = Index;
    }

    public void RunItemAction(int Index)
    {
        AppConfig.server[Index].CheckUsage(1);
    }

    public void ValidateChildVisibility(object eventSender, EventArgs eventArgs)
    {
        int itemIndex = ((IScanHost)eventSender).GetIndex();

        if (machineWindows[itemIndex].Visible)
        {
        }
    }

    private void cmdAdd_Click(object eventSender, EventArgs eventArgs)
    {
        //선택한 서버가 없을 경우 추가하지 못하게 막음
        if (AppConfig.MainServerNumber < 1)
        {
            return;
        }

        // Hidden here and shown again by LayoutItems once the list is rebuilt.
        cmdAdd.Visible = false;

        // Read before Add, so it is the new item's index. Example: with 2 items it is 2, and the
        // new item is named "서버3".
        int i = AppConfig.server.Count;

        //DNC 서버 객체 생성
        AppConfig.server.Add(new IScanHost());
        //DNC 서버 핸들ID값 등록
        AppConfig.server[i].SetIndex(i);
        //DNC 서버명 입력(이름 자동생성)
        AppConfig.server[i].SetName("서버" + (i + 1));
        //DNC 서버 객체를 스크롤 패널에 추가
        picScroll.Controls.Add(AppConfig.server[i]);
        //TCP 서버 카운터 리스트 추가
        machineWindows.Add(new MainForm(AppConfig.server[i]));
        //TCP 서버 리스트 헤더 구성
        LayoutItems();
        //환경설정 저장(업무용)
        AppConfig.SaveConfig();
    }

    /// <summary>
    /// Wired to ResizeEnd. The size is saved only in the Normal state, so maximized or minimized
    /// sizes are not kept.
    /// </summary>
    private void Main_Resize(object eventSender, EventArgs eventArgs)
    {
        UpdateScrollButtons();
        ClosePortScanWindows();

        if (WindowState == FormWindowState.Normal)
        {
            AppConfig.FormHeight = Height;
            AppConfig.FormWidth = Width;
        }
    }

    /// <summary>
    /// Connect, About and Auto hide the popup and reopen the current item's window with options 1,
    /// 2 and 3.
    /// </summary>
    private void cmdSbConnect_Click(object eventSender, EventArgs eventArgs)
    {
        FadePanel.Visible = false;

        OpenMachineWindow(tagLastServer, 1);
    }

    private void cmdSbAbout_Click(object eventSender, EventArgs eventArgs)
    {
        FadePanel.Visible = false;

        OpenMachineWindow(tagLastServer, 2);
    }

    private void cmdSbAuto_Click(object eventSender, EventArgs eventArgs)
    {
        FadePanel.Visible = false;

        OpenMachineWindow(tagLastServer, 3);
    }

    private void FadePanel_Leave(object eventSender, EventArgs eventArgs)
    {
        FadePanel.Visible = false;
    }

    private void cmdSbHor_Click(object eventSender, EventArgs eventArgs)
    {
        // ClosePortScanWindows runs after every MDI layout change and after each resize.
        LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);

        ClosePortScanWindows();

        pnlMenu.Visible = false;
    }

    private void cmdSbVer_Click(object eventSender, EventArgs eventArgs)
    {
        LayoutMdi(System.Windows.Forms.MdiLayout.TileHorizontal);

        ClosePortScanWindows();

        pnlMenu.Visible = false;
    }

    private void cmdSbCas_Click(object eventSender, EventArgs eventArgs)
    {
        LayoutMdi(System.Windows.Forms.MdiLayout.Cascade);

        ClosePortScanWindows();

        pnlMenu.Visible = false;
    }

    private void cmdSbExit_Click(object eventSender, EventArgs eventArgs)
    {
        // Any exception while closing children is swallowed. picSidebar is hidden either way.
        // Main_FormClosing also calls this method.
        try
        {
            foreach (System.Windows.Forms.Form form in MdiChildren)
            {
                form.Close();
            }

            pnlMenu.Visible = false;
        }
        catch
        {
        }
        picSidebar.Visible = false;
    }

    private void cmdSbOption_Click(object eventSender, EventArgs eventArgs)
    {
        FadePanel.Visible = false;
    }

    private void ClosePortScanWindows()
    {
        foreach (System.Windows.Forms.Form child in MdiChildren)
        {
            // Children named "frmSetup" are cast to MainForm and get OptionClosed.
            if (child.Name == "frmSetup")
            {
                ((MainForm) child).OptionClosed(null, null);
            }
        }
    }

    private void cmdMenu_Click(object eventSender, EventArgs eventArgs)
    {
        pnlMenu.Visible = true;
        pnlMenu.BringToFront();
        // Focus inside pnlMenu lets pnlMenu_Leave hide it once focus moves away.
        cmdSbCas.Focus();
    }

    private void Main_Click(object eventSender, EventArgs eventArgs)
    {
        pnlMenu.Visible = false;
        FadePanel.Visible = false;
    }

    private void pnlMenu_Leave(object eventSender, EventArgs eventArgs)
    {
        pnlMenu.Visible = false;
    }

    private void cmdDel_Click(object eventSender, EventArgs eventArgs)
    {
        picSidebar.Visible = false;

        AppConfig.ChildWidth = ClientSize.Width - Splitter1.Width - 5;
        AppConfig.ChildHeight = ClientSize.Height - 5;

        foreach (System.Windows.Forms.Form child in MdiChildren)
        {
            // Raises an existing frmAbout child instead of opening a second one.
            if (child.GetType() == typeof(easyDnc5.frmAbout))
            {
                child.BringToFront();
                return;
            }
        }

        easyDnc5.frmAbout aboutForm = new easyDnc5.frmAbout();
        aboutForm.MsgText = string.Empty;
        aboutForm.MdiParent = this;
        aboutForm.Show();
    }

    private void Main_FormClosing(object eventSender, FormClosingEventArgs eventArgs)
    {
        cmdSbExit_Click(null, null);
        // Processes the children's pending close messages before AppConfig.OnExit runs.
        System.Windows.Forms.Application.DoEvents();
        AppConfig.OnExit();
    }

    /// <summary>
    /// Picks the cover button for target and returns at once if that cover is hidden. The connect
    /// and about covers are never shown again in this form, so those two animate only once. The
    /// cover shrinks by 10 px per 10 ms step toward its centre, then target grows back from its
    /// middle. Example: height 74 and top 36 start at height 1 and top 73, then take 8 steps to
    /// reach 81 and 33, and are finally reset to 74 and 36.
    /// </summary>
    private void AnimateButton(Button target)
    {
        int step = 10;
        int halfStep = step / 2;
        Button cover = cmdSbShutdown;

        if (target.Name == cmdSbAbout.Name)
        {
            cover = cmdSbOpen;
        }
        else if (target.Name == cmdSbAuto.Name)
        {
            cover = cmdSbClose;
        }

        if (!cover.Visible)
        {
            return;
        }

        target.Visible = false;

        while (cover.Height > 0)
        {
            cover.Height -= step;
            cover.Top += halfStep;
            AppConfig.Wait(10);
        }

        cover.Visible = false;

        int targetHeight = target.Height;
        int targetTop = target.Top;

        target.Height = 1;
        target.Top += targetHeight / 2;
        target.Visible = true;
        target.BringToFront();

        while (target.Height < targetHeight)
        {
            target.Height += step;
            if (target.Top > targetTop)
            {
                target.Top -= halfStep;
            }
            AppConfig.Wait(10);
        }

        target.Top = targetTop;
        target.Height = targetHeight;
    }

    private void Timer1_Tick(object eventSender, EventArgs eventArgs)
    {
        // Turning the timer off first makes each Tick a one-shot, including the direct call from
        // ShowItemPopup.
        Timer1.Enabled = false;

        AnimateButton(cmdSbConnect);
        AnimateButton(cmdSbAbout);

        // The Auto button animates only when the current item's bootMode is "1".
        if (AppConfig.server[tagLastServer].bootMode == "1")
        {
            AnimateButton(cmdSbAuto);
        }
    }

    private void cmdSbRestart_Click(object eventSender, EventArgs eventArgs)
    {
        // Opens the item context menu at the mouse position.
        mnuRclick.Show(Control.MousePosition.X, Control.MousePosition.Y);
    }

    private void mnuShow_Click(object eventSender, EventArgs eventArgs)
    {
        if (tagLastServer >= 0)
        {
            OpenMachineWindow(tagLastServer, 4);
        }
    }

    private void mnuExit_Click(object eventSender, EventArgs eventArgs)
    {
        // Deletion is refused while the item's window is visible.
        if (machineWindows[tagLastServer].Visible)
        {
            MessageBox.Show("창이 열려 있는 항목은 삭제할 수 없습니다.");
            return;
        }

        if (MessageBox.Show("선택한 항목을 삭제하시겠습니까?", "삭제 확인", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2) != DialogResult.Yes)
        {
            return;
        }

        // Both lists lose the same index so they stay aligned, and LayoutItems then renumbers
        // the remaining items from 0.
        AppConfig.server[tagLastServer].Dispose();
        // Both lists drop the same index, and LayoutItems then renumbers the remaining items.
        AppConfig.server.RemoveAt(tagLastServer);
        machineWindows[tagLastServer].Dispose();
        machineWindows.RemoveAt(tagLastServer);

        LayoutItems();
        AppConfig.SaveConfig();
    }

    private void mnuRclick_Closed(object eventSender, ToolStripDropDownClosedEventArgs eventArgs)
    {
        // Closing the context menu also hides the popup it was opened from.
        FadePanel.Visible = false;
    }

    private void Timer2_Tick(object eventSender, EventArgs eventArgs)
    {
        Timer2.Enabled = false;

        int lastServer = tagLastServer;

        // Opens option 3 for every item whose startMode is "1", then restores the previous
        // selection.
        for (tagLastServer = 0; tagLastServer < AppConfig.server.Count; tagLastServer++)
        {
            if (AppConfig.server[tagLastServer].startMode == "1")
            {
                OpenMachineWindow(tagLastServer, 3);
            }
        }

        tagLastServer = lastServer;
    }

    private void mnuRclick_Opening(object eventSender, System.ComponentModel.CancelEventArgs eventArgs)
    {
    }
}
