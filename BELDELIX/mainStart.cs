/*
 * A main menu user control that sits inside a MainForm. Each menu button first sets the static
 * ProfileType flags and then either swaps the parent form's content for a profile selection
 * control or opens modal dialogs. The parent form is captured on Load, so every click handler
 * depends on Load having run first. Six buttons share four mouse handlers, which swap each
 * button's background bitmap between its normal, hover and pressed images. A one-time label paint
 * measures a sample string in the control's font and stores a scaling factor on Program.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Diagnostics;
using static BELDELIX.clsBELDELIX;

namespace BELDELIX
{
    public partial class mainStart : FCEAUC
    {
        /// <summary>
        /// Assigned only in mainStart_Load; until then it is null, and any click handler that calls
        /// through it would throw.
        /// </summary>
        private MainForm mainFm;

        /// <summary>
        /// Passes the caret position of textBox1 straight through in both directions, for callers
        /// outside this control.
        /// </summary>
        public int textBox1_SelectionStart
        {
            get { return this.textBox1.SelectionStart; }
            set { this.textBox1.SelectionStart = value; }
        }

        public mainStart()
        {
            InitializeComponent();
        }
        private void mainStart_Load(object sender, EventArgs e)
        {
            // ParentForm is null while the control is not on a form, and the cast throws if the
            // hosting form is not a MainForm.
            mainFm = (MainForm)this.ParentForm;
        }

        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The flags are set before the selection control is created and loaded, so it starts
            // with them already in place.
            ProfileType.EditFlg = EditType.Play;
            ProfileType.RenameFlg = false;
            // CreateInstance on a type acts like new; the as-cast gives null if the type is not a
            // UserControl.
            UserControl usrCont = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
            mainFm.LoadForm(usrCont);
        }

        private void btnProfile_Click(object sender, EventArgs e)
        {
            // Resets all four ProfileType values, including an empty profile name, before either
            // dialog opens.
            ProfileType.NewFlg = false;
            ProfileType.RenameFlg = false;
            ProfileType.EditFlg = EditType.Play;
            ProfileType.ProfileName = "";

            ProfileForm pfForm = new ProfileForm();
            MessageForm msgfForm = new MessageForm();

            UserControl usrCont = Activator.CreateInstance(typeof(messageProfileCopy)) as UserControl;
            msgfForm.LoadForm(usrCont);

            // Blocks until the dialog closes; the outcome is then read from the static
            // MessageForm.Result.
            msgfForm.ShowDialog();

            // A result of 0 cancels. A result of 2 switches to Copy mode and shows the selection
            // control. Any other value goes on to the name input dialog.
            if (MessageForm.Result == 0)
            { return; } 
            else if (2 == MessageForm.Result)
            {
                ProfileType.EditFlg = EditType.Copy;

                UserControl usrCont2 = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
                mainFm.LoadForm(usrCont2);
                return;
            }

            usrCont = Activator.CreateInstance(typeof(profileInputName)) as UserControl;
            pfForm.LoadForm(usrCont);
            // NewFlg was cleared above, so after this modal dialog it is true only if something
            // set it while the dialog was open.
            pfForm.ShowDialog();

            if (ProfileType.NewFlg)
            {
                // The main form stays hidden for the whole modal editor session and reappears
                // afterwards. NewFlg is then cleared so the next click starts from false.
                mainFm.Hide();

                EditMenuForm emForm = new EditMenuForm();
                emForm.ShowDialog();

                mainFm.Show();

                ProfileType.NewFlg = false;
            }

        }

        private void btnEdit_Click(object sender, EventArgs e)
        {
            ProfileType.NewFlg = false;
            ProfileType.RenameFlg = false;
            ProfileType.EditFlg = EditType.RenameDelete;

            UserControl usrCont = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
            mainFm.LoadForm(usrCont);

        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            ProfileType.NewFlg = false;
            ProfileType.RenameFlg = false;
            ProfileType.EditFlg = EditType.Export;

            UserControl usrCont = Activator.CreateInstance(typeof(mainSelectProfile)) as UserControl;
            mainFm.LoadForm(usrCont);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            string url;
            // Chooses one of two manual addresses; Process.Start on an address string opens it
            // with the system's associated handler.
            if (Program.bEnglish)
            {
                url = "https://www.vendor.example/product/hand/beldelix/files/manual_beldelix_en.pdf";
            }
            else
            {
                url = "https://www.vendor.example/product/hand/beldelix/files/manual_beldelix.pdf";
            }
            // Only a Win32Exception triggers the retry, which passes the address as an argument to
            // xdg-open; any other exception propagates to the caller.
            try
            {
                System.Diagnostics.Process.Start(url);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Mono 6.8 finds xdg-open for an address but does not run it
                System.Diagnostics.Process.Start("xdg-open", url);
            }
        }

        private void btnSetting_Click(object sender, EventArgs e)
        {
            // The main form is hidden while the settings dialog is modal. After it closes, the
            // application settings are reloaded from XML into Program.settingApp before the main
            // form is shown again, so changes made in the dialog apply at once.
            mainFm.Hide();

            SettingAppForm sfForm = new SettingAppForm();
            sfForm.ShowDialog();

            // 全体設定ファイルを読み直す
            clsSettings.LoadFromXmlFile(ref Program.settingApp, "", System.Windows.Forms.Application.ProductName);
            
            mainFm.Show();
        }

        /** マウスボタンが押下された */
        private void btnMouseDown(object sender, MouseEventArgs e)
        {
            // The sender is matched by Name against each menu button. If none matches, bmp stays
            // null and the current image is left alone.
            Bitmap bmp = null;
            BELDELIXButton c = (BELDELIXButton)sender;
            if (c.Name.Equals(this.btnPlay.Name))
            {
                bmp = Properties.Resources.icon_main_menu_play_click;
            }
            else if (c.Name.Equals(this.btnProfile.Name))
            {
                bmp = Properties.Resources.icon_main_menu_new_click;
            }
            else if (c.Name.Equals(this.btnEdit.Name))
            {
                bmp = Properties.Resources.icon_main_menu_edit_click;
            }
            else if (c.Name.Equals(this.btnExport.Name))
            {
                bmp = Properties.Resources.icon_main_menu_import_export_click;
            }
            else if (c.Name.Equals(this.btnHelp.Name))
            {
                bmp = Properties.Resources.icon_main_menu_question_click;
            }
            else if (c.Name.Equals(this.btnSetting.Name))
            {
                bmp = Properties.Resources.icon_main_menu_settings_click;
            }
            if (bmp != null)
            {
                c.BackgroundImage = bmp;
            }
        }

        /** マウスボタンが解放された */
        private void btnMouseUp(object sender, MouseEventArgs e)
        {
            // Cursor.Position is in screen coordinates, so converting it to the button's client
            // coordinates lets ClientRectangle.Contains tell whether the release happened over the
            // button. For example, on a 100x40 button a release at client point (120, 10) lies
            // outside, so the normal image is restored instead of the hover image.
            Point cursorPoint = ((Control)sender).PointToClient(Cursor.Position);
            Bitmap bmp = null;
            BELDELIXButton c = (BELDELIXButton)sender;
            if (c.Name.Equals(this.btnPlay.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_play_mouseover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_play_normal;
                }
            }
            else if (c.Name.Equals(this.btnProfile.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_new_mouseover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_new_normal;
                }
            }
            else if (c.Name.Equals(this.btnEdit.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_edit_mouseover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_edit_normal;
                }
            }
            else if (c.Name.Equals(this.btnExport.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_import_export_mouseover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_import_export_normal;
                }
            }
            else if (c.Name.Equals(this.btnHelp.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_question_mosueover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_question_normal;
                }
            }
            else if (c.Name.Equals(this.btnSetting.Name))
            {
                if (c.ClientRectangle.Contains(cursorPoint))
                {
                    bmp = Properties.Resources.icon_main_menu_settings_mouseover;
                }
                else
                {
                    bmp = Properties.Resources.icon_main_menu_settings_normal;
                }
            }
            if (bmp != null)
            {
                c.BackgroundImage = bmp;
            }
        }

        /** マウスポインタがボタンに入った */
        private void btnMouseEnter(object sender, System.EventArgs e)
        {
            // Uses the same name dispatch as the press handler: entering shows the hover image,
            // and the leave handler below restores the normal one.
            Bitmap bmp = null;
            BELDELIXButton c = (BELDELIXButton)sender;
            if (c.Name.Equals(this.btnPlay.Name))
            {
                bmp = Properties.Resources.icon_main_menu_play_mouseover;
            }
            else if (c.Name.Equals(this.btnProfile.Name))
            {
                bmp = Properties.Resources.icon_main_menu_new_mouseover;
            }
            else if (c.Name.Equals(this.btnEdit.Name))
            {
                bmp = Properties.Resources.icon_main_menu_edit_mouseover;
            }
            else if (c.Name.Equals(this.btnExport.Name))
            {
                bmp = Properties.Resources.icon_main_menu_import_export_mouseover;
            }
            else if (c.Name.Equals(this.btnHelp.Name))
            {
                bmp = Properties.Resources.icon_main_menu_question_mosueover;
            }
            else if (c.Name.Equals(this.btnSetting.Name))
            {
                bmp = Properties.Resources.icon_main_menu_settings_mouseover;
            }
            if (bmp != null)
            {
                c.BackgroundImage = bmp;
            }
        }

        /** マウスポインタがボタンを離れた。 */
        private void btnMouseLeave(object sender, System.EventArgs e)
        {
            Bitmap bmp = null;
            BELDELIXButton c = (BELDELIXButton)sender;
            if (c.Name.Equals(this.btnPlay.Name))
            {
                bmp = Properties.Resources.icon_main_menu_play_normal;
            }
            else if (c.Name.Equals(this.btnProfile.Name))
            {
                bmp = Properties.Resources.icon_main_menu_new_normal;
            }
            else if (c.Name.Equals(this.btnEdit.Name))
            {
                bmp = Properties.Resources.icon_main_menu_edit_normal;
            }
            else if (c.Name.Equals(this.btnExport.Name))
            {
                bmp = Properties.Resources.icon_main_menu_import_export_normal;
            }
            else if (c.Name.Equals(this.btnHelp.Name))
            {
                bmp = Properties.Resources.icon_main_menu_question_normal;
            }
            else if (c.Name.Equals(this.btnSetting.Name))
            {
                bmp = Properties.Resources.icon_main_menu_settings_normal;
            }
            if (bmp != null)
            {
                c.BackgroundImage = bmp;
            }
        }

        private void beldelixLabel1_Paint(object sender, PaintEventArgs e)
        {
            // The body hides the label at its end, so later paints skip the measurement unless the
            // label is made visible again.
            if (beldelixLabel1.Visible)
            {
                String buf = "AB";
                // Draws "AB" in the control's font, then switches the page unit to pixels so that
                // MeasureString reports its size in pixels.
                e.Graphics.DrawString(buf, this.Font, new SolidBrush(Color.Black), new PointF(10, 10));
                e.Graphics.PageUnit = GraphicsUnit.Pixel;

                Program.ScalingSize = e.Graphics.MeasureString(buf, this.Font);
                // The measured height divided by 13.5 is rounded to two decimals, with midpoints
                // rounded away from zero. For example, a height of 20.25 gives 1.5, and a height
                // of 18 gives 1.333… which becomes 1.33.
                Program.Scaling = Math.Round(Program.ScalingSize.Height / 13.5, 2, MidpointRounding.AwayFromZero);
                beldelixLabel1.Text = "";
                beldelixLabel1.Visible = false;
                // textBox1 is the only text box that InitializeComponent leaves as a tab stop;
                // this line removes it once the measurement is done.
                this.textBox1.TabStop = false;
            }
        }


    }
}
