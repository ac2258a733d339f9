/*
 * A user-control base that forwards its mouse down, move and up events to the hosting ProfileForm,
 * so the form handles them as if they were its own. The form reference is taken from ParentForm in
 * the load handler. That handler has to run before any mouse event arrives.
 */
using System;
using System.Diagnostics.Eventing.Reader;
using System.Runtime.CompilerServices;

#nullable disable
namespace BELDELIX
{
    public class ProfileFormUC : FCEAUC
    {
        private ProfileForm profileForm;

        public ProfileFormUC()
        {
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ProfileFormUC_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.ProfileFormUC_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ProfileFormUC_MouseUp);
        }

        private void ProfileFormUC_Load(object sender, EventArgs e)
        {
            // The cast requires the control to be placed on a ProfileForm.
            profileForm = (ProfileForm)this.ParentForm;
        }

        protected void ProfileFormUD_Load(object sender, System.EventArgs e) => ProfileFormUC_Load(sender, e);

        private void ProfileFormUC_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) => profileForm.frmMouseUp(sender, e);

        private void ProfileFormUC_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e) => profileForm.mouseMove(sender, e);

        private void ProfileFormUC_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) => profileForm.frmMouseeDown(sender, e);
    }
}
