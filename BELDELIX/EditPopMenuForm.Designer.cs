namespace BELDELIX
{
    partial class EditPopMenuForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditPopMenuForm));
            this.cmsMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPanelList = new System.Windows.Forms.ToolStripMenuItem();
            this.tssPanelSet = new System.Windows.Forms.ToolStripSeparator();
            this.tsmPanelSet1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCurrent1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBase1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPanelSet2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCurrent2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBase2 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmPanelSet3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCurrent3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBase3 = new System.Windows.Forms.ToolStripMenuItem();
            this.tssEdit = new System.Windows.Forms.ToolStripSeparator();
            this.tsmCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsMenu
            // 
            this.cmsMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPanelList,
            this.tssPanelSet,
            this.tsmPanelSet1,
            this.tsmPanelSet2,
            this.tsmPanelSet3,
            this.tssEdit,
            this.tsmCreate,
            this.tsmCopy,
            this.tsmDelete});
            resources.ApplyResources(this.cmsMenu, "cmsMenu");
            this.cmsMenu.Name = "cmsMenu";
            this.cmsMenu.Opened += new System.EventHandler(this.cmsMenu_Opened);
            this.cmsMenu.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cmsMenu_Closed);
            // 
            // tsmPanelList
            // 
            resources.ApplyResources(this.tsmPanelList, "tsmPanelList");
            this.tsmPanelList.Name = "tsmPanelList";
            // 
            // tssPanelSet
            // 
            resources.ApplyResources(this.tssPanelSet, "tssPanelSet");
            this.tssPanelSet.Name = "tssPanelSet";
            // 
            // tsmPanelSet1
            // 
            this.tsmPanelSet1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCurrent1,
            this.tsmBase1});
            resources.ApplyResources(this.tsmPanelSet1, "tsmPanelSet1");
            this.tsmPanelSet1.Name = "tsmPanelSet1";
            // 
            // tsmCurrent1
            // 
            resources.ApplyResources(this.tsmCurrent1, "tsmCurrent1");
            this.tsmCurrent1.Name = "tsmCurrent1";
            this.tsmCurrent1.Click += new System.EventHandler(this.tsmCurrent_Click);
            // 
            // tsmBase1
            // 
            resources.ApplyResources(this.tsmBase1, "tsmBase1");
            this.tsmBase1.Name = "tsmBase1";
            this.tsmBase1.Click += new System.EventHandler(this.tsmBase_Click);
            // 
            // tsmPanelSet2
            // 
            this.tsmPanelSet2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCurrent2,
            this.tsmBase2});
            resources.ApplyResources(this.tsmPanelSet2, "tsmPanelSet2");
            this.tsmPanelSet2.Name = "tsmPanelSet2";
            // 
            // tsmCurrent2
            // 
            resources.ApplyResources(this.tsmCurrent2, "tsmCurrent2");
            this.tsmCurrent2.Name = "tsmCurrent2";
            this.tsmCurrent2.Click += new System.EventHandler(this.tsmCurrent_Click);
            // 
            // tsmBase2
            // 
            resources.ApplyResources(this.tsmBase2, "tsmBase2");
            this.tsmBase2.Name = "tsmBase2";
            this.tsmBase2.Click += new System.EventHandler(this.tsmBase_Click);
            // 
            // tsmPanelSet3
            // 
            this.tsmPanelSet3.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmCurrent3,
            this.tsmBase3});
            resources.ApplyResources(this.tsmPanelSet3, "tsmPanelSet3");
            this.tsmPanelSet3.Name = "tsmPanelSet3";
            // 
            // tsmCurrent3
            // 
            resources.ApplyResources(this.tsmCurrent3, "tsmCurrent3");
            this.tsmCurrent3.Name = "tsmCurrent3";
            this.tsmCurrent3.Click += new System.EventHandler(this.tsmCurrent_Click);
            // 
            // tsmBase3
            // 
            resources.ApplyResources(this.tsmBase3, "tsmBase3");
            this.tsmBase3.Name = "tsmBase3";
            this.tsmBase3.Click += new System.EventHandler(this.tsmBase_Click);
            // 
            // tssEdit
            // 
            resources.ApplyResources(this.tssEdit, "tssEdit");
            this.tssEdit.Name = "tssEdit";
            // 
            // tsmCreate
            // 
            resources.ApplyResources(this.tsmCreate, "tsmCreate");
            this.tsmCreate.Name = "tsmCreate";
            this.tsmCreate.Click += new System.EventHandler(this.tsmCreate_Click);
            // 
            // tsmCopy
            // 
            resources.ApplyResources(this.tsmCopy, "tsmCopy");
            this.tsmCopy.Name = "tsmCopy";
            this.tsmCopy.Click += new System.EventHandler(this.tsmCopy_Click);
            // 
            // tsmDelete
            // 
            resources.ApplyResources(this.tsmDelete, "tsmDelete");
            this.tsmDelete.Name = "tsmDelete";
            this.tsmDelete.Click += new System.EventHandler(this.tsmDelete_Click);
            // 
            // EditPopMenuForm
            // 
            resources.ApplyResources(this, "$this");
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.Name = "EditPopMenuForm";
            this.Shown += new System.EventHandler(this.EditPopMenuForm_Shown);
            this.cmsMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip cmsMenu;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelList;
        private System.Windows.Forms.ToolStripSeparator tssPanelSet;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSet1;
        private System.Windows.Forms.ToolStripMenuItem tsmCurrent1;
        private System.Windows.Forms.ToolStripMenuItem tsmBase1;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSet2;
        private System.Windows.Forms.ToolStripMenuItem tsmCurrent2;
        private System.Windows.Forms.ToolStripMenuItem tsmBase2;
        private System.Windows.Forms.ToolStripMenuItem tsmPanelSet3;
        private System.Windows.Forms.ToolStripMenuItem tsmCurrent3;
        private System.Windows.Forms.ToolStripMenuItem tsmBase3;
        private System.Windows.Forms.ToolStripSeparator tssEdit;
        private System.Windows.Forms.ToolStripMenuItem tsmCreate;
        private System.Windows.Forms.ToolStripMenuItem tsmCopy;
        private System.Windows.Forms.ToolStripMenuItem tsmDelete;
    }
}
