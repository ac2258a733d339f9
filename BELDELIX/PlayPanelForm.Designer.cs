namespace BELDELIX
{
    partial class PlayPanelForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayPanelForm));
            this.lblClose = new System.Windows.Forms.Label();
            this.lblOutputKey = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.lblName = new BELDELIX.BELDELIXLabel();
            this.lblCopy = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblClose
            // 
            this.lblClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblClose.AutoSize = true;
            this.lblClose.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblClose.Location = new System.Drawing.Point(173, 4);
            this.lblClose.Name = "lblClose";
            this.lblClose.Size = new System.Drawing.Size(23, 15);
            this.lblClose.TabIndex = 1;
            this.lblClose.Text = "×";
            this.lblClose.Click += new System.EventHandler(this.lblClose_Click);
            // 
            // lblOutputKey
            // 
            this.lblOutputKey.AutoSize = true;
            this.lblOutputKey.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutputKey.Location = new System.Drawing.Point(4, 4);
            this.lblOutputKey.Name = "lblOutputKey";
            this.lblOutputKey.Size = new System.Drawing.Size(39, 15);
            this.lblOutputKey.TabIndex = 2;
            this.lblOutputKey.Text = "🔘✔";
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Cursor = System.Windows.Forms.Cursors.Default;
            this.lblInput.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblInput.Location = new System.Drawing.Point(4, 23);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(39, 15);
            this.lblInput.TabIndex = 3;
            this.lblInput.Text = "👀✔";
            // 
            // lblName
            // 
            this.lblName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblName.Font = new System.Drawing.Font("MS UI Gothic", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblName.Location = new System.Drawing.Point(0, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(200, 100);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "新しいパネル";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblName.Click += new System.EventHandler(this.lblName_Click);
            this.lblName.DoubleClick += new System.EventHandler(this.lblName_DoubleClick);
            this.lblName.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseDown);
            this.lblName.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseMove);
            this.lblName.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lblName_MouseUp);
            // 
            // lblCopy
            // 
            this.lblCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCopy.AutoSize = true;
            this.lblCopy.Font = new System.Drawing.Font("MS UI Gothic", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCopy.Location = new System.Drawing.Point(173, 81);
            this.lblCopy.Name = "lblCopy";
            this.lblCopy.Size = new System.Drawing.Size(23, 15);
            this.lblCopy.TabIndex = 4;
            this.lblCopy.Text = "Ⓒ";
            this.lblCopy.Click += new System.EventHandler(this.lblCopy_Click);
            // 
            // PlayPanelForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(200, 100);
            this.ControlBox = false;
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.lblInput);
            this.Controls.Add(this.lblOutputKey);
            this.Controls.Add(this.lblClose);
            this.Controls.Add(this.lblName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PlayPanelForm";
            this.Opacity = 0.5D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.TransparencyKey = System.Drawing.Color.White;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PlayPanelForm_FormClosed);
            this.Load += new System.EventHandler(this.PlayPanelForm_Load);
            this.ResizeBegin += new System.EventHandler(this.PlayPanelForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.PlayPanelForm_ResizeEnd);
            this.Resize += new System.EventHandler(this.PlayPanelForm_Resize);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private BELDELIXLabel lblName;
        private System.Windows.Forms.Label lblClose;
        private System.Windows.Forms.Label lblOutputKey;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.Label lblCopy;
    }
}
