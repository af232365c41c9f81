/*
 * Shows an about and registration dialog. The constructor fills in the product name, version and
 * logo from AppConfig. The Load handler then reads the trial day count (AppConfig._TestVersion)
 * and the stored register code to choose which controls, messages and button states to show. The
 * user types a 16-character code into four boxes. cmdOK_Click joins and normalizes it, checks its
 * last two characters against AppConfig.ComputeCheckCode of the first 14, and then saves it, shows
 * an error, or makes pcSuccess visible, whose VisibleChanged handler runs ValidateAndRegister for
 * a second set of checks. Successful and empty paths end in CloseForm.
 */
namespace easyDnc5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public class frmAbout : Form
    {
        private PictureBox pictureBox1;
        private Button cmdOK;
        private Label labText2;
        private Label labText1;
        private Label labProductName;
        private Label labVersion;
        private Label label4;
        private Label label3;
        private TextBox txtSN1;
        private TextBox txtSN2;
        private TextBox txtSN3;
        private TextBox txtSN4;
        private Button cmdRegist;
        private Label label5;
        private Panel panel1;
        private TextBox txtNumber4;
        private TextBox txtNumber3;
        private TextBox txtNumber2;
        private TextBox txtNumber1;
        private Label label2;
        private Button cmdHelp;
        private Label label1;
        private WebBrowser webBrowser1;
        private PictureBox pcSuccess;
        private Panel panel2;
        private IContainer components = null;
        public string Caption = "Information";
        public string MsgText = string.Empty;

        public frmAbout()
        {
            this.InitializeComponent();
            this.labProductName.Text = AppConfig.ProductName;
            this.labVersion.Text = AppConfig.GetVersion().Major + "." + AppConfig.GetVersion().Minor + "." + AppConfig.GetVersion().Build;
            // ToUpper makes the path side case-insensitive, so "c:\easydnc_v5.net\app.exe" matches
            // and gets "/DEMO"; any other install path gets "/DOWNLOAD".
            if (global::System.Windows.Forms.Application.ExecutablePath.ToUpper().IndexOf("C:\\EASYDNC_V5.NET") > -1)
            {
                this.labVersion.Text = this.labVersion.Text + "/DEMO";
            }
            else
            {
                this.labVersion.Text = this.labVersion.Text + "/DOWNLOAD";
            }

            // Replaces the default logo that InitializeComponent has already assigned, so the
            // transparent variant wins when AppConfig._TransparentForm is set.
            if (AppConfig._TransparentForm)
            {
                this.pictureBox1.Image = ImageResources.LogoTransparent();
            }
            else
            {
                this.pictureBox1.Image = ImageResources.LogoDefault();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cmdOK = new Button();
            this.labText2 = new Label();
            this.labText1 = new Label();
            this.labProductName = new Label();
            this.labVersion = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.pictureBox1 = new PictureBox();
            this.txtSN1 = new TextBox();
            this.txtSN2 = new TextBox();
            this.txtSN3 = new TextBox();
            this.txtSN4 = new TextBox();
            this.cmdRegist = new Button();
            this.label5 = new Label();
            this.panel1 = new Panel();
            this.txtNumber4 = new TextBox();
            this.txtNumber3 = new TextBox();
            this.txtNumber2 = new TextBox();
            this.txtNumber1 = new TextBox();
            this.label2 = new Label();
            this.cmdHelp = new Button();
            this.label1 = new Label();
            this.webBrowser1 = new WebBrowser();
            this.pcSuccess = new PictureBox();
            this.panel2 = new Panel();
            global::System.ComponentModel.ISupportInitialize initialize = this.pictureBox1;
            initialize.BeginInit();
            this.panel1.SuspendLayout();
            initialize = this.pcSuccess;
            initialize.BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();

            this.cmdOK.Location = new global::System.Drawing.Point(278, 181);
            this.cmdOK.Name = "cmdOK";
            this.cmdOK.Size = new global::System.Drawing.Size(91, 27);
            this.cmdOK.TabIndex = 1;
            this.cmdOK.Text = "確定";
            this.cmdOK.UseVisualStyleBackColor = true;
            this.cmdOK.Click += new EventHandler(this.cmdOK_Click);
            this.labText2.AutoSize = true;
            this.labText2.BackColor = global::System.Drawing.Color.White;
            this.labText2.Location = new global::System.Drawing.Point(148, 85);
            this.labText2.Name = "labText2";
            this.labText2.Size = new global::System.Drawing.Size(88, 13);
            this.labText2.TabIndex = 14;
            this.labText2.Text = "台灣";
            this.labText1.AutoSize = true;
            this.labText1.BackColor = global::System.Drawing.Color.White;
            this.labText1.Location = new global::System.Drawing.Point(148, 68);
            this.labText1.Name = "labText1";
            this.labText1.Size = new global::System.Drawing.Size(126, 13);
            this.labText1.TabIndex = 13;
            this.labText1.Text = "Creartive low";
            this.labProductName.AutoSize = true;
            this.labProductName.BackColor = global::System.Drawing.Color.White;
            this.labProductName.Location = new global::System.Drawing.Point(194, 41);
            this.labProductName.Name = "labProductName";
            this.labProductName.Size = new global::System.Drawing.Size(42, 13);
            this.labProductName.TabIndex = 12;
            this.labProductName.Text = StringTable.Get(-152013307);
            this.labVersion.AutoSize = true;
            this.labVersion.BackColor = global::System.Drawing.Color.White;
            this.labVersion.Location = new global::System.Drawing.Point(194, 24);
            this.labVersion.Name = "labVersion";
            this.labVersion.Size = new global::System.Drawing.Size(42, 13);
            this.labVersion.TabIndex = 11;
            this.labVersion.Text = StringTable.Get(-152013307);
            this.label4.AutoSize = true;
            this.label4.BackColor = global::System.Drawing.Color.White;
            this.label4.Location = new global::System.Drawing.Point(148, 41);
            this.label4.Name = "Label4";
            this.label4.Size = new global::System.Drawing.Size(40, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "產品名稱:";
            this.label3.AutoSize = true;
            this.label3.BackColor = global::System.Drawing.Color.White;
            this.label3.Location = new global::System.Drawing.Point(146, 24);
            this.label3.Name = "Label3";
            this.label3.Size = new global::System.Drawing.Size(42, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = StringTable.Get(-152013307);
            this.pictureBox1.BackColor = global::System.Drawing.Color.White;
            this.pictureBox1.BorderStyle = BorderStyle.Fixed3D;
            this.pictureBox1.Image = ImageResources.LogoDefault();
            this.pictureBox1.Location = new global::System.Drawing.Point(3, 3);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new global::System.Drawing.Size(376, 131);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            this.txtSN1.Location = new global::System.Drawing.Point(10, 15);
            this.txtSN1.Name = "txtSN1";
            this.txtSN1.Size = new global::System.Drawing.Size(66, 20);
            this.txtSN1.TabIndex = 15;
            this.txtSN1.TextChanged += new EventHandler(this.MachInfo_TextChanged);
            this.txtSN1.KeyPress += new KeyPressEventHandler(this.txtSN1_KeyPress);
            this.txtSN2.Location = new global::System.Drawing.Point(82, 15);
            this.txtSN2.Name = "txtSN2";
            this.txtSN2.Size = new global::System.Drawing.Size(66, 20);
            this.txtSN2.TabIndex = 16;
            this.txtSN2.TextChanged += new EventHandler(this.MachInfo_TextChanged);
            this.txtSN2.KeyPress += new KeyPressEventHandler(this.txtSN_KeyPress);
            this.txtSN3.Location = new global::System.Drawing.Point(154, 15);
            this.txtSN3.Name = "txtSN3";
            this.txtSN3.Size = new global::System.Drawing.Size(66, 20);
            this.txtSN3.TabIndex = 17;
            this.txtSN3.TextChanged += new EventHandler(this.MachInfo_TextChanged);
            this.txtSN3.KeyPress += new KeyPressEventHandler(this.txtSN_KeyPress);
            this.txtSN4.Location = new global::System.Drawing.Point(226, 15);
            this.txtSN4.Name = "txtSN4";
            this.txtSN4.Size = new global::System.Drawing.Size(66, 20);
            this.txtSN4.TabIndex = 18;
            this.txtSN4.TextChanged += new EventHandler(this.MachInfo_TextChanged);
            this.txtSN4.KeyPress += new KeyPressEventHandler(this.txtSN_KeyPress);
            this.cmdRegist.Font = new global::System.Drawing.Font("新細明體", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdRegist.Location = new global::System.Drawing.Point(181, 181);
            this.cmdRegist.Name = "cmdRegist";
            this.cmdRegist.Size = new global::System.Drawing.Size(91, 27);
            this.cmdRegist.TabIndex = 19;
            this.cmdRegist.Text = "註冊";
            this.cmdRegist.UseVisualStyleBackColor = true;
            this.cmdRegist.Click += new EventHandler(this.cmdRegist_Click);
            this.label5.AutoSize = true;
            this.label5.Location = new global::System.Drawing.Point(7, 0);
            this.label5.Name = "Label5";
            this.label5.Size = new global::System.Drawing.Size(132, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "MachineCode:";
            this.panel1.Controls.Add(this.txtNumber4);
            this.panel1.Controls.Add(this.txtNumber3);
            this.panel1.Controls.Add(this.txtNumber2);
            this.panel1.Controls.Add(this.txtNumber1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.txtSN1);
            this.panel1.Controls.Add(this.txtSN2);
            this.panel1.Controls.Add(this.txtSN4);
            this.panel1.Controls.Add(this.txtSN3);
            this.panel1.Location = new global::System.Drawing.Point(42, 134);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(305, 41);
            this.panel1.TabIndex = 21;
            this.txtNumber4.Location = new global::System.Drawing.Point(201, 60);
            this.txtNumber4.Name = "txtNumber4";
            this.txtNumber4.Size = new global::System.Drawing.Size(58, 20);
            this.txtNumber4.TabIndex = 25;
            this.txtNumber3.Location = new global::System.Drawing.Point(138, 60);
            this.txtNumber3.Name = "txtNumber3";
            this.txtNumber3.Size = new global::System.Drawing.Size(58, 20);
            this.txtNumber3.TabIndex = 24;
            this.txtNumber2.Location = new global::System.Drawing.Point(74, 60);
            this.txtNumber2.Name = "txtNumber2";
            this.txtNumber2.Size = new global::System.Drawing.Size(58, 20);
            this.txtNumber2.TabIndex = 23;
            this.txtNumber1.Location = new global::System.Drawing.Point(10, 60);
            this.txtNumber1.Name = "txtNumber1";
            this.txtNumber1.Size = new global::System.Drawing.Size(58, 20);
            this.txtNumber1.TabIndex = 22;
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(7, 46);
            this.label2.Name = "Label2";
            this.label2.Size = new global::System.Drawing.Size(284, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "如該鍵號最後兩字有變化時, 表示該機器為出售版本";
            this.cmdHelp.Font = new global::System.Drawing.Font("新細明體", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.cmdHelp.Location = new global::System.Drawing.Point(13, 181);
            this.cmdHelp.Name = "Button1";
            this.cmdHelp.Size = new global::System.Drawing.Size(91, 27);
            this.cmdHelp.TabIndex = 22;
            this.cmdHelp.Text = "幫助";
            this.cmdHelp.UseVisualStyleBackColor = true;
            this.cmdHelp.Click += new EventHandler(this.cmdHelp_Click);
            this.label1.AutoSize = true;
            this.label1.BackColor = global::System.Drawing.Color.White;
            this.label1.Font = new global::System.Drawing.Font("新細明體", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.ForeColor = global::System.Drawing.Color.Red;
            this.label1.Location = new global::System.Drawing.Point(146, 110);
            this.label1.Name = "Label1";
            this.label1.Size = new global::System.Drawing.Size(158, 16);
            this.label1.TabIndex = 23;
            this.label1.Text = "註冊之後要重新啟動程式";
            this.webBrowser1.Location = new global::System.Drawing.Point(708, 12);
            this.webBrowser1.MinimumSize = new global::System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "WebBrowser1";
            this.webBrowser1.Size = new global::System.Drawing.Size(43, 38);
            this.webBrowser1.TabIndex = 24;
            this.webBrowser1.Visible = false;
            this.webBrowser1.Navigated += new WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
            this.pcSuccess.Image = ImageResources.SuccessIcon();
            this.pcSuccess.Location = new global::System.Drawing.Point(331, 12);
            this.pcSuccess.Name = "pcSuccess";
            this.pcSuccess.Size = new global::System.Drawing.Size(38, 38);
            this.pcSuccess.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pcSuccess.TabIndex = 25;
            this.pcSuccess.TabStop = false;
            this.pcSuccess.Visible = false;
            this.pcSuccess.VisibleChanged += new EventHandler(this.pcSuccess_VisibleChanged);
            this.panel2.Anchor = AnchorStyles.None;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.cmdHelp);
            this.panel2.Controls.Add(this.cmdRegist);
            this.panel2.Controls.Add(this.pcSuccess);
            this.panel2.Controls.Add(this.cmdOK);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.labVersion);
            this.panel2.Controls.Add(this.panel1);
            this.panel2.Controls.Add(this.labProductName);
            this.panel2.Controls.Add(this.labText2);
            this.panel2.Controls.Add(this.labText1);
            this.panel2.Controls.Add(this.pictureBox1);
            this.panel2.Location = new global::System.Drawing.Point(1, 1);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(385, 211);
            this.panel2.TabIndex = 26;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new global::System.Drawing.Size(386, 209);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.webBrowser1);
            this.FormBorderStyle = FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAbout";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "說明";
            this.Load += new EventHandler(this.frmAbout_Load);
            initialize = this.pictureBox1;
            initialize.EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            initialize = this.pcSuccess;
            initialize.EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
        }

        private void cmdOK_Click(object sender, EventArgs e)
        {
            // Only txtSN1 filters keys, so boxes 2–4 can hold dashes, dots or the letter O. This
            // normalization maps O or o to 0 and strips '-' and '.', so "A1O2" becomes "A102".
            string str = this.txtSN1.Text.Trim() + this.txtSN2.Text.Trim() + this.txtSN3.Text.Trim() + this.txtSN4.Text.Trim();
            str = str.Replace('O', '0').Replace('o', '0').Replace("-", string.Empty).Replace(".", string.Empty);
            // With all four boxes empty, no check runs and OK simply closes the form.
            if (str != string.Empty)
            {
                // Only applies when a stored code longer than one character exists; then
                // re-entering that same code, or any code containing '/', is refused and the boxes
                // are cleared.
                if ((AppConfig.g_Dec_Registercode.Length > 1) && ((str == AppConfig.g_Dec_Registercode) || (str.IndexOf("/") > -1)))
                {
                    MessageBox.Show(StringTable.Get(-152013614) + AppConfig._CaptionFixX + StringTable.Get(-152013595));
                    this.txtSN1.Text = string.Empty;
                    this.txtSN2.Text = string.Empty;
                    this.txtSN3.Text = string.Empty;
                    this.txtSN4.Text = string.Empty;
                    return;
                }
                // Accepts a '/' at index 2 or later, or exactly 16 characters whose characters
                // 14–15 equal ComputeCheckCode of characters 0–13. When a stored code longer than
                // one character exists, the '/' case was already refused above.
                if ((str.IndexOf("/") > 1) || ((str.Length == 16) && (str.Substring(14, 2) == AppConfig.ComputeCheckCode(str.Substring(0, 14)))))
                {
                    // More than 3 register attempts blocks saving; the form stays open after the
                    // message.
                    if (AppConfig.RegisterTryCount > 3)
                    {
                        MessageBox.Show(AppConfig._CaptionFixX + StringTable.Get(-152013808) + AppConfig._CaptionFixX + StringTable.Get(-152013595));
                        return;
                    }
                    AppConfig._TestVersion = 60;
                    AppConfig.SaveRegisterCode(str);
                    MessageBox.Show("註冊成功, 請重啟程式!");
                }
                else if (str.Trim().Length == 16)
                {
                    // A 16-character code that failed the check code is not refused here. Making
                    // pcSuccess visible raises pcSuccess_VisibleChanged, which calls
                    // ValidateAndRegister. That happens only if pcSuccess was hidden before.
                    this.pcSuccess.Visible = true;
                    return;
                }
                else
                {
                    this.pcSuccess.Visible = false;
                    MessageBox.Show("輸入碼錯誤, 請重新輸入, 謝謝");
                    return;
                }
            }

            // Reached after a successful save or with empty input.
            this.CloseForm();
        }

        /// <summary>
        /// Normalizes the boxes the same way as cmdOK_Click. A 16-character code must match its
        /// check code and must not contain the StringTable value. If its first four characters
        /// parse above 4999, it must also equal the machine code to be saved, with the trial count
        /// set to 428. A 16-character code parsing at 4999 or below closes the form without saving.
        /// Any other non-empty length is refused, and empty input closes.
        /// </summary>
        private void ValidateAndRegister()
        {
            string str = this.txtSN1.Text.Trim() + this.txtSN2.Text.Trim() + this.txtSN3.Text.Trim() + this.txtSN4.Text.Trim();
            str = str.Replace('O', '0').Replace('o', '0').Replace("-", string.Empty).Replace(".", string.Empty);
            if (str.Length == 16)
            {
                if ((str.Substring(14) != AppConfig.ComputeCheckCode(str.Substring(0, 14))) || (str.IndexOf(StringTable.Get(-152024101)) > -1))
                {
                    MessageBox.Show("輸入碼錯誤, 請重新輸入, 謝謝");
                    this.pcSuccess.Visible = false;
                    return;
                }
                if (AppConfig.ParseSerialNumber(str.Substring(0, 4)) > 4999)
                {
                    if (str == AppConfig.Global_MachineCode())
                    {
                        AppConfig.SaveRegisterCode(str);
                        AppConfig._TestVersion = 428;
                    }
                    else
                    {
                        MessageBox.Show(string.Concat(new object[] { StringTable.Get(-152024118), AppConfig._TestVersion, StringTable.Get(-152024276), AppConfig._CaptionFixX, StringTable.Get(-152024393), AppConfig._CaptionFixX, StringTable.Get(-152013595) }));
                        this.pcSuccess.Visible = false;
                        return;
                    }
                }
            }
            else if (str.Trim().Length > 0)
            {
                MessageBox.Show("輸入碼錯誤, 請重新輸入, 謝謝");
                this.pcSuccess.Visible = false;
                return;
            }

            this.CloseForm();
        }

        /// <summary>
        /// Needs the form to be hosted in another form, since ParentForm.Controls is used before
        /// Close. The Load handler sizes the form to AppConfig.ChildWidth and ChildHeight for that
        /// hosting.
        /// </summary>
        private void CloseForm()
        {
            this.ParentForm.Controls.Remove(this);
            this.Close();
        }

        private void frmAbout_Load(object sender, EventArgs e)
        {
            if (!AppConfig._TransparentForm)
            {
                this.StartPosition = FormStartPosition.Manual;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right;
                this.Left = 0;
                this.Top = 0;
                this.Height = AppConfig.ChildHeight;
                this.Width = AppConfig.ChildWidth;
                // Centers panel2 with integer division; with ChildWidth 800 and panel2 width 385,
                // Left = 400 - 192 = 208.
                this.panel2.Left = (this.Width / 2) - (this.panel2.Width / 2);
                this.panel2.Top = (this.Height / 2) - (this.panel2.Height / 2);
            }

            this.Text = AppConfig._CaptionFixX;
            this.label1.Text = "目前已試用 " + AppConfig._TestVersion + " 天,有效時間 60 天";
            this.label1.Visible = false;
            // Tiers by trial count: below 1 is not activated, and 1–13 is a trial. For 14–60 with
            // a stored code under 5 characters, it shows the expiry message; 14–60 with a code of
            // 5–9 characters shows the trial label. Anything else (61 or more, or a code of 10 or
            // more characters) hides the registration panel and enables OK.
            if (AppConfig._TestVersion < 1)
            {
                string text1 = "此機器未啟用 " + AppConfig._CaptionFixX + StringTable.Get(-152024825) + AppConfig._CaptionFixX + StringTable.Get(-152013595);
                MessageBox.Show(text1, AppConfig._CaptionFixX + StringTable.Get(-152024833), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.label5.Text = "試用版或未啟用";
                this.cmdRegist.Visible = false;
                this.label1.Text = "如欲註冊請確認公司電話後數字";
                this.label1.Visible = true;
                if (AppConfig.g_Dec_Registercode.Length == 16)
                {
                    // Splits a stored 16-character code into four groups, for example
                    // "ABCD1234EFGH5678" into "ABCD", "1234", "EFGH" and "5678".
                    this.txtSN1.Text = AppConfig.g_Dec_Registercode.Substring(0, 4);
                    this.txtSN2.Text = AppConfig.g_Dec_Registercode.Substring(4, 4);
                    this.txtSN3.Text = AppConfig.g_Dec_Registercode.Substring(8, 4);
                    this.txtSN4.Text = AppConfig.g_Dec_Registercode.Substring(12, 4);
                    this.label1.Text = "輸入該試用版機碼即可使用程式";
                }
                // Must follow the text assignments above, because each one raises
                // MachInfo_TextChanged, which enables cmdOK.
                this.cmdOK.Enabled = false;
            }
            else
            {
                string str2;
                if (AppConfig._TestVersion < 14)
                {
                    str2 = string.Concat(new object[] { "此機器已啟用 ", AppConfig._TestVersion, "天, ", AppConfig._CaptionFixX, StringTable.Get(-152024825), AppConfig._CaptionFixX, StringTable.Get(-152013595) });
                    MessageBox.Show(str2, AppConfig._CaptionFixX + StringTable.Get(-152024833), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.label5.Text = "試用版";
                    this.label1.Visible = true;
                    if (AppConfig.g_Dec_Registercode.Length == 16)
                    {
                        this.txtSN1.Text = AppConfig.g_Dec_Registercode.Substring(0, 4);
                        this.txtSN2.Text = AppConfig.g_Dec_Registercode.Substring(4, 4);
                        this.txtSN3.Text = AppConfig.g_Dec_Registercode.Substring(8, 4);
                        this.txtSN4.Text = AppConfig.g_Dec_Registercode.Substring(12, 4);
                    }
                    this.cmdOK.Enabled = false;
                }
                else if ((AppConfig._TestVersion < 61) && (AppConfig.g_Dec_Registercode.Length < 5))
                {
                    str2 = string.Concat(new object[] { "軟體", AppConfig._CaptionFixX, "試用期間已到!!!\n機器已使用 ", AppConfig._TestVersion, StringTable.Get(-152023212), AppConfig._CaptionFixX, StringTable.Get(-152023322), AppConfig._CaptionFixX, StringTable.Get(-152023550) });
                    MessageBox.Show(str2, AppConfig._CaptionFixX + StringTable.Get(-152024833), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.cmdOK.Enabled = false;
                    if (AppConfig.g_Dec_Registercode.Length < 10)
                    {
                        this.label1.Visible = true;
                    }
                }
                else if ((AppConfig._TestVersion < 61) && (AppConfig.g_Dec_Registercode.Length < 10))
                {
                    this.label5.Text = "試用版";
                    this.cmdOK.Enabled = false;
                    if (AppConfig.g_Dec_Registercode.Length < 10)
                    {
                        this.label1.Visible = true;
                    }
                }
                else
                {
                    this.cmdHelp.Visible = false;
                    this.cmdRegist.Visible = false;
                    this.panel1.Visible = false;
                    this.cmdOK.Enabled = true;
                    this.label1.Text = string.Empty;
                    this.label1.Visible = false;
                }
            }

            // Help starts blank and disabled. webBrowser1_Navigated re-enables it only if the
            // loaded page contains its marker text, and navigation happens only when the trial
            // count is under 60.
            this.cmdHelp.Text = string.Empty;
            this.cmdHelp.Enabled = false;
            if ((AppConfig._TestVersion <= 10) || (AppConfig.g_Dec_Registercode.Length <= 10))
            {
                if (AppConfig._TestVersion < 60)
                {
                    this.webBrowser1.Navigate(StringTable.Get(-152023638));
                }

                if (AppConfig._TransparentForm)
                {
                    // cmdOK lies inside panel2, so with the designer layout its Bottom is 181 + 27
                    // = 208 and the form height becomes 253.
                    this.Height = this.cmdOK.Bottom + 45;
                }
            }
        }

        /// <summary>
        /// Closes without reading the boxes, so no code is checked or saved here.
        /// </summary>
        private void cmdRegist_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        private void MachInfo_TextChanged(object sender, EventArgs e)
        {
            // Any edit in the four code boxes re-enables OK, overriding the disabled state set in
            // Load.
            this.cmdOK.Enabled = true;
        }

        private void txtSN1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uppercases first, then replaces anything other than A–Z, 0–9 or backspace with '\0';
            // for example 'a' becomes 'A' and '-' becomes '\0'.
            e.KeyChar = char.ToUpper(e.KeyChar);
            if ((((e.KeyChar < 'A') || (e.KeyChar > 'Z')) && ((e.KeyChar < '0') || (e.KeyChar > '9'))) && (e.KeyChar != '\b'))
            {
                e.KeyChar = '\0';
            }
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // The check runs on the page's full DocumentText after each navigation.
            if (this.webBrowser1.DocumentText.IndexOf("EDNC_REC") > -1)
            {
                this.cmdHelp.Text = "幫助";
                this.cmdHelp.Enabled = true;
            }
        }

        private void cmdHelp_Click(object sender, EventArgs e)
        {
            // Sends one of two StringTable strings to the hosting form through
            // AppConfig.SendParent, chosen by the transparent-form setting.
            if (AppConfig._TransparentForm)
            {
                AppConfig.SendParent(StringTable.Get(-152023556));
            }
            else
            {
                AppConfig.SendParent(StringTable.Get(-152023798));
            }
        }

        private void pcSuccess_VisibleChanged(object sender, EventArgs e)
        {
            // Fires on both showing and hiding, and only the change to visible runs validation.
            // The length test uses the raw trimmed boxes, not the normalized code, so a code
            // entered with dashes or dots does not reach ValidateAndRegister.
            if (this.pcSuccess.Visible && ((this.txtSN1.Text.Trim() + this.txtSN2.Text.Trim() + this.txtSN3.Text.Trim() + this.txtSN4.Text.Trim()).Length == 16))
            {
                this.ValidateAndRegister();
            }
        }

        private void txtSN_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Boxes 2–4 are only uppercased, not filtered; the normalization in cmdOK_Click and
            // ValidateAndRegister removes the dashes and dots typed here.
            e.KeyChar = char.ToUpper(e.KeyChar);
        }
    }
}
