namespace BELDELIX
{
    partial class messageProfileEdit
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(messageProfileEdit));
            this.lblProfileName = new BELDELIX.BELDELIXLabel();
            this.lbl1 = new BELDELIX.BELDELIXLabel();
            this.btnEdit = new BELDELIX.BELDELIXButton();
            this.btnDelete = new BELDELIX.BELDELIXButton();
            this.btnRename = new BELDELIX.BELDELIXButton();
            this.btnCancel = new BELDELIX.BELDELIXButton();
            this.SuspendLayout();
            // 
            // lblProfileName
            // 
            resources.ApplyResources(this.lblProfileName, "lblProfileName");
            this.lblProfileName.Name = "lblProfileName";
            // 
            // lbl1
            // 
            resources.ApplyResources(this.lbl1, "lbl1");
            this.lbl1.Name = "lbl1";
            // 
            // btnEdit
            // 
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = true;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            resources.ApplyResources(this.btnDelete, "btnDelete");
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnRename
            // 
            resources.ApplyResources(this.btnRename, "btnRename");
            this.btnRename.Name = "btnRename";
            this.btnRename.UseVisualStyleBackColor = true;
            this.btnRename.Click += new System.EventHandler(this.btnRename_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // messageProfileEdit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblProfileName);
            this.Name = "messageProfileEdit";
            this.Load += new System.EventHandler(this.messageProfileEdit_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BELDELIXLabel lblProfileName;
        private BELDELIXLabel lbl1;
        private BELDELIXButton btnEdit;
        private BELDELIXButton btnDelete;
        private BELDELIXButton btnRename;
        private BELDELIXButton btnCancel;
    }
}
