namespace BELDELIX
{
    partial class SettingProfileForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingProfileForm));
            this.chkKeyStopHome = new System.Windows.Forms.CheckBox();
            this.lblBlinkingTime = new BELDELIX.BELDELIXLabel();
            this.txtBlinkingTime = new BELDELIX.BELDELIXTextBox();
            this.chkBlinkingSound = new System.Windows.Forms.CheckBox();
            this.lblBlinkingSoundVolume = new BELDELIX.BELDELIXLabel();
            this.cmbBlinkingSoundVolume = new BELDELIX.BELDELIXComboBox();
            this.btnOK = new BELDELIX.BELDELIXButton();
            this.btnCancel = new BELDELIX.BELDELIXButton();
            this.SuspendLayout();
            // 
            // chkKeyStopHome
            // 
            resources.ApplyResources(this.chkKeyStopHome, "chkKeyStopHome");
            this.chkKeyStopHome.AutoSize = true;
            this.chkKeyStopHome.Name = "chkKeyStopHome";
            // 
            // lblBlinkingTime
            // 
            resources.ApplyResources(this.lblBlinkingTime, "lblBlinkingTime");
            this.lblBlinkingTime.AutoSize = true;
            this.lblBlinkingTime.Name = "lblBlinkingTime";
            // 
            // txtBlinkingTime
            // 
            resources.ApplyResources(this.txtBlinkingTime, "txtBlinkingTime");
            this.txtBlinkingTime.Name = "txtBlinkingTime";
            // 
            // chkBlinkingSound
            // 
            resources.ApplyResources(this.chkBlinkingSound, "chkBlinkingSound");
            this.chkBlinkingSound.AutoSize = true;
            this.chkBlinkingSound.Name = "chkBlinkingSound";
            // 
            // lblBlinkingSoundVolume
            // 
            resources.ApplyResources(this.lblBlinkingSoundVolume, "lblBlinkingSoundVolume");
            this.lblBlinkingSoundVolume.AutoSize = true;
            this.lblBlinkingSoundVolume.Name = "lblBlinkingSoundVolume";
            // 
            // cmbBlinkingSoundVolume
            // 
            resources.ApplyResources(this.cmbBlinkingSoundVolume, "cmbBlinkingSoundVolume");
            this.cmbBlinkingSoundVolume.Items.AddRange(new object[] {
            resources.GetString("cmbBlinkingSoundVolume.Items"),
            resources.GetString("cmbBlinkingSoundVolume.Items1"),
            resources.GetString("cmbBlinkingSoundVolume.Items2")});
            this.cmbBlinkingSoundVolume.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlinkingSoundVolume.Name = "cmbBlinkingSoundVolume";
            this.cmbBlinkingSoundVolume.SelectionChangeCommitted += new System.EventHandler(this.cmbBlinkingSoundVolume_SelectionChangeCommitted);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            // 
            // SettingProfileForm
            // 
            resources.ApplyResources(this, "$this");
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cmbBlinkingSoundVolume);
            this.Controls.Add(this.lblBlinkingSoundVolume);
            this.Controls.Add(this.chkBlinkingSound);
            this.Controls.Add(this.txtBlinkingTime);
            this.Controls.Add(this.lblBlinkingTime);
            this.Controls.Add(this.chkKeyStopHome);
            this.Name = "SettingProfileForm";
            this.Load += new System.EventHandler(this.SettingProfileForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkKeyStopHome;
        private BELDELIXLabel lblBlinkingTime;
        private BELDELIXTextBox txtBlinkingTime;
        private System.Windows.Forms.CheckBox chkBlinkingSound;
        private BELDELIXLabel lblBlinkingSoundVolume;
        private BELDELIXComboBox cmbBlinkingSoundVolume;
        private BELDELIXButton btnOK;
        private BELDELIXButton btnCancel;
    }
}
