namespace BELDELIX
{
	partial class mainSelectProfile
	{
		System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windowsフォームデザイナで生成されたコード

		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainSelectProfile));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.textBox1 = new BELDELIXTextBox();
            this.lblMsg = new BELDELIXLabel();
            this.btnImport = new BELDELIXButton();
            this.btnBack = new BELDELIXButton();
            this.textBox2 = new BELDELIXTextBox();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Transparent;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.TabStop = false;
            // 
            // lblMsg
            // 
            resources.ApplyResources(this.lblMsg, "lblMsg");
            this.lblMsg.Name = "lblMsg";
            // 
            // btnImport
            // 
            this.btnImport.BackgroundImage = global::BELDELIX.Properties.Resources.icon_profile_manu_import_normal;
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            this.btnImport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnImport.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnImport.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnImport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp); 
            // 
            // btnBack
            // 
            this.btnBack.BackgroundImage = global::BELDELIX.Properties.Resources.icon_profile_manu_back_normal;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            this.btnBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnBack.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnBack.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnBack.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // textBox2
            // 
            this.textBox2.BackColor = System.Drawing.Color.Transparent;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            this.textBox2.ReadOnly = true;
            this.textBox2.TabStop = false;
            // 
            // mainSelectProfile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.btnImport);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnBack);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblMsg);
            this.Name = "mainSelectProfile";
            this.Load += new System.EventHandler(this.mainSelectProfile_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

        private BELDELIXLabel lblMsg;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private BELDELIXTextBox textBox1;
        private BELDELIXButton btnBack;
        private BELDELIXButton btnImport;
        private BELDELIXTextBox textBox2;
    }
}
