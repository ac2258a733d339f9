namespace BELDELIX
{
    partial class mainStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(mainStart));
            this.textBox5 = new BELDELIX.BELDELIXTextBox();
            this.textBox4 = new BELDELIX.BELDELIXTextBox();
            this.textBox3 = new BELDELIX.BELDELIXTextBox();
            this.textBox2 = new BELDELIX.BELDELIXTextBox();
            this.textBox1 = new BELDELIX.BELDELIXTextBox();
            this.TextBox6 = new BELDELIX.BELDELIXTextBox();
            this.btnHelp = new BELDELIX.BELDELIXButton();
            this.btnSetting = new BELDELIX.BELDELIXButton();
            this.btnExport = new BELDELIX.BELDELIXButton();
            this.btnEdit = new BELDELIX.BELDELIXButton();
            this.btnProfile = new BELDELIX.BELDELIXButton();
            this.btnPlay = new BELDELIX.BELDELIXButton();
            this.beldelixLabel1 = new BELDELIX.BELDELIXLabel();
            this.SuspendLayout();
            // 
            // textBox5
            // 
            this.textBox5.BackColor = System.Drawing.Color.Transparent;
            this.textBox5.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            this.textBox5.TabStop = false;
            // 
            // textBox4
            // 
            this.textBox4.BackColor = System.Drawing.Color.Transparent;
            this.textBox4.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.Name = "textBox4";
            this.textBox4.ReadOnly = true;
            this.textBox4.TabStop = false;
            // 
            // textBox3
            // 
            this.textBox3.BackColor = System.Drawing.Color.Transparent;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.Name = "textBox3";
            this.textBox3.ReadOnly = true;
            this.textBox3.TabStop = false;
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
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.Color.Transparent;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // TextBox6
            // 
            this.TextBox6.BackColor = System.Drawing.Color.Transparent;
            this.TextBox6.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TextBox6, "TextBox6");
            this.TextBox6.Name = "TextBox6";
            this.TextBox6.ReadOnly = true;
            this.TextBox6.TabStop = false;
            // 
            // btnHelp
            // 
            this.btnHelp.BackColor = System.Drawing.Color.Transparent;
            this.btnHelp.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_question_normal;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.btnHelp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnHelp.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnHelp.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnHelp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.Transparent;
            this.btnSetting.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_settings_normal;
            resources.ApplyResources(this.btnSetting, "btnSetting");
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnSetting.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnSetting.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = System.Drawing.Color.Transparent;
            this.btnExport.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_import_export_normal;
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            this.btnExport.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnExport.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnExport.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnExport.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = System.Drawing.Color.Transparent;
            this.btnEdit.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_edit_normal;
            resources.ApplyResources(this.btnEdit, "btnEdit");
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            this.btnEdit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnEdit.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnEdit.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnEdit.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnProfile
            // 
            this.btnProfile.BackColor = System.Drawing.Color.Transparent;
            this.btnProfile.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_new_normal;
            resources.ApplyResources(this.btnProfile, "btnProfile");
            this.btnProfile.Name = "btnProfile";
            this.btnProfile.UseVisualStyleBackColor = false;
            this.btnProfile.Click += new System.EventHandler(this.btnProfile_Click);
            this.btnProfile.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnProfile.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnProfile.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnProfile.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // btnPlay
            // 
            this.btnPlay.BackColor = System.Drawing.Color.Transparent;
            this.btnPlay.BackgroundImage = global::BELDELIX.Properties.Resources.icon_main_menu_play_normal;
            resources.ApplyResources(this.btnPlay, "btnPlay");
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.UseVisualStyleBackColor = false;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            this.btnPlay.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMouseDown);
            this.btnPlay.MouseEnter += new System.EventHandler(this.btnMouseEnter);
            this.btnPlay.MouseLeave += new System.EventHandler(this.btnMouseLeave);
            this.btnPlay.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMouseUp);
            // 
            // beldelixLabel1
            // 
            resources.ApplyResources(this.beldelixLabel1, "beldelixLabel1");
            this.beldelixLabel1.Name = "beldelixLabel1";
            this.beldelixLabel1.Paint += new System.Windows.Forms.PaintEventHandler(this.beldelixLabel1_Paint);
            // 
            // mainStart
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.beldelixLabel1);
            this.Controls.Add(this.TextBox6);
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.textBox5);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.textBox4);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.textBox3);
            this.Controls.Add(this.btnEdit);
            this.Controls.Add(this.textBox2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnProfile);
            this.Controls.Add(this.btnPlay);
            this.Name = "mainStart";
            this.Load += new System.EventHandler(this.mainStart_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BELDELIXTextBox textBox5;
        private BELDELIXButton btnSetting;
        private BELDELIXTextBox textBox4;
        private BELDELIXButton btnExport;
        private BELDELIXTextBox textBox3;
        private BELDELIXButton btnEdit;
        private BELDELIXTextBox textBox2;
        private BELDELIXTextBox textBox1;
        private BELDELIXButton btnProfile;
        private BELDELIXButton btnPlay;
        private BELDELIXTextBox TextBox6;
        private BELDELIXButton btnHelp;
        private BELDELIXLabel beldelixLabel1;
    }
}
