namespace MPlayer_FormVer.ChildForms
{
    partial class PlayListWindow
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
            if (disposing)
            {
                nullImg.Dispose();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            OriginalTabControl.TabProperties tabProperties1 = new OriginalTabControl.TabProperties();
            OriginalTabControl.Borders borders1 = new OriginalTabControl.Borders();
            OriginalTabControl.TabProperties tabProperties2 = new OriginalTabControl.TabProperties();
            OriginalTabControl.Borders borders2 = new OriginalTabControl.Borders();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PlayListWindow));
            this.tabPlaylist = new OriginalTabControl();
            this.tabTripsDataGrid = new System.Windows.Forms.TabPage();
            this.dGridTrip = new System.Windows.Forms.DataGridView();
            this.tripInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tripThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabFilesDataGrid = new System.Windows.Forms.TabPage();
            this.dGridFile = new System.Windows.Forms.DataGridView();
            this.fileInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fileThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabManualsDataGrid = new System.Windows.Forms.TabPage();
            this.dGridManual = new System.Windows.Forms.DataGridView();
            this.manualInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manualThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabEventsDataGrid = new System.Windows.Forms.TabPage();
            this.dGridEvent = new System.Windows.Forms.DataGridView();
            this.eventInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.eventThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabParkEvent = new System.Windows.Forms.TabPage();
            this.dGridParkEvent = new System.Windows.Forms.DataGridView();
            this.parkEventInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parkEventThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabParkAlways = new System.Windows.Forms.TabPage();
            this.dGridParkAlways = new System.Windows.Forms.DataGridView();
            this.parkAlwaysInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parkAlwaysThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabPictureDataGrid = new System.Windows.Forms.TabPage();
            this.dGridPicture = new System.Windows.Forms.DataGridView();
            this.picInfoTextCol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.picThumbCol = new System.Windows.Forms.DataGridViewImageColumn();
            this.tabPlaylist.SuspendLayout();
            this.tabTripsDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridTrip)).BeginInit();
            this.tabFilesDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridFile)).BeginInit();
            this.tabManualsDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridManual)).BeginInit();
            this.tabEventsDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridEvent)).BeginInit();
            this.tabParkEvent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridParkEvent)).BeginInit();
            this.tabParkAlways.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridParkAlways)).BeginInit();
            this.tabPictureDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dGridPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPlaylist
            // 
            tabProperties1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            borders1.Color = System.Drawing.Color.Gray;
            borders1.Width = 1F;
            tabProperties1.Border = borders1;
            tabProperties1.TextColor = System.Drawing.Color.White;
            this.tabPlaylist.ActiveTabs = tabProperties1;
            this.tabPlaylist.BgColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
            this.tabPlaylist.Controls.Add(this.tabTripsDataGrid);
            this.tabPlaylist.Controls.Add(this.tabFilesDataGrid);
            this.tabPlaylist.Controls.Add(this.tabManualsDataGrid);
            this.tabPlaylist.Controls.Add(this.tabEventsDataGrid);
            this.tabPlaylist.Controls.Add(this.tabParkEvent);
            this.tabPlaylist.Controls.Add(this.tabParkAlways);
            this.tabPlaylist.Controls.Add(this.tabPictureDataGrid);
            this.tabPlaylist.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabPlaylist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPlaylist.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabPlaylist.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.tabPlaylist.ItemSize = new System.Drawing.Size(60, 30);
            this.tabPlaylist.Location = new System.Drawing.Point(0, 0);
            this.tabPlaylist.Margin = new System.Windows.Forms.Padding(0);
            this.tabPlaylist.Multiline = true;
            this.tabPlaylist.Name = "tabPlaylist";
            tabProperties2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(6)))), ((int)(((byte)(6)))), ((int)(((byte)(6)))));
            borders2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            borders2.Width = 1F;
            tabProperties2.Border = borders2;
            tabProperties2.TextColor = System.Drawing.Color.FromArgb(((int)(((byte)(160)))), ((int)(((byte)(160)))), ((int)(((byte)(160)))));
            this.tabPlaylist.NormalTabs = tabProperties2;
            this.tabPlaylist.SelectedIndex = 0;
            this.tabPlaylist.Size = new System.Drawing.Size(425, 417);
            this.tabPlaylist.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabPlaylist.TabIndex = 3;
            this.tabPlaylist.TabSize = new System.Drawing.Size(60, 30);
            // 
            // tabTripsDataGrid
            // 
            this.tabTripsDataGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabTripsDataGrid.Controls.Add(this.dGridTrip);
            this.tabTripsDataGrid.ForeColor = System.Drawing.Color.White;
            this.tabTripsDataGrid.Location = new System.Drawing.Point(4, 34);
            this.tabTripsDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tabTripsDataGrid.Name = "tabTripsDataGrid";
            this.tabTripsDataGrid.Size = new System.Drawing.Size(417, 379);
            this.tabTripsDataGrid.TabIndex = 5;
            this.tabTripsDataGrid.Text = "Trips";
            // 
            // dGridTrip
            // 
            this.dGridTrip.AllowUserToAddRows = false;
            this.dGridTrip.AllowUserToDeleteRows = false;
            this.dGridTrip.AllowUserToResizeColumns = false;
            this.dGridTrip.AllowUserToResizeRows = false;
            this.dGridTrip.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridTrip.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridTrip.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridTrip.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridTrip.ColumnHeadersVisible = false;
            this.dGridTrip.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tripInfoTextCol,
            this.tripThumbCol});
            this.dGridTrip.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridTrip.DefaultCellStyle = dataGridViewCellStyle1;
            this.dGridTrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridTrip.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridTrip.Location = new System.Drawing.Point(0, 0);
            this.dGridTrip.Margin = new System.Windows.Forms.Padding(0);
            this.dGridTrip.MultiSelect = false;
            this.dGridTrip.Name = "dGridTrip";
            this.dGridTrip.RowHeadersVisible = false;
            this.dGridTrip.RowTemplate.Height = 21;
            this.dGridTrip.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridTrip.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridTrip.Size = new System.Drawing.Size(417, 379);
            this.dGridTrip.TabIndex = 1;
            this.dGridTrip.VirtualMode = true;
            // 
            // tripInfoTextCol
            // 
            this.tripInfoTextCol.HeaderText = "Info";
            this.tripInfoTextCol.Name = "tripInfoTextCol";
            this.tripInfoTextCol.ReadOnly = true;
            this.tripInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // tripThumbCol
            // 
            this.tripThumbCol.HeaderText = "Thumbnail";
            this.tripThumbCol.Name = "tripThumbCol";
            this.tripThumbCol.ReadOnly = true;
            this.tripThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.tripThumbCol.Width = 160;
            // 
            // tabFilesDataGrid
            // 
            this.tabFilesDataGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabFilesDataGrid.Controls.Add(this.dGridFile);
            this.tabFilesDataGrid.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabFilesDataGrid.ForeColor = System.Drawing.Color.White;
            this.tabFilesDataGrid.Location = new System.Drawing.Point(4, 34);
            this.tabFilesDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tabFilesDataGrid.Name = "tabFilesDataGrid";
            this.tabFilesDataGrid.Size = new System.Drawing.Size(417, 379);
            this.tabFilesDataGrid.TabIndex = 2;
            this.tabFilesDataGrid.Text = "Files";
            // 
            // dGridFile
            // 
            this.dGridFile.AllowUserToAddRows = false;
            this.dGridFile.AllowUserToDeleteRows = false;
            this.dGridFile.AllowUserToResizeColumns = false;
            this.dGridFile.AllowUserToResizeRows = false;
            this.dGridFile.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridFile.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridFile.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridFile.ColumnHeadersVisible = false;
            this.dGridFile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fileInfoTextCol,
            this.fileThumbCol});
            this.dGridFile.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridFile.DefaultCellStyle = dataGridViewCellStyle2;
            this.dGridFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridFile.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridFile.Location = new System.Drawing.Point(0, 0);
            this.dGridFile.Margin = new System.Windows.Forms.Padding(0);
            this.dGridFile.MultiSelect = false;
            this.dGridFile.Name = "dGridFile";
            this.dGridFile.RowHeadersVisible = false;
            this.dGridFile.RowTemplate.Height = 21;
            this.dGridFile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridFile.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridFile.Size = new System.Drawing.Size(417, 379);
            this.dGridFile.TabIndex = 0;
            this.dGridFile.VirtualMode = true;
            // 
            // fileInfoTextCol
            // 
            this.fileInfoTextCol.HeaderText = "Info";
            this.fileInfoTextCol.Name = "fileInfoTextCol";
            this.fileInfoTextCol.ReadOnly = true;
            this.fileInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // fileThumbCol
            // 
            this.fileThumbCol.HeaderText = "Thumbnail";
            this.fileThumbCol.Name = "fileThumbCol";
            this.fileThumbCol.ReadOnly = true;
            this.fileThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.fileThumbCol.Width = 160;
            // 
            // tabManualsDataGrid
            // 
            this.tabManualsDataGrid.Controls.Add(this.dGridManual);
            this.tabManualsDataGrid.Location = new System.Drawing.Point(4, 34);
            this.tabManualsDataGrid.Name = "tabManualsDataGrid";
            this.tabManualsDataGrid.Size = new System.Drawing.Size(417, 379);
            this.tabManualsDataGrid.TabIndex = 8;
            this.tabManualsDataGrid.Text = "Manual";
            this.tabManualsDataGrid.UseVisualStyleBackColor = true;
            // 
            // dGridManual
            // 
            this.dGridManual.AllowUserToAddRows = false;
            this.dGridManual.AllowUserToDeleteRows = false;
            this.dGridManual.AllowUserToResizeColumns = false;
            this.dGridManual.AllowUserToResizeRows = false;
            this.dGridManual.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridManual.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridManual.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridManual.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridManual.ColumnHeadersVisible = false;
            this.dGridManual.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.manualInfoTextCol,
            this.manualThumbCol});
            this.dGridManual.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridManual.DefaultCellStyle = dataGridViewCellStyle3;
            this.dGridManual.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridManual.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridManual.Location = new System.Drawing.Point(0, 0);
            this.dGridManual.Margin = new System.Windows.Forms.Padding(0);
            this.dGridManual.MultiSelect = false;
            this.dGridManual.Name = "dGridManual";
            this.dGridManual.RowHeadersVisible = false;
            this.dGridManual.RowTemplate.Height = 21;
            this.dGridManual.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridManual.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridManual.Size = new System.Drawing.Size(417, 379);
            this.dGridManual.TabIndex = 2;
            this.dGridManual.VirtualMode = true;
            // 
            // manualInfoTextCol
            // 
            this.manualInfoTextCol.HeaderText = "Info";
            this.manualInfoTextCol.Name = "manualInfoTextCol";
            this.manualInfoTextCol.ReadOnly = true;
            this.manualInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // manualThumbCol
            // 
            this.manualThumbCol.HeaderText = "Thumbnail";
            this.manualThumbCol.Name = "manualThumbCol";
            this.manualThumbCol.ReadOnly = true;
            this.manualThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.manualThumbCol.Width = 160;
            // 
            // tabEventsDataGrid
            // 
            this.tabEventsDataGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(32)))), ((int)(((byte)(32)))));
            this.tabEventsDataGrid.Controls.Add(this.dGridEvent);
            this.tabEventsDataGrid.ForeColor = System.Drawing.Color.White;
            this.tabEventsDataGrid.Location = new System.Drawing.Point(4, 34);
            this.tabEventsDataGrid.Margin = new System.Windows.Forms.Padding(0);
            this.tabEventsDataGrid.Name = "tabEventsDataGrid";
            this.tabEventsDataGrid.Size = new System.Drawing.Size(417, 379);
            this.tabEventsDataGrid.TabIndex = 3;
            this.tabEventsDataGrid.Text = "Events";
            // 
            // dGridEvent
            // 
            this.dGridEvent.AllowUserToAddRows = false;
            this.dGridEvent.AllowUserToDeleteRows = false;
            this.dGridEvent.AllowUserToResizeColumns = false;
            this.dGridEvent.AllowUserToResizeRows = false;
            this.dGridEvent.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridEvent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridEvent.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridEvent.ColumnHeadersVisible = false;
            this.dGridEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.eventInfoTextCol,
            this.eventThumbCol});
            this.dGridEvent.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridEvent.DefaultCellStyle = dataGridViewCellStyle4;
            this.dGridEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridEvent.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridEvent.Location = new System.Drawing.Point(0, 0);
            this.dGridEvent.Margin = new System.Windows.Forms.Padding(0);
            this.dGridEvent.MultiSelect = false;
            this.dGridEvent.Name = "dGridEvent";
            this.dGridEvent.RowHeadersVisible = false;
            this.dGridEvent.RowTemplate.Height = 21;
            this.dGridEvent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridEvent.Size = new System.Drawing.Size(417, 379);
            this.dGridEvent.TabIndex = 1;
            this.dGridEvent.VirtualMode = true;
            // 
            // eventInfoTextCol
            // 
            this.eventInfoTextCol.HeaderText = "Info";
            this.eventInfoTextCol.Name = "eventInfoTextCol";
            this.eventInfoTextCol.ReadOnly = true;
            this.eventInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // eventThumbCol
            // 
            this.eventThumbCol.HeaderText = "Thumbnail";
            this.eventThumbCol.Name = "eventThumbCol";
            this.eventThumbCol.ReadOnly = true;
            this.eventThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.eventThumbCol.Width = 160;
            // 
            // tabParkEvent
            // 
            this.tabParkEvent.Controls.Add(this.dGridParkEvent);
            this.tabParkEvent.Location = new System.Drawing.Point(4, 34);
            this.tabParkEvent.Name = "tabParkEvent";
            this.tabParkEvent.Size = new System.Drawing.Size(417, 379);
            this.tabParkEvent.TabIndex = 6;
            this.tabParkEvent.Text = "Park rec";
            this.tabParkEvent.UseVisualStyleBackColor = true;
            // 
            // dGridParkEvent
            // 
            this.dGridParkEvent.AllowUserToAddRows = false;
            this.dGridParkEvent.AllowUserToDeleteRows = false;
            this.dGridParkEvent.AllowUserToResizeColumns = false;
            this.dGridParkEvent.AllowUserToResizeRows = false;
            this.dGridParkEvent.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridParkEvent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridParkEvent.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridParkEvent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridParkEvent.ColumnHeadersVisible = false;
            this.dGridParkEvent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parkEventInfoTextCol,
            this.parkEventThumbCol});
            this.dGridParkEvent.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridParkEvent.DefaultCellStyle = dataGridViewCellStyle5;
            this.dGridParkEvent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridParkEvent.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridParkEvent.Location = new System.Drawing.Point(0, 0);
            this.dGridParkEvent.Margin = new System.Windows.Forms.Padding(0);
            this.dGridParkEvent.MultiSelect = false;
            this.dGridParkEvent.Name = "dGridParkEvent";
            this.dGridParkEvent.RowHeadersVisible = false;
            this.dGridParkEvent.RowTemplate.Height = 21;
            this.dGridParkEvent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridParkEvent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridParkEvent.Size = new System.Drawing.Size(417, 379);
            this.dGridParkEvent.TabIndex = 2;
            this.dGridParkEvent.VirtualMode = true;
            // 
            // parkEventInfoTextCol
            // 
            this.parkEventInfoTextCol.HeaderText = "Info";
            this.parkEventInfoTextCol.Name = "parkEventInfoTextCol";
            this.parkEventInfoTextCol.ReadOnly = true;
            this.parkEventInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // parkEventThumbCol
            // 
            this.parkEventThumbCol.HeaderText = "Thumbnail";
            this.parkEventThumbCol.Name = "parkEventThumbCol";
            this.parkEventThumbCol.ReadOnly = true;
            this.parkEventThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.parkEventThumbCol.Width = 160;
            // 
            // tabParkAlways
            // 
            this.tabParkAlways.Controls.Add(this.dGridParkAlways);
            this.tabParkAlways.Location = new System.Drawing.Point(4, 34);
            this.tabParkAlways.Name = "tabParkAlways";
            this.tabParkAlways.Size = new System.Drawing.Size(417, 379);
            this.tabParkAlways.TabIndex = 7;
            this.tabParkAlways.Text = "Park always";
            this.tabParkAlways.UseVisualStyleBackColor = true;
            // 
            // dGridParkAlways
            // 
            this.dGridParkAlways.AllowUserToAddRows = false;
            this.dGridParkAlways.AllowUserToDeleteRows = false;
            this.dGridParkAlways.AllowUserToResizeColumns = false;
            this.dGridParkAlways.AllowUserToResizeRows = false;
            this.dGridParkAlways.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridParkAlways.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridParkAlways.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridParkAlways.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridParkAlways.ColumnHeadersVisible = false;
            this.dGridParkAlways.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.parkAlwaysInfoTextCol,
            this.parkAlwaysThumbCol});
            this.dGridParkAlways.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridParkAlways.DefaultCellStyle = dataGridViewCellStyle6;
            this.dGridParkAlways.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridParkAlways.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridParkAlways.Location = new System.Drawing.Point(0, 0);
            this.dGridParkAlways.Margin = new System.Windows.Forms.Padding(0);
            this.dGridParkAlways.MultiSelect = false;
            this.dGridParkAlways.Name = "dGridParkAlways";
            this.dGridParkAlways.RowHeadersVisible = false;
            this.dGridParkAlways.RowTemplate.Height = 21;
            this.dGridParkAlways.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridParkAlways.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridParkAlways.Size = new System.Drawing.Size(417, 379);
            this.dGridParkAlways.TabIndex = 3;
            this.dGridParkAlways.VirtualMode = true;
            // 
            // parkAlwaysInfoTextCol
            // 
            this.parkAlwaysInfoTextCol.HeaderText = "Info";
            this.parkAlwaysInfoTextCol.Name = "parkAlwaysInfoTextCol";
            this.parkAlwaysInfoTextCol.ReadOnly = true;
            this.parkAlwaysInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // parkAlwaysThumbCol
            // 
            this.parkAlwaysThumbCol.HeaderText = "Thumbnail";
            this.parkAlwaysThumbCol.Name = "parkAlwaysThumbCol";
            this.parkAlwaysThumbCol.ReadOnly = true;
            this.parkAlwaysThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.parkAlwaysThumbCol.Width = 160;
            // 
            // tabPictureDataGrid
            // 
            this.tabPictureDataGrid.Controls.Add(this.dGridPicture);
            this.tabPictureDataGrid.Location = new System.Drawing.Point(4, 34);
            this.tabPictureDataGrid.Name = "tabPictureDataGrid";
            this.tabPictureDataGrid.Size = new System.Drawing.Size(417, 379);
            this.tabPictureDataGrid.TabIndex = 4;
            this.tabPictureDataGrid.Text = "Picture";
            this.tabPictureDataGrid.UseVisualStyleBackColor = true;
            // 
            // dGridPicture
            // 
            this.dGridPicture.AllowUserToAddRows = false;
            this.dGridPicture.AllowUserToDeleteRows = false;
            this.dGridPicture.AllowUserToResizeColumns = false;
            this.dGridPicture.AllowUserToResizeRows = false;
            this.dGridPicture.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            this.dGridPicture.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dGridPicture.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.SingleHorizontal;
            this.dGridPicture.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dGridPicture.ColumnHeadersVisible = false;
            this.dGridPicture.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.picInfoTextCol,
            this.picThumbCol});
            this.dGridPicture.Cursor = System.Windows.Forms.Cursors.Default;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(48)))), ((int)(((byte)(48)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Meiryo UI", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(158)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dGridPicture.DefaultCellStyle = dataGridViewCellStyle7;
            this.dGridPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dGridPicture.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dGridPicture.Location = new System.Drawing.Point(0, 0);
            this.dGridPicture.Margin = new System.Windows.Forms.Padding(0);
            this.dGridPicture.MultiSelect = false;
            this.dGridPicture.Name = "dGridPicture";
            this.dGridPicture.RowHeadersVisible = false;
            this.dGridPicture.RowTemplate.Height = 21;
            this.dGridPicture.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dGridPicture.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dGridPicture.Size = new System.Drawing.Size(417, 379);
            this.dGridPicture.TabIndex = 2;
            this.dGridPicture.VirtualMode = true;
            // 
            // picInfoTextCol
            // 
            this.picInfoTextCol.HeaderText = "Info";
            this.picInfoTextCol.Name = "picInfoTextCol";
            this.picInfoTextCol.ReadOnly = true;
            this.picInfoTextCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // picThumbCol
            // 
            this.picThumbCol.HeaderText = "Thumbnail";
            this.picThumbCol.Name = "picThumbCol";
            this.picThumbCol.ReadOnly = true;
            this.picThumbCol.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.picThumbCol.Width = 160;
            // 
            // PlayListWindow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.tabPlaylist);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Meiryo UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "PlayListWindow";
            this.Size = new System.Drawing.Size(425, 417);
            this.Load += new System.EventHandler(this.PlayListWindow_Load);
            this.tabPlaylist.ResumeLayout(false);
            this.tabTripsDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridTrip)).EndInit();
            this.tabFilesDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridFile)).EndInit();
            this.tabManualsDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridManual)).EndInit();
            this.tabEventsDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridEvent)).EndInit();
            this.tabParkEvent.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridParkEvent)).EndInit();
            this.tabParkAlways.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridParkAlways)).EndInit();
            this.tabPictureDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dGridPicture)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabPage tabEventsDataGrid;
        private System.Windows.Forms.DataGridView dGridEvent;
        private System.Windows.Forms.TabPage tabFilesDataGrid;
        private System.Windows.Forms.DataGridView dGridFile;
        private OriginalTabControl tabPlaylist;
        private System.Windows.Forms.TabPage tabPictureDataGrid;
        private System.Windows.Forms.DataGridView dGridPicture;
        private System.Windows.Forms.TabPage tabTripsDataGrid;
        private System.Windows.Forms.DataGridView dGridTrip;
        private System.Windows.Forms.DataGridViewTextBoxColumn fileInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn fileThumbCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn eventInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn eventThumbCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn picInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn picThumbCol;
        private System.Windows.Forms.TabPage tabParkEvent;
        private System.Windows.Forms.TabPage tabParkAlways;
        private System.Windows.Forms.DataGridView dGridParkEvent;
        private System.Windows.Forms.DataGridViewTextBoxColumn parkEventInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn parkEventThumbCol;
        private System.Windows.Forms.DataGridView dGridParkAlways;
        private System.Windows.Forms.DataGridViewTextBoxColumn parkAlwaysInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn parkAlwaysThumbCol;
        private System.Windows.Forms.DataGridViewTextBoxColumn tripInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn tripThumbCol;
        private System.Windows.Forms.TabPage tabManualsDataGrid;
        private System.Windows.Forms.DataGridView dGridManual;
        private System.Windows.Forms.DataGridViewTextBoxColumn manualInfoTextCol;
        private System.Windows.Forms.DataGridViewImageColumn manualThumbCol;
    }
}
