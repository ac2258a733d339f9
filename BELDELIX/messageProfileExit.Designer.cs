namespace BELDELIX
{
    partial class messageProfileExit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageProfileExit));
            this.lblMsg = new BELDELIX.BELDELIXLabel();
            this.pnl1 = new BELDELIX.BELDELIXPanel();
            this.btnSave1 = new BELDELIX.BELDELIXButton();
            this.btnSaveAs = new BELDELIX.BELDELIXButton();
            this.btnNotSave1 = new BELDELIX.BELDELIXButton();
            this.btnCancel1 = new BELDELIX.BELDELIXButton();
            this.pnl2 = new BELDELIX.BELDELIXPanel();
            this.btnSave2 = new BELDELIX.BELDELIXButton();
            this.btnNotSave2 = new BELDELIX.BELDELIXButton();
            this.btnCancel2 = new BELDELIX.BELDELIXButton();
            this.pnl1.SuspendLayout();
            this.pnl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // pnl1
            // 
            this.pnl1.Controls.Add(this.btnSave1);
            this.pnl1.Controls.Add(this.btnSaveAs);
            this.pnl1.Controls.Add(this.btnNotSave1);
            this.pnl1.Controls.Add(this.btnCancel1);
            resources.ApplyResources(this.pnl1, "pnl1");
            this.pnl1.Name = "pnl1";
            // 
            // btnSave1
            // 
            resources.ApplyResources(this.btnSave1, "btnSave1");
            this.btnSave1.UseVisualStyleBackColor = true;
            this.btnSave1.Name = "btnSave1";
            this.btnSave1.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnSaveAs
            // 
            resources.ApplyResources(this.btnSaveAs, "btnSaveAs");
            this.btnSaveAs.UseVisualStyleBackColor = true;
            this.btnSaveAs.Name = "btnSaveAs";
            this.btnSaveAs.Click += new System.EventHandler(this.btnSaveAs_Click);
            // 
            // btnNotSave1
            // 
            resources.ApplyResources(this.btnNotSave1, "btnNotSave1");
            this.btnNotSave1.UseVisualStyleBackColor = true;
            this.btnNotSave1.Name = "btnNotSave1";
            this.btnNotSave1.Click += new System.EventHandler(this.btnNotSave_Click);
            // 
            // btnCancel1
            // 
            resources.ApplyResources(this.btnCancel1, "btnCancel1");
            this.btnCancel1.UseVisualStyleBackColor = true;
            this.btnCancel1.Name = "btnCancel1";
            this.btnCancel1.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnl2
            // 
            this.pnl2.Controls.Add(this.btnSave2);
            this.pnl2.Controls.Add(this.btnNotSave2);
            this.pnl2.Controls.Add(this.btnCancel2);
            resources.ApplyResources(this.pnl2, "pnl2");
            this.pnl2.Name = "pnl2";
            // 
            // btnSave2
            // 
            resources.ApplyResources(this.btnSave2, "btnSave2");
            this.btnSave2.UseVisualStyleBackColor = true;
            this.btnSave2.Name = "btnSave2";
            this.btnSave2.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNotSave2
            // 
            resources.ApplyResources(this.btnNotSave2, "btnNotSave2");
            this.btnNotSave2.UseVisualStyleBackColor = true;
            this.btnNotSave2.Name = "btnNotSave2";
            this.btnNotSave2.Click += new System.EventHandler(this.btnNotSave_Click);
            // 
            // btnCancel2
            // 
            resources.ApplyResources(this.btnCancel2, "btnCancel2");
            this.btnCancel2.UseVisualStyleBackColor = true;
            this.btnCancel2.Name = "btnCancel2";
            this.btnCancel2.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // messageProfileExit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnl2);
            this.Controls.Add(this.pnl1);
            this.Controls.Add(this.lblMsg);
            this.Name = "messageProfileExit";
            this.Load += new System.EventHandler(this.messageProfileExit_Load);
            this.pnl1.ResumeLayout(false);
            this.pnl1.PerformLayout();
            this.pnl2.ResumeLayout(false);
            this.pnl2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELDELIXLabel lblMsg;
        private BELDELIXPanel pnl1;
        private BELDELIXButton btnSave1;
        private BELDELIXButton btnSaveAs;
        private BELDELIXButton btnNotSave1;
        private BELDELIXButton btnCancel1;
        private BELDELIXPanel pnl2;
        private BELDELIXButton btnSave2;
        private BELDELIXButton btnNotSave2;
        private BELDELIXButton btnCancel2;
    }
}
