/*
 * Offers a choice of panel template (6, 10 or 14 panels, or none) for a profile. The choice is
 * recorded in the static `clsBELDELIX.ProfileType`, and then the hosting `ProfileForm` is closed.
 * A `Platform` value of 2 selects the PC template folder, and any other value selects the Switch
 * folder. Back either loads `profileSelectPlatform` into the same form in Play mode or simply
 * closes the form.
 */
using System;
using System.Windows.Forms;
using System.Reflection;               // load assembly
using System.IO;                     // File

namespace BELDELIX
{
    public partial class profileSelectPanel : FCEAUC
    {
        /// <summary>
        /// Set in Load from `ParentForm`. This control must be hosted in a `ProfileForm`, or the
        /// cast throws.
        /// </summary>
        private ProfileForm profileFm;

        public profileSelectPanel()
        {
            InitializeComponent();
        }

        private void profileSelectPanel_Load(object sender, EventArgs e)
        {
            profileFm = (ProfileForm)this.ParentForm;

            btn6.Focus();
            // Starting at -1 means that closing the form without a choice reads as "no template",
            // the same value Back sets.
            clsBELDELIX.ProfileType.SelectTemplate = -1;
            lblProfieName.Text = clsBELDELIX.ProfileType.ProfileName;
            if (1 == clsBELDELIX.ProfileType.Platform)
            {
                // The icon treats only `Platform` 1 as Switch, while the template folder treats
                // only 2 as PC.
                pnlPlatform.BackgroundImage = BELDELIX.Properties.Resources.icon_tag_Nintendo_Switch_normal;
            }
            else
            {
                pnlPlatform.BackgroundImage = BELDELIX.Properties.Resources.icon_tag_pc_normal;
            }

            // The extended style is ORed with its current value, so only `WS_EX_NOACTIVATE` is
            // added and the other bits are kept.
            if (Program.settingApp.AppNoActive)
            {
                // プロファイル選択画面のアクティブ化防止
                WinAPI.SetWindowLong(profileFm.Handle, WinAPI.GWL.EXSTYLE, WinAPI.GetWindowLong(profileFm.Handle, WinAPI.GWL.EXSTYLE) | WinAPI.WS_EX.WS_EX_NOACTIVATE);
            }
        }

        private void btn6_Click(object sender, EventArgs e)
        {
            // The template number matches the `PanelSet_N` folder suffix under `Template\PC` or
            // `Template\Switch`.
            clsBELDELIX.ProfileType.SelectTemplate = 6;
            if (2 == clsBELDELIX.ProfileType.Platform)
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\PC\\PanelSet_6";
            }
            else
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\Switch\\PanelSet_6";
            }
            // `NewFlg` is set only in Play mode. In other modes it keeps its existing value.
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                clsBELDELIX.ProfileType.NewFlg = true;
            }
            // The choice goes back to the caller through clsBELDELIX.ProfileType, not through a return
            // value.
            profileFm.Close();
        }

        private void btn10_Click(object sender, EventArgs e)
        {
            clsBELDELIX.ProfileType.SelectTemplate = 10;
            if (2 == clsBELDELIX.ProfileType.Platform)
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\PC\\PanelSet_10";
            }
            else
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\Switch\\PanelSet_10";
            }
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                clsBELDELIX.ProfileType.NewFlg = true;
            }
            profileFm.Close();
        }

        private void btn14_Click(object sender, EventArgs e)
        {
            clsBELDELIX.ProfileType.SelectTemplate = 14;
            if (2 == clsBELDELIX.ProfileType.Platform)
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\PC\\PanelSet_14";
            }
            else
            {
                clsBELDELIX.ProfileType.TmplateDir = Application.StartupPath + "\\Template\\Switch\\PanelSet_14";
            }
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                clsBELDELIX.ProfileType.NewFlg = true;
            }
            profileFm.Close();
        }

        private void btnBegin_Click(object sender, EventArgs e)
        {
            // 0 together with a null `TmplateDir` records a start with no template.
            clsBELDELIX.ProfileType.SelectTemplate = 0;
            clsBELDELIX.ProfileType.TmplateDir = null;
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                clsBELDELIX.ProfileType.NewFlg = true;
            }
            profileFm.Close();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            clsBELDELIX.ProfileType.SelectTemplate = -1;
            if (EditType.Play == clsBELDELIX.ProfileType.EditFlg)
            {
                // In Play mode the form stays open and steps back to the platform choice, with
                // `SelectTemplate` already reset to -1.
                System.Windows.Forms.UserControl panel = Activator.CreateInstance(typeof(profileSelectPlatform)) as System.Windows.Forms.UserControl;
                profileFm.LoadForm(panel);
            }
            else
            {
                profileFm.Close();
            }
        }
    }
}
