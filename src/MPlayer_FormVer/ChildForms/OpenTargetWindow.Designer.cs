namespace MPlayer_FormVer.ChildForms {
	partial class OpenTargetWindow {
		private System.Windows.Forms.ToolTip toolTip;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.buttonCard = new OrginalButton();
			this.buttonFolder = new OrginalButton();
			this.buttonFile = new OrginalButton();
			this.SuspendLayout();
			// 
			// buttonCard
			// 
			this.buttonCard.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCard.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonCard.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.buttonCard.DisabledBackGroundImage = null;
			this.buttonCard.DisabledImage = null;
			this.buttonCard.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCard.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonCard.ForeColor = System.Drawing.Color.White;
			this.buttonCard.Location = new System.Drawing.Point(12, 11);
			this.buttonCard.Name = "buttonCard";
			this.buttonCard.NormalBackGroundImage = null;
			this.buttonCard.NormalImage = null;
			this.buttonCard.PressedBackGroundImage = null;
			this.buttonCard.PressedImage = null;
			this.buttonCard.Size = new System.Drawing.Size(130, 40);
			this.buttonCard.TabIndex = 0;
			this.buttonCard.Text = "Card drive";
			this.buttonCard.UseVisualStyleBackColor = false;
			this.buttonCard.Click += new System.EventHandler(this.ButtonCard_Click);
			// 
			// buttonFolder
			// 
			this.buttonFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFolder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.buttonFolder.DisabledBackGroundImage = null;
			this.buttonFolder.DisabledImage = null;
			this.buttonFolder.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFolder.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonFolder.ForeColor = System.Drawing.Color.White;
			this.buttonFolder.Location = new System.Drawing.Point(12, 57);
			this.buttonFolder.Name = "buttonFolder";
			this.buttonFolder.NormalBackGroundImage = null;
			this.buttonFolder.NormalImage = null;
			this.buttonFolder.PressedBackGroundImage = null;
			this.buttonFolder.PressedImage = null;
			this.buttonFolder.Size = new System.Drawing.Size(130, 40);
			this.buttonFolder.TabIndex = 1;
			this.buttonFolder.Text = "Backup folder";
			this.buttonFolder.UseVisualStyleBackColor = false;
			this.buttonFolder.Click += new System.EventHandler(this.ButtonFolder_Click);
			// 
			// buttonFile
			// 
			this.buttonFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.buttonFile.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.buttonFile.DisabledBackGroundImage = null;
			this.buttonFile.DisabledImage = null;
			this.buttonFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonFile.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonFile.ForeColor = System.Drawing.Color.White;
			this.buttonFile.Location = new System.Drawing.Point(12, 103);
			this.buttonFile.Name = "buttonFile";
			this.buttonFile.NormalBackGroundImage = null;
			this.buttonFile.NormalImage = null;
			this.buttonFile.PressedBackGroundImage = null;
			this.buttonFile.PressedImage = null;
			this.buttonFile.Size = new System.Drawing.Size(130, 40);
			this.buttonFile.TabIndex = 2;
			this.buttonFile.Text = "File";
			this.buttonFile.UseVisualStyleBackColor = false;
			this.buttonFile.Click += new System.EventHandler(this.ButtonFile_Click);
			// 
			// OpenTargetWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this.ClientSize = new System.Drawing.Size(154, 154);
			this.Controls.Add(this.buttonFile);
			this.Controls.Add(this.buttonFolder);
			this.Controls.Add(this.buttonCard);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "OpenTargetWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.OpenTargetWindow_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OpenTargetWindow_KeyDown);
			this.ResumeLayout(false);
		}

		#endregion

		private OrginalButton buttonCard;
		private OrginalButton buttonFolder;
		private OrginalButton buttonFile;
	}
}
