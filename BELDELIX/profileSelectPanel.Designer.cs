namespace BELDELIX
{
    partial class profileSelectPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(profileSelectPanel));
            this.beldelixLabel1 = new BELDELIX.BELDELIXLabel();
            this.btn6 = new BELDELIX.BELDELIXButton();
            this.btn10 = new BELDELIX.BELDELIXButton();
            this.btn14 = new BELDELIX.BELDELIXButton();
            this.btnBack = new BELDELIX.BELDELIXButton();
            this.btnBegin = new BELDELIX.BELDELIXButton();
            this.pnlPlatform = new BELDELIX.BELDELIXPanel();
            this.lblProfieName = new BELDELIX.BELDELIXLabel();
            this.SuspendLayout();
            // 
            // beldelixLabel1
            // 
            resources.ApplyResources(this.beldelixLabel1, "beldelixLabel1");
            this.beldelixLabel1.Name = "beldelixLabel1";
            // 
            // btn6
            // 
            resources.ApplyResources(this.btn6, "btn6");
            this.btn6.Name = "btn6";
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.btn6_Click);
            // 
            // btn10
            // 
            resources.ApplyResources(this.btn10, "btn10");
            this.btn10.Name = "btn10";
            this.btn10.UseVisualStyleBackColor = true;
            this.btn10.Click += new System.EventHandler(this.btn10_Click);
            // 
            // btn14
            // 
            resources.ApplyResources(this.btn14, "btn14");
            this.btn14.Name = "btn14";
            this.btn14.UseVisualStyleBackColor = true;
            this.btn14.Click += new System.EventHandler(this.btn14_Click);
            // 
            // btnBack
            // 
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnBegin
            // 
            resources.ApplyResources(this.btnBegin, "btnBegin");
            this.btnBegin.Name = "btnBegin";
            this.btnBegin.UseVisualStyleBackColor = true;
            this.btnBegin.Click += new System.EventHandler(this.btnBegin_Click);
            // 
            // pnlPlatform
            // 
            resources.ApplyResources(this.pnlPlatform, "pnlPlatform");
            this.pnlPlatform.Name = "pnlPlatform";
            // 
            // lblProfieName
            // 
            resources.ApplyResources(this.lblProfieName, "lblProfieName");
            this.lblProfieName.Name = "lblProfieName";
            // 
            // profileSelectPanel
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlPlatform);
            this.Controls.Add(this.lblProfieName);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.btnBegin);
            this.Controls.Add(this.btn14);
            this.Controls.Add(this.btn10);
            this.Controls.Add(this.btn6);
            this.Controls.Add(this.beldelixLabel1);
            this.Name = "profileSelectPanel";
            this.Load += new System.EventHandler(this.profileSelectPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private BELDELIXLabel beldelixLabel1;
        private BELDELIXButton btn6;
        private BELDELIXButton btn10;
        private BELDELIXButton btn14;
        private BELDELIXButton btnBack;
        private BELDELIXButton btnBegin;
        private BELDELIXPanel pnlPlatform;
        private BELDELIXLabel lblProfieName;
    }
}
