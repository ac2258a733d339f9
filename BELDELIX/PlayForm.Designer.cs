namespace BELDELIX
{
    partial class PlayForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayForm));
            this.pnlPauseMenu = new System.Windows.Forms.Panel();
            this.btnPlay = new BELDELIX.BELDELIXButton();
            this.btnEdit = new BELDELIX.BELDELIXButton();
            this.btnSwitchProfile = new BELDELIX.BELDELIXButton();
            this.btnEnd = new BELDELIX.BELDELIXButton();
            this.lblJoystick = new System.Windows.Forms.Label();
            this.tmTobii = new System.Windows.Forms.Timer(this.components);
            this.pnlPauseMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPauseMenu
            // 
            resources.ApplyResources(this.pnlPauseMenu, "pnlPauseMenu");
            this.pnlPauseMenu.Controls.Add(this.btnPlay);
            this.pnlPauseMenu.Controls.Add(this.btnEdit);
            this.pnlPauseMenu.Controls.Add(this.btnSwitchProfile);
            this.pnlPauseMenu.Controls.Add(this.btnEnd);
            this.pnlPauseMenu.Name = "pnlPauseMenu";
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.BackgroundImage = global::BELDELIX.Properties.Resources.icon_pause_menu_play_normal;
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Tag = "play";
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            this.btnPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnPlay.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnPlay.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = global::BELDELIX.Properties.Resources.icon_pause_menu_edit_normal;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Tag = "edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnEdit.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnEdit.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnSwitchProfile
            // 
            this.btnSwitchProfile.BackColor = System.Drawing.Color.Transparent;
            this.btnSwitchProfile.BackgroundImage = global::BELDELIX.Properties.Resources.icon_pause_menu_switch_profile_normal;
            resources.ApplyResources(this.btnSwitchProfile, "btnSwitchProfile");
            this.btnSwitchProfile.Name = "btnSwitchProfile";
            this.btnSwitchProfile.Tag = "switch_profile";
            this.btnSwitchProfile.UseVisualStyleBackColor = false;
            this.btnSwitchProfile.Click += new System.EventHandler(this.btnSwitchProfile_Click);
            this.btnSwitchProfile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnSwitchProfile.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnSwitchProfile.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnSwitchProfile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnEnd
            // 
            this.btnEnd.BackColor = System.Drawing.Color.Transparent;
            this.btnEnd.BackgroundImage = global::BELDELIX.Properties.Resources.icon_pause_menu_end_normal;
            resources.ApplyResources(this.btnEnd, "btnEnd");
            this.btnEnd.Name = "btnEnd";
            this.btnEnd.Tag = "end";
            this.btnEnd.UseVisualStyleBackColor = false;
            this.btnEnd.Click += new System.EventHandler(this.btnEnd_Click);
            this.btnEnd.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnEnd.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnEnd.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnEnd.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // lblJoystick
            // 
            resources.ApplyResources(this.lblJoystick, "lblJoystick");
            this.lblJoystick.Name = "lblJoystick";
            // 
            // tmTobii
            // 
            this.tmTobii.Interval = 16;
            this.tmTobii.Tick += new System.EventHandler(this.tmTobii_Tick);
            // 
            // PlayForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlPauseMenu);
            this.Controls.Add(this.lblJoystick);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PlayForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PlayForm_FormClosed);
            this.Load += new System.EventHandler(this.PlayForm_Load);
            this.pnlPauseMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel pnlPauseMenu;
        private BELDELIXButton btnPlay;
        private BELDELIXButton btnEdit;
        private BELDELIXButton btnSwitchProfile;
        private BELDELIXButton btnEnd;
        private System.Windows.Forms.Label lblJoystick;
        private System.Windows.Forms.Timer tmTobii;
    }
}
