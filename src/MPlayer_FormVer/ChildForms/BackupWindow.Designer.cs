using MPlayer_FormVer.DataClass;
using System;
using System.Collections.Generic;
using System.IO;

namespace MPlayer_FormVer.ChildForms
{
    partial class BackupWindow
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                nullImg.Dispose();
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupWindow));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonCheckAll = new System.Windows.Forms.Button();
            this.buttonUncheckAll = new System.Windows.Forms.Button();
            this.labelDest = new System.Windows.Forms.Label();
            this.labelFolder = new System.Windows.Forms.Label();
            this.textBoxFolder = new System.Windows.Forms.TextBox();
            this.buttonExec = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelDiskFree = new System.Windows.Forms.Label();
            this.labelRequired = new System.Windows.Forms.Label();
            this.diskFree = new System.Windows.Forms.Label();
            this.diskRequired = new System.Windows.Forms.Label();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelProgress = new System.Windows.Forms.Label();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.labelBackupRoot = new System.Windows.Forms.Label();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.tripCheck = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.checks = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.infos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.thumbs = new System.Windows.Forms.DataGridViewImageColumn();
            this.events = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonCheckAll
            // 
            this.buttonCheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonCheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCheckAll.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonCheckAll.Location = new System.Drawing.Point(11, 74);
            this.buttonCheckAll.Name = "buttonCheckAll";
            this.buttonCheckAll.Size = new System.Drawing.Size(75, 25);
            this.buttonCheckAll.TabIndex = 1;
            this.buttonCheckAll.Text = "All";
            this.buttonCheckAll.UseVisualStyleBackColor = false;
            this.buttonCheckAll.Click += new System.EventHandler(this.ButtonCheckAll_Click);
            // 
            // buttonUncheckAll
            // 
            this.buttonUncheckAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonUncheckAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUncheckAll.Font = new System.Drawing.Font("メイリオ", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonUncheckAll.ForeColor = System.Drawing.Color.White;
            this.buttonUncheckAll.Location = new System.Drawing.Point(92, 74);
            this.buttonUncheckAll.Name = "buttonUncheckAll";
            this.buttonUncheckAll.Size = new System.Drawing.Size(75, 25);
            this.buttonUncheckAll.TabIndex = 2;
            this.buttonUncheckAll.Text = "Uncheck";
            this.buttonUncheckAll.UseVisualStyleBackColor = false;
            this.buttonUncheckAll.Click += new System.EventHandler(this.ButtonUncheckAll_Click);
            // 
            // labelDest
            // 
            this.labelDest.AutoSize = true;
            this.labelDest.BackColor = System.Drawing.Color.Transparent;
            this.labelDest.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDest.ForeColor = System.Drawing.Color.White;
            this.labelDest.Location = new System.Drawing.Point(12, 18);
            this.labelDest.Name = "labelDest";
            this.labelDest.Size = new System.Drawing.Size(82, 15);
            this.labelDest.TabIndex = 3;
            this.labelDest.Text = "Destination :";
            // 
            // labelFolder
            // 
            this.labelFolder.AutoSize = true;
            this.labelFolder.BackColor = System.Drawing.Color.Transparent;
            this.labelFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelFolder.ForeColor = System.Drawing.Color.White;
            this.labelFolder.Location = new System.Drawing.Point(12, 48);
            this.labelFolder.Name = "labelFolder";
            this.labelFolder.Size = new System.Drawing.Size(102, 15);
            this.labelFolder.TabIndex = 4;
            this.labelFolder.Text = "Created Folder :";
            // 
            // textBoxFolder
            // 
            this.textBoxFolder.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxFolder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.textBoxFolder.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textBoxFolder.ForeColor = System.Drawing.Color.White;
            this.textBoxFolder.Location = new System.Drawing.Point(132, 44);
            this.textBoxFolder.Name = "textBoxFolder";
            this.textBoxFolder.Size = new System.Drawing.Size(426, 23);
            this.textBoxFolder.TabIndex = 5;
            // 
            // buttonExec
            // 
            this.buttonExec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonExec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonExec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonExec.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonExec.ForeColor = System.Drawing.Color.White;
            this.buttonExec.Location = new System.Drawing.Point(366, 556);
            this.buttonExec.Name = "buttonExec";
            this.buttonExec.Size = new System.Drawing.Size(120, 28);
            this.buttonExec.TabIndex = 6;
            this.buttonExec.Text = "Execute";
            this.buttonExec.UseVisualStyleBackColor = false;
            this.buttonExec.Click += new System.EventHandler(this.ButtonExec_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCancel.Font = new System.Drawing.Font("メイリオ", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.buttonCancel.ForeColor = System.Drawing.Color.White;
            this.buttonCancel.Location = new System.Drawing.Point(492, 556);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(120, 28);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            // 
            // labelDiskFree
            // 
            this.labelDiskFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelDiskFree.AutoSize = true;
            this.labelDiskFree.BackColor = System.Drawing.Color.Transparent;
            this.labelDiskFree.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelDiskFree.ForeColor = System.Drawing.Color.White;
            this.labelDiskFree.Location = new System.Drawing.Point(11, 552);
            this.labelDiskFree.Name = "labelDiskFree";
            this.labelDiskFree.Size = new System.Drawing.Size(71, 15);
            this.labelDiskFree.TabIndex = 9;
            this.labelDiskFree.Text = "Disk Free :";
            // 
            // labelRequired
            // 
            this.labelRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelRequired.AutoSize = true;
            this.labelRequired.BackColor = System.Drawing.Color.Transparent;
            this.labelRequired.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelRequired.ForeColor = System.Drawing.Color.White;
            this.labelRequired.Location = new System.Drawing.Point(11, 572);
            this.labelRequired.Name = "labelRequired";
            this.labelRequired.Size = new System.Drawing.Size(67, 15);
            this.labelRequired.TabIndex = 10;
            this.labelRequired.Text = "Required :";
            // 
            // diskFree
            // 
            this.diskFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.diskFree.AutoSize = true;
            this.diskFree.BackColor = System.Drawing.Color.Transparent;
            this.diskFree.ForeColor = System.Drawing.Color.White;
            this.diskFree.Location = new System.Drawing.Point(113, 552);
            this.diskFree.Name = "diskFree";
            this.diskFree.Size = new System.Drawing.Size(11, 12);
            this.diskFree.TabIndex = 11;
            this.diskFree.Text = "0";
            // 
            // diskRequired
            // 
            this.diskRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.diskRequired.AutoSize = true;
            this.diskRequired.BackColor = System.Drawing.Color.Transparent;
            this.diskRequired.ForeColor = System.Drawing.Color.White;
            this.diskRequired.Location = new System.Drawing.Point(113, 574);
            this.diskRequired.Name = "diskRequired";
            this.diskRequired.Size = new System.Drawing.Size(11, 12);
            this.diskRequired.TabIndex = 12;
            this.diskRequired.Text = "0";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar.Location = new System.Drawing.Point(14, 559);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(385, 23);
            this.progressBar.TabIndex = 13;
            this.progressBar.Visible = false;
            // 
            // labelProgress
            // 
            this.labelProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelProgress.AutoSize = true;
            this.labelProgress.BackColor = System.Drawing.Color.Transparent;
            this.labelProgress.ForeColor = System.Drawing.Color.White;
            this.labelProgress.Location = new System.Drawing.Point(410, 565);
            this.labelProgress.Name = "labelProgress";
            this.labelProgress.Size = new System.Drawing.Size(21, 12);
            this.labelProgress.TabIndex = 14;
            this.labelProgress.Text = "0 %";
            this.labelProgress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelProgress.Visible = false;
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToAddRows = false;
            this.dataGrid.AllowUserToDeleteRows = false;
            this.dataGrid.AllowUserToResizeColumns = false;
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dataGrid.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dataGrid.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGrid.ColumnHeadersHeight = 20;
            this.dataGrid.ColumnHeadersVisible = false;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tripCheck,
            this.checks,
            this.infos,
            this.thumbs,
            this.events});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGrid.EnableHeadersVisualStyles = false;
            this.dataGrid.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dataGrid.Location = new System.Drawing.Point(11, 114);
            this.dataGrid.Name = "dataGrid";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGrid.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGrid.RowHeadersVisible = false;
            this.dataGrid.RowHeadersWidth = 50;
            this.dataGrid.RowTemplate.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dataGrid.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.dataGrid.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.White;
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            this.dataGrid.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.White;
            this.dataGrid.RowTemplate.Height = 21;
            this.dataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGrid.Size = new System.Drawing.Size(601, 421);
            this.dataGrid.TabIndex = 17;
            this.dataGrid.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellMouseEnter);
            this.dataGrid.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGrid_CellMouseLeave);
            this.dataGrid.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.DataGrid_CellPainting);
            // 
            // labelBackupRoot
            // 
            this.labelBackupRoot.AutoSize = true;
            this.labelBackupRoot.Font = new System.Drawing.Font("Meiryo UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labelBackupRoot.ForeColor = System.Drawing.Color.White;
            this.labelBackupRoot.Location = new System.Drawing.Point(129, 18);
            this.labelBackupRoot.Name = "labelBackupRoot";
            this.labelBackupRoot.Size = new System.Drawing.Size(22, 15);
            this.labelBackupRoot.TabIndex = 18;
            this.labelBackupRoot.Text = "---";
            // 
            // tripCheck
            // 
            this.tripCheck.FillWeight = 25F;
            this.tripCheck.HeaderText = "Trip";
            this.tripCheck.Name = "tripCheck";
            this.tripCheck.Width = 25;
            // 
            // checks
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.NullValue = false;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.checks.DefaultCellStyle = dataGridViewCellStyle4;
            this.checks.FillWeight = 25F;
            this.checks.HeaderText = "File";
            this.checks.Name = "checks";
            this.checks.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.checks.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.checks.Width = 25;
            // 
            // infos
            // 
            this.infos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            this.infos.DefaultCellStyle = dataGridViewCellStyle5;
            this.infos.FillWeight = 120F;
            this.infos.HeaderText = "FileInfo";
            this.infos.MaxInputLength = 100;
            this.infos.Name = "infos";
            this.infos.ReadOnly = true;
            // 
            // thumbs
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle6.NullValue = ((object)(resources.GetObject("dataGridViewCellStyle4.NullValue")));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.Blue;
            this.thumbs.DefaultCellStyle = dataGridViewCellStyle6;
            this.thumbs.HeaderText = "Thumbnail";
            this.thumbs.Name = "thumbs";
            this.thumbs.ReadOnly = true;
            this.thumbs.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.thumbs.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // events
            // 
            this.events.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.Blue;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.events.DefaultCellStyle = dataGridViewCellStyle7;
            this.events.FillWeight = 200F;
            this.events.HeaderText = "Events";
            this.events.MaxInputLength = 100;
            this.events.MinimumWidth = 80;
            this.events.Name = "events";
            this.events.ReadOnly = true;
            this.events.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.events.Width = 315;
            // 
            // BackupWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(66)))), ((int)(((byte)(66)))));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(624, 602);
            this.ControlBox = false;
            this.Controls.Add(this.labelBackupRoot);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.diskRequired);
            this.Controls.Add(this.diskFree);
            this.Controls.Add(this.labelRequired);
            this.Controls.Add(this.labelDiskFree);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonExec);
            this.Controls.Add(this.textBoxFolder);
            this.Controls.Add(this.labelFolder);
            this.Controls.Add(this.labelDest);
            this.Controls.Add(this.buttonUncheckAll);
            this.Controls.Add(this.buttonCheckAll);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimumSize = new System.Drawing.Size(626, 600);
            this.Name = "BackupWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "BackupWIndow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BackupWindow_FormClosing);
            this.Load += new System.EventHandler(this.BackupWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public class BackupCedInfo
        {
            public BackupCedInfo(DCFInfo dInfo)
            {
                FilePath = dInfo.InfoFilePath;
                if (File.Exists(FilePath))
                {
                    var fi = new FileInfo(FilePath);
                    FileSize = fi.Length;
                    Exists = true;
                }
                else
                {
                    FileSize = 0;
                    Exists = false;
                }
            }

            public string FilePath { get; set; }
            public long FileSize { get; set; }
            public bool Exists { get; set; }
        }

        public class BackupVideoInfo
        {
            public BackupVideoInfo(DCFInfo dInfo, Dictionary<string, string> rearList = null)
            {
                FileInfo fi = new FileInfo(dInfo.FilePath);
                Paths = dInfo.FilePath;
                FileName = Path.GetFileName(Paths);
                Parent = Path.GetFileName(Path.GetDirectoryName(Paths));
                Date = dInfo.FileDate;
                Size = fi.Length;
                Thumb = MainForm.CreateThumbFileName(Paths);
                TripID = dInfo.TripID;
                EventName = dInfo.GetEventName();
                if (rearList != null)
                {
                    if (rearList.ContainsKey(Paths) && File.Exists(rearList[Paths]))
                    {
                        RearFilePath = rearList[Paths];
                        FileInfo rfi = new FileInfo(RearFilePath);
                        RearFileSize = rfi.Length;
                    }
                    else
                    {
                        RearFilePath = string.Empty;
                        RearFileSize = 0;
                    }

                }
                // Thumbnail for SmartPhone
                // フロント
                var ft = new FileTreat();
                Thumb4SpFront = ft.GetThumb4SmartPhonePath(Paths);
                if (File.Exists(Thumb4SpFront))
                {
                    FileInfo tfi = new FileInfo(Thumb4SpFront);
                    Thumb4SpFrontSize = tfi.Length;
                }
                else
                {
                    Thumb4SpFront = string.Empty;
                    Thumb4SpFrontSize = 0;
                }
                // リア
                if (!string.IsNullOrEmpty(RearFilePath))
                {
                    Thumb4SpRear = ft.GetThumb4SmartPhonePath(RearFilePath);
                    if (File.Exists(Thumb4SpRear))
                    {
                        FileInfo tfi = new FileInfo(Thumb4SpRear);
                        Thumb4SpRearSize = tfi.Length;
                    }
                    else
                    {
                        Thumb4SpRear = string.Empty;
                        Thumb4SpRearSize = 0;
                    }
                }
                else
                {
                    Thumb4SpRear = string.Empty;
                    Thumb4SpRearSize = 0;
                }
            }
            public string Paths { get; set; }
            public string FileName { get; set; }
            public string Parent { get; set; }
            public string CedPath { get; set; }
            public string Thumb4SpFront { get; set; }
            public long Thumb4SpFrontSize { get; set; }
            public string Thumb4SpRear { get; set; }
            public long Thumb4SpRearSize { get; set; }
            public string Thumb { get; set; }
            public DateTime Date { get; set; }
            public long Size { get; set; }
            public string TripID { get; set; }
            public bool FirstOfTrip { get; set; }
            public string EventName { get; set; }
            public string RearFilePath { get; set; }
            public long RearFileSize { get; set; }
        }

        private System.Windows.Forms.Button buttonCheckAll;
        private System.Windows.Forms.Button buttonUncheckAll;
        private System.Windows.Forms.Label labelDest;
        private System.Windows.Forms.Label labelFolder;
        private System.Windows.Forms.TextBox textBoxFolder;
        private System.Windows.Forms.Button buttonExec;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelDiskFree;
        private System.Windows.Forms.Label labelRequired;
        private System.Windows.Forms.Label diskFree;
        private System.Windows.Forms.Label diskRequired;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label labelProgress;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.Label labelBackupRoot;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn tripCheck;
        private System.Windows.Forms.DataGridViewCheckBoxColumn checks;
        private System.Windows.Forms.DataGridViewTextBoxColumn infos;
        private System.Windows.Forms.DataGridViewImageColumn thumbs;
        private System.Windows.Forms.DataGridViewTextBoxColumn events;
    }
}
