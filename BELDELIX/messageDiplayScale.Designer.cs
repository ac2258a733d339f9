namespace BELDELIX
{
    partial class messageDiplayScale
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageDiplayScale));
            this.lbl1 = new BELDELIX.BELDELIXLabel();
            this.btnYes = new BELDELIX.BELDELIXButton();
            this.btnNo = new BELDELIX.BELDELIXButton();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // btnYes
            // 
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Name = "btnYes";
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnNo
            // 
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Name = "btnNo";
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // messageDiplayScale
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnNo);
            this.Controls.Add(this.btnYes);
            this.Controls.Add(this.lbl1);
            this.Name = "messageDiplayScale";
            this.Load += new System.EventHandler(this.messageDiplayScale_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELDELIXLabel lbl1;
        private BELDELIXButton btnYes;
        private BELDELIXButton btnNo;
    }
}
