/*
 * Builds a scaled profile button that shows the profile's formatted name, a platform image in the
 * bottom-left corner and a clickable star label near the right edge. The constructor sets up the
 * text through setBtnName and the star with the same logic that setFavorite repeats, so callers
 * can rename or re-star an existing button. Clicks on the star are not handled here. They are
 * forwarded through ChildClick with the owning button as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#nullable enable
namespace BELDELIX
{
    public class ProfileButton : BELDELIXButton
    {
        /// <summary>
        /// The star label's text and color are the only favorite state the button keeps.
        /// </summary>
        private Label lbFavorite;
        /// <summary>
        /// Set by setBtnName together with Text and Tag.
        /// </summary>
        public int ProfileVersion;
        public event EventHandler? ChildClick;

        public ProfileButton(ProfileSettings pSetting, bool bFavorite)
        {
            BackColor = Color.Transparent;
            Font = new Font("MS UI Gothic", 16F);
            // The base size is 250×80 at scale 1. With Program.Scaling 1.5 this gives 375×120.
            Height = (int)(80.0f * Program.Scaling);
            Width = (int)(250.0f * Program.Scaling);
            setBtnName(pSetting.ProfileName!, pSetting.ProfileVersion);
            TextAlign = ContentAlignment.TopCenter;

            // Only platform value 2 gets the PC image, and every other value falls back to the
            // Switch image.
            if (2 == pSetting.Platform)
                Image = BELDELIX.Properties.Resources.PC;
            else
                Image = BELDELIX.Properties.Resources.Switch;

            ImageAlign = ContentAlignment.BottomLeft;

            // お気に入り
            lbFavorite = new BELDELIXLabel();
            lbFavorite.BackColor = Color.Transparent;
            lbFavorite.Font = new Font("MS UI Gothic", 34F);
            // Placed at (205,25) with size 55×50 before scaling, so the star sits at the right
            // side of the button.
            lbFavorite.Left = (int)(205.0f * Program.Scaling);
            lbFavorite.Top = (int)(25.0f * Program.Scaling);
            lbFavorite.Height = (int)(50.0f * Program.Scaling);
            lbFavorite.Width = (int)(55.0f * Program.Scaling);
            if (bFavorite)
            {
                lbFavorite.Text = "★";
                lbFavorite.ForeColor = clsBELDELIX.FAVORITE_STAR_COLOR;
            }
            else
            {
                lbFavorite.Text = "☆";
                lbFavorite.ForeColor = clsBELDELIX.NOT_FAVORITE_STAR_COLOR;
            }

            lbFavorite.TextAlign = ContentAlignment.BottomRight;
            lbFavorite.Click += lbFavorite_Click;

            Controls.Add(lbFavorite);
        }

        /// <summary>
        /// Mirrors the constructor's star branch, so a button's favorite mark can change without
        /// rebuilding it.
        /// </summary>
        public void setFavorite(bool bFavorite)
        {
            if(bFavorite)
            {
                lbFavorite.Text = "★";
                lbFavorite.ForeColor = clsBELDELIX.FAVORITE_STAR_COLOR;
            }
            else
            {
                lbFavorite.Text = "☆";
                lbFavorite.ForeColor = clsBELDELIX.NOT_FAVORITE_STAR_COLOR;
            }
        }

        public void setBtnName(string name, int profileVer)
        {
            // The resource template is filled with the name first, and the result is formatted
            // again with 1. Braces in the name are doubled so that they stay as they are.
            Text = string.Format(string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, name.Replace("{", "{{").Replace("}", "}}")), 1);
            // Tag keeps the raw, unformatted name, so code reading it does not see the template
            // text.
            Tag = name;
            ProfileVersion = profileVer;
        }

        private void lbFavorite_Click(object? sender, EventArgs e)
        {
            if (sender != null)
            {
                // Reports the star's parent button rather than the label, so one shared handler
                // can tell which profile's star was clicked.
                BELDELIXLabel lb = (BELDELIXLabel)sender;
                if (ChildClick != null)
                    ChildClick((ProfileButton)lb.Parent, e);

            }
        }
    }
}
