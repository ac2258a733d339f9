namespace BELDELIX
{
    partial class profileSelectPlatform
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

        #region コンポーネント デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(profileSelectPlatform));
            this.lblProfileName = new BELDELIX.BELDELIXLabel();
            this.beldelixLabel1 = new BELDELIX.BELDELIXLabel();
            this.btnSwitch = new BELDELIX.BELDELIXButton();
            this.btnPC = new BELDELIX.BELDELIXButton();
            this.btnBack = new BELDELIX.BELDELIXButton();
            this.SuspendLayout();
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.Name = "lblProfileName";
            // 
            // beldelixLabel1
            // 
            resources.ApplyResources(this.beldelixLabel1, "beldelixLabel1");
            this.beldelixLabel1.Name = "beldelixLabel1";
            // 
            // btnSwitch
            // 
            resources.ApplyResources(this.btnSwitch, "btnSwitch");
            this.btnSwitch.Name = "btnSwitch";
            this.btnSwitch.UseVisualStyleBackColor = true;
            this.btnSwitch.Click += new System.EventHandler(this.btnSwitch_Click);
            this.btnSwitch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnSwitch.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnSwitch.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnSwitch.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnPC
            // 
            resources.ApplyResources(this.btnPC, "btnPC");
            this.btnPC.Name = "btnPC";
            this.btnPC.UseVisualStyleBackColor = true;
            this.btnPC.Click += new System.EventHandler(this.btnPC_Click);
            this.btnPC.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnPC.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnPC.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnPC.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // profileSelectPlatform
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnPC);
            this.Controls.Add(this.btnSwitch);
            this.Controls.Add(this.beldelixLabel1);
            this.Controls.Add(this.lblProfileName);
            this.Name = "profileSelectPlatform";
            this.Load += new System.EventHandler(this.profileSelectPlatform_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELDELIXLabel lblProfileName;
        private BELDELIXLabel beldelixLabel1;
        private BELDELIXButton btnSwitch;
        private BELDELIXButton btnPC;
        private BELDELIXButton btnBack;
    }
}
