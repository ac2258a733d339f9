namespace RestoreDriver
{
    partial class MainForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpMain = new System.Windows.Forms.TabPage();
            this.tbInstancePost = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbInstanceMain = new System.Windows.Forms.TextBox();
            this.btnProcess = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.tpDetail = new System.Windows.Forms.TabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cbConnected = new System.Windows.Forms.CheckBox();
            this.btnScan = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tbRemove = new System.Windows.Forms.TextBox();
            this.btnRemove = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tbInstances = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbSearch1 = new System.Windows.Forms.TextBox();
            this.tbSearch2 = new System.Windows.Forms.TextBox();
            this.tbSearch3 = new System.Windows.Forms.TextBox();
            this.btnLookup = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tpStdOut = new System.Windows.Forms.TabPage();
            this.tbStdout = new System.Windows.Forms.TextBox();
            this.tpStdError = new System.Windows.Forms.TabPage();
            this.tbStderr = new System.Windows.Forms.TextBox();
            this.tabControl1.SuspendLayout();
            this.tpMain.SuspendLayout();
            this.tpDetail.SuspendLayout();
            this.tpStdOut.SuspendLayout();
            this.tpStdError.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpMain);
            this.tabControl1.Controls.Add(this.tpDetail);
            this.tabControl1.Controls.Add(this.tpStdOut);
            this.tabControl1.Controls.Add(this.tpStdError);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tpMain
            // 
            this.tpMain.Controls.Add(this.tbInstancePost);
            this.tpMain.Controls.Add(this.label6);
            this.tpMain.Controls.Add(this.tbInstanceMain);
            this.tpMain.Controls.Add(this.btnProcess);
            this.tpMain.Controls.Add(this.label5);
            resources.ApplyResources(this.tpMain, "tpMain");
            this.tpMain.Name = "tpMain";
            this.tpMain.UseVisualStyleBackColor = true;
            // 
            // tbInstancePost
            // 
            resources.ApplyResources(this.tbInstancePost, "tbInstancePost");
            this.tbInstancePost.Name = "tbInstancePost";
            this.tbInstancePost.ReadOnly = true;
            this.tbInstancePost.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // tbInstanceMain
            // 
            resources.ApplyResources(this.tbInstanceMain, "tbInstanceMain");
            this.tbInstanceMain.Name = "tbInstanceMain";
            this.tbInstanceMain.ReadOnly = true;
            this.tbInstanceMain.TabStop = false;
            // 
            // btnProcess
            // 
            resources.ApplyResources(this.btnProcess, "btnProcess");
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // tpDetail
            // 
            this.tpDetail.Controls.Add(this.label9);
            this.tpDetail.Controls.Add(this.label8);
            this.tpDetail.Controls.Add(this.label7);
            this.tpDetail.Controls.Add(this.cbConnected);
            this.tpDetail.Controls.Add(this.btnScan);
            this.tpDetail.Controls.Add(this.label4);
            this.tpDetail.Controls.Add(this.tbRemove);
            this.tpDetail.Controls.Add(this.btnRemove);
            this.tpDetail.Controls.Add(this.label3);
            this.tpDetail.Controls.Add(this.tbInstances);
            this.tpDetail.Controls.Add(this.label2);
            this.tpDetail.Controls.Add(this.tbSearch1);
            this.tpDetail.Controls.Add(this.tbSearch2);
            this.tpDetail.Controls.Add(this.tbSearch3);
            this.tpDetail.Controls.Add(this.btnLookup);
            this.tpDetail.Controls.Add(this.label1);
            resources.ApplyResources(this.tpDetail, "tpDetail");
            this.tpDetail.Name = "tpDetail";
            this.tpDetail.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // cbConnected
            // 
            resources.ApplyResources(this.cbConnected, "cbConnected");
            this.cbConnected.Name = "cbConnected";
            this.cbConnected.UseVisualStyleBackColor = true;
            // 
            // btnScan
            // 
            resources.ApplyResources(this.btnScan, "btnScan");
            this.btnScan.Name = "btnScan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // tbRemove
            // 
            resources.ApplyResources(this.tbRemove, "tbRemove");
            this.tbRemove.Name = "tbRemove";
            this.tbRemove.ReadOnly = true;
            this.tbRemove.TabStop = false;
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // tbInstances
            // 
            resources.ApplyResources(this.tbInstances, "tbInstances");
            this.tbInstances.Name = "tbInstances";
            this.tbInstances.ReadOnly = true;
            this.tbInstances.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tbSearch1
            // 
            resources.ApplyResources(this.tbSearch1, "tbSearch1");
            this.tbSearch1.Name = "tbSearch1";
            // 
            // tbSearch2
            // 
            resources.ApplyResources(this.tbSearch2, "tbSearch2");
            this.tbSearch2.Name = "tbSearch2";
            // 
            // tbSearch3
            // 
            resources.ApplyResources(this.tbSearch3, "tbSearch3");
            this.tbSearch3.Name = "tbSearch3";
            // 
            // btnLookup
            // 
            resources.ApplyResources(this.btnLookup, "btnLookup");
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // tpStdOut
            // 
            this.tpStdOut.Controls.Add(this.tbStdout);
            resources.ApplyResources(this.tpStdOut, "tpStdOut");
            this.tpStdOut.Name = "tpStdOut";
            this.tpStdOut.UseVisualStyleBackColor = true;
            this.tpStdOut.Enter += new System.EventHandler(this.tpStdOut_Enter);
            // 
            // tbStdout
            // 
            resources.ApplyResources(this.tbStdout, "tbStdout");
            this.tbStdout.Name = "tbStdout";
            this.tbStdout.ReadOnly = true;
            this.tbStdout.TabStop = false;
            this.tbStdout.TextChanged += new System.EventHandler(this.tbStdout_TextChanged);
            // 
            // tpStdError
            // 
            this.tpStdError.Controls.Add(this.tbStderr);
            resources.ApplyResources(this.tpStdError, "tpStdError");
            this.tpStdError.Name = "tpStdError";
            this.tpStdError.UseVisualStyleBackColor = true;
            this.tpStdError.Enter += new System.EventHandler(this.tpStdError_Enter);
            // 
            // tbStderr
            // 
            resources.ApplyResources(this.tbStderr, "tbStderr");
            this.tbStderr.Name = "tbStderr";
            this.tbStderr.ReadOnly = true;
            this.tbStderr.TabStop = false;
            this.tbStderr.TextChanged += new System.EventHandler(this.tbStderr_TextChanged);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl1);
            this.Name = "MainForm";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpMain.ResumeLayout(false);
            this.tpMain.PerformLayout();
            this.tpDetail.ResumeLayout(false);
            this.tpDetail.PerformLayout();
            this.tpStdOut.ResumeLayout(false);
            this.tpStdOut.PerformLayout();
            this.tpStdError.ResumeLayout(false);
            this.tpStdError.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpDetail;
        private System.Windows.Forms.TabPage tpStdOut;
        private System.Windows.Forms.TabPage tpStdError;
        private System.Windows.Forms.TextBox tbStderr;
        private System.Windows.Forms.TextBox tbInstances;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbSearch1;
        private System.Windows.Forms.TextBox tbSearch2;
        private System.Windows.Forms.TextBox tbSearch3;
        private System.Windows.Forms.Button btnLookup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbStdout;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbRemove;
        private System.Windows.Forms.CheckBox cbConnected;
        private System.Windows.Forms.TabPage tpMain;
        private System.Windows.Forms.TextBox tbInstanceMain;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbInstancePost;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
    }
}
