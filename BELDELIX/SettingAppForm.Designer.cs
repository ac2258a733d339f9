namespace BELDELIX
{
    partial class SettingAppForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingAppForm));
            this.chkAppNoActive = new System.Windows.Forms.CheckBox();
            this.lblInput = new BELDELIX.BELDELIXLabel();
            this.chkTobii = new System.Windows.Forms.CheckBox();
            this.chkTobiiActive = new System.Windows.Forms.CheckBox();
            this.chkMouse = new System.Windows.Forms.CheckBox();
            this.chkKeybord = new System.Windows.Forms.CheckBox();
            this.lblPlay = new BELDELIX.BELDELIXLabel();
            this.chkNotMiniPlayForm = new System.Windows.Forms.CheckBox();
            this.chkNotUSB = new System.Windows.Forms.CheckBox();
            this.chkNotDevice = new System.Windows.Forms.CheckBox();
            this.chkProSave = new System.Windows.Forms.CheckBox();
            this.lblEdit = new BELDELIX.BELDELIXLabel();
            this.chkOpacity = new System.Windows.Forms.CheckBox();
            this.lblTracking = new BELDELIX.BELDELIXLabel();
            this.lblTrackingType = new BELDELIX.BELDELIXLabel();
            this.cmbTrackingType = new BELDELIX.BELDELIXComboBox();
            this.lblTrackingColor = new BELDELIX.BELDELIXLabel();
            this.pnlTrackingColor = new BELDELIX.BELDELIXPanel();
            this.btnTrackingColor = new BELDELIX.BELDELIXButton();
            this.btnOK = new BELDELIX.BELDELIXButton();
            this.btnCancel = new BELDELIX.BELDELIXButton();
            this.cdTrackingColor = new BELDELIX.BELDELIXColorDialog();
            this.SuspendLayout();
            // 
            // chkAppNoActive
            // 
            resources.ApplyResources(this.chkAppNoActive, "chkAppNoActive");
            this.chkAppNoActive.Name = "chkAppNoActive";
            this.chkAppNoActive.UseVisualStyleBackColor = true;
            // 
            // lblInput
            // 
            resources.ApplyResources(this.lblInput, "lblInput");
            this.lblInput.Name = "lblInput";
            // 
            // chkTobii
            // 
            resources.ApplyResources(this.chkTobii, "chkTobii");
            this.chkTobii.Name = "chkTobii";
            this.chkTobii.UseVisualStyleBackColor = true;
            this.chkTobii.CheckedChanged += new System.EventHandler(this.chkTobii_CheckedChanged);
            // 
            // chkTobiiActive
            // 
            resources.ApplyResources(this.chkTobiiActive, "chkTobiiActive");
            this.chkTobiiActive.Name = "chkTobiiActive";
            this.chkTobiiActive.UseVisualStyleBackColor = true;
            // 
            // chkMouse
            // 
            resources.ApplyResources(this.chkMouse, "chkMouse");
            this.chkMouse.Name = "chkMouse";
            this.chkMouse.UseVisualStyleBackColor = true;
            // 
            // chkKeybord
            // 
            resources.ApplyResources(this.chkKeybord, "chkKeybord");
            this.chkKeybord.Name = "chkKeybord";
            this.chkKeybord.UseVisualStyleBackColor = true;
            // 
            // lblPlay
            // 
            resources.ApplyResources(this.lblPlay, "lblPlay");
            this.lblPlay.Name = "lblPlay";
            // 
            // chkNotMiniPlayForm
            // 
            resources.ApplyResources(this.chkNotMiniPlayForm, "chkNotMiniPlayForm");
            this.chkNotMiniPlayForm.Name = "chkNotMiniPlayForm";
            this.chkNotMiniPlayForm.UseVisualStyleBackColor = true;
            // 
            // chkNotUSB
            // 
            resources.ApplyResources(this.chkNotUSB, "chkNotUSB");
            this.chkNotUSB.Name = "chkNotUSB";
            this.chkNotUSB.UseVisualStyleBackColor = true;
            // 
            // chkNotDevice
            // 
            resources.ApplyResources(this.chkNotDevice, "chkNotDevice");
            this.chkNotDevice.Name = "chkNotDevice";
            this.chkNotDevice.UseVisualStyleBackColor = true;
            // 
            // chkProSave
            // 
            resources.ApplyResources(this.chkProSave, "chkProSave");
            this.chkProSave.Name = "chkProSave";
            this.chkProSave.UseVisualStyleBackColor = true;
            // 
            // lblEdit
            // 
            resources.ApplyResources(this.lblEdit, "lblEdit");
            this.lblEdit.Name = "lblEdit";
            // 
            // chkOpacity
            // 
            resources.ApplyResources(this.chkOpacity, "chkOpacity");
            this.chkOpacity.Name = "chkOpacity";
            this.chkOpacity.UseVisualStyleBackColor = true;
            // 
            // lblTracking
            // 
            resources.ApplyResources(this.lblTracking, "lblTracking");
            this.lblTracking.Name = "lblTracking";
            // 
            // lblTrackingType
            // 
            resources.ApplyResources(this.lblTrackingType, "lblTrackingType");
            this.lblTrackingType.Name = "lblTrackingType";
            // 
            // cmbTrackingType
            // 
            resources.ApplyResources(this.cmbTrackingType, "cmbTrackingType");
            this.cmbTrackingType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTrackingType.FormattingEnabled = true;
            this.cmbTrackingType.Items.AddRange(new object[] {
            resources.GetString("cmbTrackingType.Items"),
            resources.GetString("cmbTrackingType.Items1"),
            resources.GetString("cmbTrackingType.Items2"),
            resources.GetString("cmbTrackingType.Items3")});
            this.cmbTrackingType.Name = "cmbTrackingType";
            // 
            // lblTrackingColor
            // 
            resources.ApplyResources(this.lblTrackingColor, "lblTrackingColor");
            this.lblTrackingColor.Name = "lblTrackingColor";
            // 
            // pnlTrackingColor
            // 
            resources.ApplyResources(this.pnlTrackingColor, "pnlTrackingColor");
            this.pnlTrackingColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTrackingColor.Name = "pnlTrackingColor";
            // 
            // btnTrackingColor
            // 
            resources.ApplyResources(this.btnTrackingColor, "btnTrackingColor");
            this.btnTrackingColor.Name = "btnTrackingColor";
            this.btnTrackingColor.UseVisualStyleBackColor = true;
            this.btnTrackingColor.Click += new System.EventHandler(this.btnTrackingColor_Click);
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SettingAppForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnTrackingColor);
            this.Controls.Add(this.pnlTrackingColor);
            this.Controls.Add(this.lblTrackingColor);
            this.Controls.Add(this.cmbTrackingType);
            this.Controls.Add(this.lblTrackingType);
            this.Controls.Add(this.lblTracking);
            this.Controls.Add(this.chkOpacity);
            this.Controls.Add(this.lblEdit);
            this.Controls.Add(this.chkProSave);
            this.Controls.Add(this.chkNotDevice);
            this.Controls.Add(this.chkNotUSB);
            this.Controls.Add(this.chkNotMiniPlayForm);
            this.Controls.Add(this.lblPlay);
            this.Controls.Add(this.chkKeybord);
            this.Controls.Add(this.chkMouse);
            this.Controls.Add(this.chkTobiiActive);
            this.Controls.Add(this.chkTobii);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.chkAppNoActive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingAppForm";
            this.Load += new System.EventHandler(this.SettingAppForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.CheckBox chkAppNoActive;
        private BELDELIXLabel lblInput;
        private System.Windows.Forms.CheckBox chkTobii;
        private System.Windows.Forms.CheckBox chkTobiiActive;
        private System.Windows.Forms.CheckBox chkMouse;
        private System.Windows.Forms.CheckBox chkKeybord;
        private BELDELIXLabel lblPlay;
        private System.Windows.Forms.CheckBox chkNotMiniPlayForm;
        private System.Windows.Forms.CheckBox chkNotUSB;
        private System.Windows.Forms.CheckBox chkNotDevice;
        private System.Windows.Forms.CheckBox chkProSave;
        private BELDELIXLabel lblEdit;
        private System.Windows.Forms.CheckBox chkOpacity;
        private BELDELIXLabel lblTracking;
        private BELDELIXLabel lblTrackingType;
        private BELDELIXComboBox cmbTrackingType;
        private BELDELIXLabel lblTrackingColor;
        private BELDELIXPanel pnlTrackingColor;
        private BELDELIXButton btnTrackingColor;
        private BELDELIXButton btnOK;
        private BELDELIXButton btnCancel;
        private BELDELIXColorDialog cdTrackingColor;
    }
}
