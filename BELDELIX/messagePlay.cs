/*
 * Yes/No/Favourite prompt shown inside a MessageForm. On load it runs the base helper so mouse
 * forwarding works, and it shows the current profile name in the label. It also focuses Yes and
 * titles the favourite button according to the profile's FavoriteFlg. Each button stores its
 * choice in the static MessageForm.Result, 0 for No, 1 for Yes and 2 for Favourite, and then
 * closes the form.
 */
using System;
using System.Windows.Forms;

namespace BELDELIX
{
    public partial class messagePlay : MessageFormUC
    {
        private MessageForm messageForm;

        public messagePlay()
        {
            InitializeComponent();
        }


        private void messagePlay_Load(object sender, System.EventArgs e)
        {

            messageFormUD_Load(sender, e);
            // This class keeps its own form field, separate from the base's private one; after
            // load, both hold the parent form.
            messageForm = (MessageForm)ParentForm;
            btnYes.Focus();
            string strP = string.Format(BELDELIX.Properties.Resources.ProfileNameBlaket, clsBELDELIX.ProfileType.ProfileName);
            lbl1.Text = string.Format(BELDELIX.Properties.Resources.MessageBox_SelectPlay, strP);
            if ( clsBELDELIX.ProfileType.FavoriteFlg == true )
            {
                btnFavorite.Text = BELDELIX.Properties.Resources.MessageBox_SelectFavoriteNot;
            }
            else
            {
                btnFavorite.Text = BELDELIX.Properties.Resources.MessageBox_SelectFavorite;
            }
        }

        private void btnNo_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 0;
            messageForm.Close();
        }

        private void btnYes_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 1;
            messageForm.Close();
        }

        private void btnFavorite_Click(object sender, System.EventArgs e)
        {
            MessageForm.Result = 2;
            messageForm.Close();
        }
    }
}
