namespace BELDELIX
{
    partial class SettingPanelForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingPanelForm));
            this.grpPanel = new System.Windows.Forms.GroupBox();
            this.lblName = new BELDELIX.BELDELIXLabel();
            this.txtName = new BELDELIX.BELDELIXTextBox();
            this.lblFontSize = new BELDELIX.BELDELIXLabel();
            this.txtFontSize = new BELDELIX.BELDELIXTextBox();
            this.lblTransparency = new BELDELIX.BELDELIXLabel();
            this.txtTransparency = new BELDELIX.BELDELIXTextBox();
            this.btnFontColor = new BELDELIX.BELDELIXButton();
            this.lblPosX = new BELDELIX.BELDELIXLabel();
            this.txtPosX = new BELDELIX.BELDELIXTextBox();
            this.lblPosY = new BELDELIX.BELDELIXLabel();
            this.txtPosY = new BELDELIX.BELDELIXTextBox();
            this.lblWidth = new BELDELIX.BELDELIXLabel();
            this.txtWidth = new BELDELIX.BELDELIXTextBox();
            this.lblHeight = new BELDELIX.BELDELIXLabel();
            this.txtHeight = new BELDELIX.BELDELIXTextBox();
            this.btnColorBack = new BELDELIX.BELDELIXButton();
            this.btnColorInput = new BELDELIX.BELDELIXButton();
            this.btnColorOutput = new BELDELIX.BELDELIXButton();
            this.btnColorLock = new BELDELIX.BELDELIXButton();
            this.lblOutputType = new BELDELIX.BELDELIXLabel();
            this.cmbOutputType = new BELDELIX.BELDELIXComboBox();
            this.grpKey = new System.Windows.Forms.GroupBox();
            this.lblKeyType = new BELDELIX.BELDELIXLabel();
            this.cmbKeyType = new BELDELIX.BELDELIXComboBox();
            this.lblKeyReleaseTime = new BELDELIX.BELDELIXLabel();
            this.txtKeyReleaseTime = new BELDELIX.BELDELIXTextBox();
            this.lblKeyOut1 = new BELDELIX.BELDELIXLabel();
            this.cmbKeyOut1 = new BELDELIX.BELDELIXComboBox();
            this.lblKeyOut2 = new BELDELIX.BELDELIXLabel();
            this.cmbKeyOut2 = new BELDELIX.BELDELIXComboBox();
            this.lblKeyToggleRelease = new BELDELIX.BELDELIXLabel();
            this.cmbKeyToggleRelease = new BELDELIX.BELDELIXComboBox();
            this.chkKeyRepeat = new System.Windows.Forms.CheckBox();
            this.grpJoystick = new System.Windows.Forms.GroupBox();
            this.lblJoystickType = new BELDELIX.BELDELIXLabel();
            this.cmbJoystickType = new BELDELIX.BELDELIXComboBox();
            this.lblJoystickDirection = new BELDELIX.BELDELIXLabel();
            this.cmbJoystickDirection = new BELDELIX.BELDELIXComboBox();
            this.lblJoyKeyType = new BELDELIX.BELDELIXLabel();
            this.cmbJoyKeyType = new BELDELIX.BELDELIXComboBox();
            this.lblJoystickReleaseTime = new BELDELIX.BELDELIXLabel();
            this.txtJoystickReleaseTime = new BELDELIX.BELDELIXTextBox();
            this.lblJoystickSpeed = new BELDELIX.BELDELIXLabel();
            this.txtJoystickSpeed = new BELDELIX.BELDELIXTextBox();
            this.lblJoystickAcceleration = new BELDELIX.BELDELIXLabel();
            this.txtJoystickAcceleration = new BELDELIX.BELDELIXTextBox();
            this.lblJoystickSpeedUp = new BELDELIX.BELDELIXLabel();
            this.cmbJoystickSpeedUp = new BELDELIX.BELDELIXComboBox();
            this.lblJoystickInvalid = new BELDELIX.BELDELIXLabel();
            this.txtJoystickInvalid = new BELDELIX.BELDELIXTextBox();
            this.chkJoystickSpeedHarf = new System.Windows.Forms.CheckBox();
            this.grpChange = new System.Windows.Forms.GroupBox();
            this.lblChangePanelset = new BELDELIX.BELDELIXLabel();
            this.cmbChangePanelset = new BELDELIX.BELDELIXComboBox();
            this.grpStop = new System.Windows.Forms.GroupBox();
            this.chkStopHome = new System.Windows.Forms.CheckBox();
            this.lblInputType = new BELDELIX.BELDELIXLabel();
            this.cmbInputType = new BELDELIX.BELDELIXComboBox();
            this.grpLong = new System.Windows.Forms.GroupBox();
            this.lblWatching = new BELDELIX.BELDELIXLabel();
            this.txtWatching = new BELDELIX.BELDELIXTextBox();
            this.grpActivation = new System.Windows.Forms.GroupBox();
            this.lblActivationkey = new BELDELIX.BELDELIXLabel();
            this.cmbActivationkey = new BELDELIX.BELDELIXComboBox();
            this.lblActivationUnlock = new BELDELIX.BELDELIXLabel();
            this.cmbActivationUnlock = new BELDELIX.BELDELIXComboBox();
            this.chkActivationLockKeep = new System.Windows.Forms.CheckBox();
            this.grpBlinking = new System.Windows.Forms.GroupBox();
            this.lblBlinkingUnlock = new BELDELIX.BELDELIXLabel();
            this.cmbBlinkingUnlock = new BELDELIX.BELDELIXComboBox();
            this.chkBlinkingLockKeep = new System.Windows.Forms.CheckBox();
            this.btnOK = new BELDELIX.BELDELIXButton();
            this.btnCancel = new BELDELIX.BELDELIXButton();
            this.grpPanel.SuspendLayout();
            this.grpKey.SuspendLayout();
            this.grpJoystick.SuspendLayout();
            this.grpChange.SuspendLayout();
            this.grpStop.SuspendLayout();
            this.grpLong.SuspendLayout();
            this.grpActivation.SuspendLayout();
            this.grpBlinking.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpPanel
            // 
            this.grpPanel.Controls.Add(this.lblName);
            this.grpPanel.Controls.Add(this.txtName);
            this.grpPanel.Controls.Add(this.lblFontSize);
            this.grpPanel.Controls.Add(this.txtFontSize);
            this.grpPanel.Controls.Add(this.lblTransparency);
            this.grpPanel.Controls.Add(this.txtTransparency);
            this.grpPanel.Controls.Add(this.btnFontColor);
            this.grpPanel.Controls.Add(this.lblPosX);
            this.grpPanel.Controls.Add(this.txtPosX);
            this.grpPanel.Controls.Add(this.lblPosY);
            this.grpPanel.Controls.Add(this.txtPosY);
            this.grpPanel.Controls.Add(this.lblWidth);
            this.grpPanel.Controls.Add(this.txtWidth);
            this.grpPanel.Controls.Add(this.lblHeight);
            this.grpPanel.Controls.Add(this.txtHeight);
            this.grpPanel.Controls.Add(this.btnColorBack);
            this.grpPanel.Controls.Add(this.btnColorInput);
            this.grpPanel.Controls.Add(this.btnColorOutput);
            this.grpPanel.Controls.Add(this.btnColorLock);
            resources.ApplyResources(this.grpPanel, "grpPanel");
            this.grpPanel.Name = "grpPanel";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.AutoSize = true;
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // lblFontSize
            // 
            resources.ApplyResources(this.lblFontSize, "lblFontSize");
            this.lblFontSize.AutoSize = true;
            this.lblFontSize.Name = "lblFontSize";
            // 
            // txtFontSize
            // 
            resources.ApplyResources(this.txtFontSize, "txtFontSize");
            this.txtFontSize.Name = "txtFontSize";
            this.txtFontSize.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // lblTransparency
            // 
            resources.ApplyResources(this.lblTransparency, "lblTransparency");
            this.lblTransparency.AutoSize = true;
            this.lblTransparency.Name = "lblTransparency";
            // 
            // txtTransparency
            // 
            resources.ApplyResources(this.txtTransparency, "txtTransparency");
            this.txtTransparency.Name = "txtTransparency";
            this.txtTransparency.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // btnFontColor
            // 
            resources.ApplyResources(this.btnFontColor, "btnFontColor");
            this.btnFontColor.Name = "btnFontColor";
            this.btnFontColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblPosX
            // 
            resources.ApplyResources(this.lblPosX, "lblPosX");
            this.lblPosX.AutoSize = true;
            this.lblPosX.Name = "lblPosX";
            // 
            // txtPosX
            // 
            resources.ApplyResources(this.txtPosX, "txtPosX");
            this.txtPosX.Name = "txtPosX";
            this.txtPosX.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // lblPosY
            // 
            resources.ApplyResources(this.lblPosY, "lblPosY");
            this.lblPosY.AutoSize = true;
            this.lblPosY.Name = "lblPosY";
            // 
            // txtPosY
            // 
            resources.ApplyResources(this.txtPosY, "txtPosY");
            this.txtPosY.Name = "txtPosY";
            this.txtPosY.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // lblWidth
            // 
            resources.ApplyResources(this.lblWidth, "lblWidth");
            this.lblWidth.AutoSize = true;
            this.lblWidth.Name = "lblWidth";
            // 
            // txtWidth
            // 
            resources.ApplyResources(this.txtWidth, "txtWidth");
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // lblHeight
            // 
            resources.ApplyResources(this.lblHeight, "lblHeight");
            this.lblHeight.AutoSize = true;
            this.lblHeight.Name = "lblHeight";
            // 
            // txtHeight
            // 
            resources.ApplyResources(this.txtHeight, "txtHeight");
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.TextChanged += new System.EventHandler(this.txtStyle_TextChanged);
            // 
            // btnColorBack
            // 
            resources.ApplyResources(this.btnColorBack, "btnColorBack");
            this.btnColorBack.Name = "btnColorBack";
            this.btnColorBack.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnColorInput
            // 
            resources.ApplyResources(this.btnColorInput, "btnColorInput");
            this.btnColorInput.Name = "btnColorInput";
            this.btnColorInput.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnColorOutput
            // 
            resources.ApplyResources(this.btnColorOutput, "btnColorOutput");
            this.btnColorOutput.Name = "btnColorOutput";
            this.btnColorOutput.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnColorLock
            // 
            resources.ApplyResources(this.btnColorLock, "btnColorLock");
            this.btnColorLock.Name = "btnColorLock";
            this.btnColorLock.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // lblOutputType
            // 
            resources.ApplyResources(this.lblOutputType, "lblOutputType");
            this.lblOutputType.AutoSize = true;
            this.lblOutputType.Name = "lblOutputType";
            // 
            // cmbOutputType
            // 
            resources.ApplyResources(this.cmbOutputType, "cmbOutputType");
            this.cmbOutputType.Items.AddRange(new object[] {
            resources.GetString("cmbOutputType.Items"),
            resources.GetString("cmbOutputType.Items1"),
            resources.GetString("cmbOutputType.Items2"),
            resources.GetString("cmbOutputType.Items3")});
            this.cmbOutputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbOutputType.Name = "cmbOutputType";
            this.cmbOutputType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // grpKey
            // 
            this.grpKey.Controls.Add(this.lblKeyType);
            this.grpKey.Controls.Add(this.cmbKeyType);
            this.grpKey.Controls.Add(this.lblKeyReleaseTime);
            this.grpKey.Controls.Add(this.txtKeyReleaseTime);
            this.grpKey.Controls.Add(this.lblKeyOut1);
            this.grpKey.Controls.Add(this.cmbKeyOut1);
            this.grpKey.Controls.Add(this.lblKeyOut2);
            this.grpKey.Controls.Add(this.cmbKeyOut2);
            this.grpKey.Controls.Add(this.lblKeyToggleRelease);
            this.grpKey.Controls.Add(this.cmbKeyToggleRelease);
            this.grpKey.Controls.Add(this.chkKeyRepeat);
            resources.ApplyResources(this.grpKey, "grpKey");
            this.grpKey.Name = "grpKey";
            // 
            // lblKeyType
            // 
            resources.ApplyResources(this.lblKeyType, "lblKeyType");
            this.lblKeyType.AutoSize = true;
            this.lblKeyType.Name = "lblKeyType";
            // 
            // cmbKeyType
            // 
            resources.ApplyResources(this.cmbKeyType, "cmbKeyType");
            this.cmbKeyType.Items.AddRange(new object[] {
            resources.GetString("cmbKeyType.Items"),
            resources.GetString("cmbKeyType.Items1"),
            resources.GetString("cmbKeyType.Items2")});
            this.cmbKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyType.Name = "cmbKeyType";
            // 
            // lblKeyReleaseTime
            // 
            resources.ApplyResources(this.lblKeyReleaseTime, "lblKeyReleaseTime");
            this.lblKeyReleaseTime.AutoSize = true;
            this.lblKeyReleaseTime.Name = "lblKeyReleaseTime";
            // 
            // txtKeyReleaseTime
            // 
            resources.ApplyResources(this.txtKeyReleaseTime, "txtKeyReleaseTime");
            this.txtKeyReleaseTime.Name = "txtKeyReleaseTime";
            // 
            // lblKeyOut1
            // 
            resources.ApplyResources(this.lblKeyOut1, "lblKeyOut1");
            this.lblKeyOut1.AutoSize = true;
            this.lblKeyOut1.Name = "lblKeyOut1";
            // 
            // cmbKeyOut1
            // 
            resources.ApplyResources(this.cmbKeyOut1, "cmbKeyOut1");
            this.cmbKeyOut1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyOut1.Name = "cmbKeyOut1";
            // 
            // lblKeyOut2
            // 
            resources.ApplyResources(this.lblKeyOut2, "lblKeyOut2");
            this.lblKeyOut2.AutoSize = true;
            this.lblKeyOut2.Name = "lblKeyOut2";
            // 
            // cmbKeyOut2
            // 
            resources.ApplyResources(this.cmbKeyOut2, "cmbKeyOut2");
            this.cmbKeyOut2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyOut2.Name = "cmbKeyOut2";
            // 
            // lblKeyToggleRelease
            // 
            resources.ApplyResources(this.lblKeyToggleRelease, "lblKeyToggleRelease");
            this.lblKeyToggleRelease.AutoSize = true;
            this.lblKeyToggleRelease.Name = "lblKeyToggleRelease";
            // 
            // cmbKeyToggleRelease
            // 
            resources.ApplyResources(this.cmbKeyToggleRelease, "cmbKeyToggleRelease");
            this.cmbKeyToggleRelease.Items.AddRange(new object[] {
            resources.GetString("cmbKeyToggleRelease.Items"),
            resources.GetString("cmbKeyToggleRelease.Items1")});
            this.cmbKeyToggleRelease.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeyToggleRelease.Name = "cmbKeyToggleRelease";
            // 
            // chkKeyRepeat
            // 
            resources.ApplyResources(this.chkKeyRepeat, "chkKeyRepeat");
            this.chkKeyRepeat.AutoSize = true;
            this.chkKeyRepeat.Name = "chkKeyRepeat";
            // 
            // grpJoystick
            // 
            this.grpJoystick.Controls.Add(this.lblJoystickType);
            this.grpJoystick.Controls.Add(this.cmbJoystickType);
            this.grpJoystick.Controls.Add(this.lblJoystickDirection);
            this.grpJoystick.Controls.Add(this.cmbJoystickDirection);
            this.grpJoystick.Controls.Add(this.lblJoyKeyType);
            this.grpJoystick.Controls.Add(this.cmbJoyKeyType);
            this.grpJoystick.Controls.Add(this.lblJoystickReleaseTime);
            this.grpJoystick.Controls.Add(this.txtJoystickReleaseTime);
            this.grpJoystick.Controls.Add(this.lblJoystickSpeed);
            this.grpJoystick.Controls.Add(this.txtJoystickSpeed);
            this.grpJoystick.Controls.Add(this.lblJoystickAcceleration);
            this.grpJoystick.Controls.Add(this.txtJoystickAcceleration);
            this.grpJoystick.Controls.Add(this.lblJoystickSpeedUp);
            this.grpJoystick.Controls.Add(this.cmbJoystickSpeedUp);
            this.grpJoystick.Controls.Add(this.lblJoystickInvalid);
            this.grpJoystick.Controls.Add(this.txtJoystickInvalid);
            this.grpJoystick.Controls.Add(this.chkJoystickSpeedHarf);
            resources.ApplyResources(this.grpJoystick, "grpJoystick");
            this.grpJoystick.Name = "grpJoystick";
            // 
            // lblJoystickType
            // 
            resources.ApplyResources(this.lblJoystickType, "lblJoystickType");
            this.lblJoystickType.AutoSize = true;
            this.lblJoystickType.Name = "lblJoystickType";
            // 
            // cmbJoystickType
            // 
            resources.ApplyResources(this.cmbJoystickType, "cmbJoystickType");
            this.cmbJoystickType.Items.AddRange(new object[] {
            resources.GetString("cmbJoystickType.Items"),
            resources.GetString("cmbJoystickType.Items1")});
            this.cmbJoystickType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoystickType.Name = "cmbJoystickType";
            // 
            // lblJoystickDirection
            // 
            resources.ApplyResources(this.lblJoystickDirection, "lblJoystickDirection");
            this.lblJoystickDirection.AutoSize = true;
            this.lblJoystickDirection.Name = "lblJoystickDirection";
            // 
            // cmbJoystickDirection
            // 
            resources.ApplyResources(this.cmbJoystickDirection, "cmbJoystickDirection");
            this.cmbJoystickDirection.Items.AddRange(new object[] {
            resources.GetString("cmbJoystickDirection.Items"),
            resources.GetString("cmbJoystickDirection.Items1"),
            resources.GetString("cmbJoystickDirection.Items2"),
            resources.GetString("cmbJoystickDirection.Items3"),
            resources.GetString("cmbJoystickDirection.Items4"),
            resources.GetString("cmbJoystickDirection.Items5"),
            resources.GetString("cmbJoystickDirection.Items6"),
            resources.GetString("cmbJoystickDirection.Items7"),
            resources.GetString("cmbJoystickDirection.Items8")});
            this.cmbJoystickDirection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoystickDirection.Name = "cmbJoystickDirection";
            // 
            // lblJoyKeyType
            // 
            resources.ApplyResources(this.lblJoyKeyType, "lblJoyKeyType");
            this.lblJoyKeyType.AutoSize = true;
            this.lblJoyKeyType.Name = "lblJoyKeyType";
            // 
            // cmbJoyKeyType
            // 
            resources.ApplyResources(this.cmbJoyKeyType, "cmbJoyKeyType");
            this.cmbJoyKeyType.Items.AddRange(new object[] {
            resources.GetString("cmbJoyKeyType.Items"),
            resources.GetString("cmbJoyKeyType.Items1"),
            resources.GetString("cmbJoyKeyType.Items2")});
            this.cmbJoyKeyType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoyKeyType.Name = "cmbJoyKeyType";
            // 
            // lblJoystickReleaseTime
            // 
            resources.ApplyResources(this.lblJoystickReleaseTime, "lblJoystickReleaseTime");
            this.lblJoystickReleaseTime.AutoSize = true;
            this.lblJoystickReleaseTime.Name = "lblJoystickReleaseTime";
            // 
            // txtJoystickReleaseTime
            // 
            resources.ApplyResources(this.txtJoystickReleaseTime, "txtJoystickReleaseTime");
            this.txtJoystickReleaseTime.Name = "txtJoystickReleaseTime";
            // 
            // lblJoystickSpeed
            // 
            resources.ApplyResources(this.lblJoystickSpeed, "lblJoystickSpeed");
            this.lblJoystickSpeed.AutoSize = true;
            this.lblJoystickSpeed.Name = "lblJoystickSpeed";
            // 
            // txtJoystickSpeed
            // 
            resources.ApplyResources(this.txtJoystickSpeed, "txtJoystickSpeed");
            this.txtJoystickSpeed.Name = "txtJoystickSpeed";
            // 
            // lblJoystickAcceleration
            // 
            resources.ApplyResources(this.lblJoystickAcceleration, "lblJoystickAcceleration");
            this.lblJoystickAcceleration.AutoSize = true;
            this.lblJoystickAcceleration.Name = "lblJoystickAcceleration";
            // 
            // txtJoystickAcceleration
            // 
            resources.ApplyResources(this.txtJoystickAcceleration, "txtJoystickAcceleration");
            this.txtJoystickAcceleration.Name = "txtJoystickAcceleration";
            // 
            // lblJoystickSpeedUp
            // 
            resources.ApplyResources(this.lblJoystickSpeedUp, "lblJoystickSpeedUp");
            this.lblJoystickSpeedUp.AutoSize = true;
            this.lblJoystickSpeedUp.Name = "lblJoystickSpeedUp";
            // 
            // cmbJoystickSpeedUp
            // 
            resources.ApplyResources(this.cmbJoystickSpeedUp, "cmbJoystickSpeedUp");
            this.cmbJoystickSpeedUp.Items.AddRange(new object[] {
            resources.GetString("cmbJoystickSpeedUp.Items"),
            resources.GetString("cmbJoystickSpeedUp.Items1"),
            resources.GetString("cmbJoystickSpeedUp.Items2")});
            this.cmbJoystickSpeedUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbJoystickSpeedUp.Name = "cmbJoystickSpeedUp";
            // 
            // lblJoystickInvalid
            // 
            resources.ApplyResources(this.lblJoystickInvalid, "lblJoystickInvalid");
            this.lblJoystickInvalid.AutoSize = true;
            this.lblJoystickInvalid.Name = "lblJoystickInvalid";
            // 
            // txtJoystickInvalid
            // 
            resources.ApplyResources(this.txtJoystickInvalid, "txtJoystickInvalid");
            this.txtJoystickInvalid.Name = "txtJoystickInvalid";
            // 
            // chkJoystickSpeedHarf
            // 
            resources.ApplyResources(this.chkJoystickSpeedHarf, "chkJoystickSpeedHarf");
            this.chkJoystickSpeedHarf.AutoSize = true;
            this.chkJoystickSpeedHarf.Name = "chkJoystickSpeedHarf";
            // 
            // grpChange
            // 
            this.grpChange.Controls.Add(this.lblChangePanelset);
            this.grpChange.Controls.Add(this.cmbChangePanelset);
            resources.ApplyResources(this.grpChange, "grpChange");
            this.grpChange.Name = "grpChange";
            // 
            // lblChangePanelset
            // 
            resources.ApplyResources(this.lblChangePanelset, "lblChangePanelset");
            this.lblChangePanelset.AutoSize = true;
            this.lblChangePanelset.Name = "lblChangePanelset";
            // 
            // cmbChangePanelset
            // 
            resources.ApplyResources(this.cmbChangePanelset, "cmbChangePanelset");
            this.cmbChangePanelset.Items.AddRange(new object[] {
            resources.GetString("cmbChangePanelset.Items"),
            resources.GetString("cmbChangePanelset.Items1"),
            resources.GetString("cmbChangePanelset.Items2")});
            this.cmbChangePanelset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChangePanelset.Name = "cmbChangePanelset";
            // 
            // grpStop
            // 
            this.grpStop.Controls.Add(this.chkStopHome);
            resources.ApplyResources(this.grpStop, "grpStop");
            this.grpStop.Name = "grpStop";
            // 
            // chkStopHome
            // 
            resources.ApplyResources(this.chkStopHome, "chkStopHome");
            this.chkStopHome.AutoSize = true;
            this.chkStopHome.Name = "chkStopHome";
            // 
            // lblInputType
            // 
            resources.ApplyResources(this.lblInputType, "lblInputType");
            this.lblInputType.AutoSize = true;
            this.lblInputType.Name = "lblInputType";
            // 
            // cmbInputType
            // 
            resources.ApplyResources(this.cmbInputType, "cmbInputType");
            this.cmbInputType.Items.AddRange(new object[] {
            resources.GetString("cmbInputType.Items"),
            resources.GetString("cmbInputType.Items1"),
            resources.GetString("cmbInputType.Items2"),
            resources.GetString("cmbInputType.Items3")});
            this.cmbInputType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputType.Name = "cmbInputType";
            this.cmbInputType.SelectedIndexChanged += new System.EventHandler(this.cmbType_SelectedIndexChanged);
            // 
            // grpLong
            // 
            this.grpLong.Controls.Add(this.lblWatching);
            this.grpLong.Controls.Add(this.txtWatching);
            resources.ApplyResources(this.grpLong, "grpLong");
            this.grpLong.Name = "grpLong";
            // 
            // lblWatching
            // 
            resources.ApplyResources(this.lblWatching, "lblWatching");
            this.lblWatching.AutoSize = true;
            this.lblWatching.Name = "lblWatching";
            // 
            // txtWatching
            // 
            resources.ApplyResources(this.txtWatching, "txtWatching");
            this.txtWatching.Name = "txtWatching";
            // 
            // grpActivation
            // 
            this.grpActivation.Controls.Add(this.lblActivationkey);
            this.grpActivation.Controls.Add(this.cmbActivationkey);
            this.grpActivation.Controls.Add(this.lblActivationUnlock);
            this.grpActivation.Controls.Add(this.cmbActivationUnlock);
            this.grpActivation.Controls.Add(this.chkActivationLockKeep);
            resources.ApplyResources(this.grpActivation, "grpActivation");
            this.grpActivation.Name = "grpActivation";
            // 
            // lblActivationkey
            // 
            resources.ApplyResources(this.lblActivationkey, "lblActivationkey");
            this.lblActivationkey.AutoSize = true;
            this.lblActivationkey.Name = "lblActivationkey";
            // 
            // cmbActivationkey
            // 
            resources.ApplyResources(this.cmbActivationkey, "cmbActivationkey");
            this.cmbActivationkey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActivationkey.Name = "cmbActivationkey";
            // 
            // lblActivationUnlock
            // 
            resources.ApplyResources(this.lblActivationUnlock, "lblActivationUnlock");
            this.lblActivationUnlock.AutoSize = true;
            this.lblActivationUnlock.Name = "lblActivationUnlock";
            // 
            // cmbActivationUnlock
            // 
            resources.ApplyResources(this.cmbActivationUnlock, "cmbActivationUnlock");
            this.cmbActivationUnlock.Items.AddRange(new object[] {
            resources.GetString("cmbActivationUnlock.Items"),
            resources.GetString("cmbActivationUnlock.Items1")});
            this.cmbActivationUnlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbActivationUnlock.Name = "cmbActivationUnlock";
            // 
            // chkActivationLockKeep
            // 
            resources.ApplyResources(this.chkActivationLockKeep, "chkActivationLockKeep");
            this.chkActivationLockKeep.AutoSize = true;
            this.chkActivationLockKeep.Name = "chkActivationLockKeep";
            // 
            // grpBlinking
            // 
            this.grpBlinking.Controls.Add(this.lblBlinkingUnlock);
            this.grpBlinking.Controls.Add(this.cmbBlinkingUnlock);
            this.grpBlinking.Controls.Add(this.chkBlinkingLockKeep);
            resources.ApplyResources(this.grpBlinking, "grpBlinking");
            this.grpBlinking.Name = "grpBlinking";
            // 
            // lblBlinkingUnlock
            // 
            resources.ApplyResources(this.lblBlinkingUnlock, "lblBlinkingUnlock");
            this.lblBlinkingUnlock.AutoSize = true;
            this.lblBlinkingUnlock.Name = "lblBlinkingUnlock";
            // 
            // cmbBlinkingUnlock
            // 
            resources.ApplyResources(this.cmbBlinkingUnlock, "cmbBlinkingUnlock");
            this.cmbBlinkingUnlock.Items.AddRange(new object[] {
            resources.GetString("cmbBlinkingUnlock.Items"),
            resources.GetString("cmbBlinkingUnlock.Items1")});
            this.cmbBlinkingUnlock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBlinkingUnlock.Name = "cmbBlinkingUnlock";
            // 
            // chkBlinkingLockKeep
            // 
            resources.ApplyResources(this.chkBlinkingLockKeep, "chkBlinkingLockKeep");
            this.chkBlinkingLockKeep.AutoSize = true;
            this.chkBlinkingLockKeep.Name = "chkBlinkingLockKeep";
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
            // SettingPanelForm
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
            this.Controls.Add(this.grpBlinking);
            this.Controls.Add(this.grpActivation);
            this.Controls.Add(this.grpLong);
            this.Controls.Add(this.cmbInputType);
            this.Controls.Add(this.lblInputType);
            this.Controls.Add(this.grpStop);
            this.Controls.Add(this.grpChange);
            this.Controls.Add(this.grpJoystick);
            this.Controls.Add(this.grpKey);
            this.Controls.Add(this.cmbOutputType);
            this.Controls.Add(this.lblOutputType);
            this.Controls.Add(this.grpPanel);
            this.Name = "SettingPanelForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingPanelForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.SettingPanelForm_VisibleChanged);
            this.grpPanel.ResumeLayout(false);
            this.grpPanel.PerformLayout();
            this.grpKey.ResumeLayout(false);
            this.grpKey.PerformLayout();
            this.grpJoystick.ResumeLayout(false);
            this.grpJoystick.PerformLayout();
            this.grpChange.ResumeLayout(false);
            this.grpChange.PerformLayout();
            this.grpStop.ResumeLayout(false);
            this.grpStop.PerformLayout();
            this.grpLong.ResumeLayout(false);
            this.grpLong.PerformLayout();
            this.grpActivation.ResumeLayout(false);
            this.grpActivation.PerformLayout();
            this.grpBlinking.ResumeLayout(false);
            this.grpBlinking.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpPanel;
        private BELDELIXLabel lblName;
        private BELDELIXTextBox txtName;
        private BELDELIXLabel lblFontSize;
        private BELDELIXTextBox txtFontSize;
        private BELDELIXLabel lblTransparency;
        private BELDELIXTextBox txtTransparency;
        private BELDELIXButton btnFontColor;
        private BELDELIXLabel lblPosX;
        private BELDELIXTextBox txtPosX;
        private BELDELIXLabel lblPosY;
        private BELDELIXTextBox txtPosY;
        private BELDELIXLabel lblWidth;
        private BELDELIXTextBox txtWidth;
        private BELDELIXLabel lblHeight;
        private BELDELIXTextBox txtHeight;
        private BELDELIXButton btnColorBack;
        private BELDELIXButton btnColorInput;
        private BELDELIXButton btnColorOutput;
        private BELDELIXButton btnColorLock;
        private BELDELIXLabel lblOutputType;
        private BELDELIXComboBox cmbOutputType;
        private System.Windows.Forms.GroupBox grpKey;
        private BELDELIXLabel lblKeyType;
        private BELDELIXComboBox cmbKeyType;
        private BELDELIXLabel lblKeyReleaseTime;
        private BELDELIXTextBox txtKeyReleaseTime;
        private BELDELIXLabel lblKeyOut1;
        private BELDELIXComboBox cmbKeyOut1;
        private BELDELIXLabel lblKeyOut2;
        private BELDELIXComboBox cmbKeyOut2;
        private BELDELIXLabel lblKeyToggleRelease;
        private BELDELIXComboBox cmbKeyToggleRelease;
        private System.Windows.Forms.CheckBox chkKeyRepeat;
        private System.Windows.Forms.GroupBox grpJoystick;
        private BELDELIXLabel lblJoystickType;
        private BELDELIXComboBox cmbJoystickType;
        private BELDELIXLabel lblJoystickDirection;
        private BELDELIXComboBox cmbJoystickDirection;
        private BELDELIXLabel lblJoyKeyType;
        private BELDELIXComboBox cmbJoyKeyType;
        private BELDELIXLabel lblJoystickReleaseTime;
        private BELDELIXTextBox txtJoystickReleaseTime;
        private BELDELIXLabel lblJoystickSpeed;
        private BELDELIXTextBox txtJoystickSpeed;
        private BELDELIXLabel lblJoystickAcceleration;
        private BELDELIXTextBox txtJoystickAcceleration;
        private BELDELIXLabel lblJoystickSpeedUp;
        private BELDELIXComboBox cmbJoystickSpeedUp;
        private BELDELIXLabel lblJoystickInvalid;
        private BELDELIXTextBox txtJoystickInvalid;
        private System.Windows.Forms.CheckBox chkJoystickSpeedHarf;
        private System.Windows.Forms.GroupBox grpChange;
        private BELDELIXLabel lblChangePanelset;
        private BELDELIXComboBox cmbChangePanelset;
        private System.Windows.Forms.GroupBox grpStop;
        private System.Windows.Forms.CheckBox chkStopHome;
        private BELDELIXLabel lblInputType;
        private BELDELIXComboBox cmbInputType;
        private System.Windows.Forms.GroupBox grpLong;
        private BELDELIXLabel lblWatching;
        private BELDELIXTextBox txtWatching;
        private System.Windows.Forms.GroupBox grpActivation;
        private BELDELIXLabel lblActivationkey;
        private BELDELIXComboBox cmbActivationkey;
        private BELDELIXLabel lblActivationUnlock;
        private BELDELIXComboBox cmbActivationUnlock;
        private System.Windows.Forms.CheckBox chkActivationLockKeep;
        private System.Windows.Forms.GroupBox grpBlinking;
        private BELDELIXLabel lblBlinkingUnlock;
        private BELDELIXComboBox cmbBlinkingUnlock;
        private System.Windows.Forms.CheckBox chkBlinkingLockKeep;
        private BELDELIXButton btnOK;
        private BELDELIXButton btnCancel;
    }
}
