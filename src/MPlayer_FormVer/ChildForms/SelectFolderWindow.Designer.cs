namespace MPlayer_FormVer.ChildForms {
	partial class SelectFolderWindow {
		private System.IO.FileSystemWatcher fsWatcher;

		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent() {
			this.comboList = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.labelSelectFolder = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// comboList
			// 
			this.comboList.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.comboList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboList.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.comboList.ForeColor = System.Drawing.Color.White;
			this.comboList.FormattingEnabled = true;
			this.comboList.Location = new System.Drawing.Point(12, 37);
			this.comboList.Name = "comboList";
			this.comboList.Size = new System.Drawing.Size(211, 23);
			this.comboList.TabIndex = 0;
			this.comboList.SelectedIndexChanged += new System.EventHandler(this.ComboList_SelectedIndexChanged);
			// 
			// buttonOK
			// 
			this.buttonOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.buttonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonOK.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonOK.Location = new System.Drawing.Point(47, 70);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(85, 28);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.UseVisualStyleBackColor = false;
			this.buttonOK.Click += new System.EventHandler(this.ButtonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.buttonCancel.Location = new System.Drawing.Point(138, 70);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(85, 28);
			this.buttonCancel.TabIndex = 2;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = false;
			this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			// 
			// labelSelectFolder
			// 
			this.labelSelectFolder.AutoSize = true;
			this.labelSelectFolder.Location = new System.Drawing.Point(12, 12);
			this.labelSelectFolder.Name = "labelSelectFolder";
			this.labelSelectFolder.Size = new System.Drawing.Size(155, 15);
			this.labelSelectFolder.TabIndex = 3;
			this.labelSelectFolder.Text = "Select Folder to clean up.";
			// 
			// SelectFolderWindow
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
			this.ClientSize = new System.Drawing.Size(236, 107);
			this.Controls.Add(this.labelSelectFolder);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.comboList);
			this.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectFolderWindow";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Clean up";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SelectFolderWindow_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.ComboBox comboList;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Label labelSelectFolder;
	}
}
