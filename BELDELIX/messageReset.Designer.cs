namespace BELDELIX
{
    partial class messageReset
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageReset));
            this.btnCancel = new BELDELIX.BELDELIXButton();
            this.btnWindow = new BELDELIX.BELDELIXButton();
            this.btnAll = new BELDELIX.BELDELIXButton();
            this.lbl1 = new BELDELIX.BELDELIXLabel();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnWindow
            // 
            resources.ApplyResources(this.btnWindow, "btnWindow");
            this.btnWindow.Name = "btnWindow";
            this.btnWindow.UseVisualStyleBackColor = true;
            this.btnWindow.Click += new System.EventHandler(this.btnWindow_Click);
            // 
            // btnAll
            // 
            resources.ApplyResources(this.btnAll, "btnAll");
            this.btnAll.Name = "btnAll";
            this.btnAll.UseVisualStyleBackColor = true;
            this.btnAll.Click += new System.EventHandler(this.btnAll_Click);
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // messageReset
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnWindow);
            this.Controls.Add(this.btnAll);
            this.Controls.Add(this.lbl1);
            this.Name = "messageReset";
            this.Load += new System.EventHandler(this.messageReset_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private BELDELIXButton btnCancel;
        private BELDELIXButton btnWindow;
        private BELDELIXButton btnAll;
        private BELDELIXLabel lbl1;
    }
}
