namespace s11Editor.FaceEditor
{
    partial class MainForm
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.toolStripStatusLabelCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFileName = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addFaceAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lastLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nextNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageImage = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStripFlow = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addAToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.comboBoxPage = new System.Windows.Forms.ComboBox();
            this.tabPageList = new System.Windows.Forms.TabPage();
            this.dataGridView = new System.Windows.Forms.DataGridView();
            this.ID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Type = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.CutinNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LargeImageAddr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LargeImageLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LargeImageColorBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LargeImageSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallRImageAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallRImageLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallRImageColorBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallRImageSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallLImageAddress = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallLImageLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallLImageColorBit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SmallLImageSize = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MiddleImagePosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageBase = new System.Windows.Forms.TabPage();
            this.buttonReset = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.numericUpDownFaceCount = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownInitialFaceID = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStripFace = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.importMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.copyCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.clearCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.buttonNextPage = new NonFocusButton();
            this.buttonPrePage = new NonFocusButton();
            this.statusStrip.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPageImage.SuspendLayout();
            this.contextMenuStripFlow.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabPageList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).BeginInit();
            this.tabPageBase.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFaceCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialFaceID)).BeginInit();
            this.contextMenuStripFace.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripProgressBar,
            this.toolStripStatusLabelCount,
            this.toolStripStatusLabelFileName});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            resources.ApplyResources(this.toolStripProgressBar, "toolStripProgressBar");
            this.toolStripProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // toolStripStatusLabelCount
            // 
            this.toolStripStatusLabelCount.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.toolStripStatusLabelCount.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabelCount.Name = "toolStripStatusLabelCount";
            this.toolStripStatusLabelCount.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            resources.ApplyResources(this.toolStripStatusLabelCount, "toolStripStatusLabelCount");
            // 
            // toolStripStatusLabelFileName
            // 
            this.toolStripStatusLabelFileName.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripStatusLabelFileName.Name = "toolStripStatusLabelFileName";
            resources.ApplyResources(this.toolStripStatusLabelFileName, "toolStripStatusLabelFileName");
            this.toolStripStatusLabelFileName.Spring = true;
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.editEToolStripMenuItem,
            this.viewVToolStripMenuItem,
            this.toolTToolStripMenuItem,
            this.helpHToolStripMenuItem});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newNToolStripMenuItem,
            this.openOToolStripMenuItem,
            this.saveSToolStripMenuItem,
            this.saveAsAToolStripMenuItem,
            this.toolStripMenuItem,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
            // 
            // newNToolStripMenuItem
            // 
            this.newNToolStripMenuItem.Name = "newNToolStripMenuItem";
            resources.ApplyResources(this.newNToolStripMenuItem, "newNToolStripMenuItem");
            this.newNToolStripMenuItem.Click += new System.EventHandler(this.newNToolStripMenuItem_Click);
            // 
            // openOToolStripMenuItem
            // 
            this.openOToolStripMenuItem.Name = "openOToolStripMenuItem";
            resources.ApplyResources(this.openOToolStripMenuItem, "openOToolStripMenuItem");
            this.openOToolStripMenuItem.Click += new System.EventHandler(this.openOToolStripMenuItem_Click);
            // 
            // saveSToolStripMenuItem
            // 
            this.saveSToolStripMenuItem.Name = "saveSToolStripMenuItem";
            resources.ApplyResources(this.saveSToolStripMenuItem, "saveSToolStripMenuItem");
            this.saveSToolStripMenuItem.Click += new System.EventHandler(this.saveSToolStripMenuItem_Click);
            // 
            // saveAsAToolStripMenuItem
            // 
            this.saveAsAToolStripMenuItem.Name = "saveAsAToolStripMenuItem";
            resources.ApplyResources(this.saveAsAToolStripMenuItem, "saveAsAToolStripMenuItem");
            this.saveAsAToolStripMenuItem.Click += new System.EventHandler(this.saveAsAToolStripMenuItem_Click);
            // 
            // toolStripMenuItem
            // 
            this.toolStripMenuItem.Name = "toolStripMenuItem";
            resources.ApplyResources(this.toolStripMenuItem, "toolStripMenuItem");
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            resources.ApplyResources(this.exitXToolStripMenuItem, "exitXToolStripMenuItem");
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // editEToolStripMenuItem
            // 
            this.editEToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addFaceAToolStripMenuItem});
            this.editEToolStripMenuItem.Name = "editEToolStripMenuItem";
            resources.ApplyResources(this.editEToolStripMenuItem, "editEToolStripMenuItem");
            this.editEToolStripMenuItem.DropDownOpening += new System.EventHandler(this.editEToolStripMenuItem_DropDownOpening);
            // 
            // addFaceAToolStripMenuItem
            // 
            this.addFaceAToolStripMenuItem.Name = "addFaceAToolStripMenuItem";
            resources.ApplyResources(this.addFaceAToolStripMenuItem, "addFaceAToolStripMenuItem");
            this.addFaceAToolStripMenuItem.Click += new System.EventHandler(this.addFaceAToolStripMenuItem_Click);
            // 
            // viewVToolStripMenuItem
            // 
            this.viewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lastLToolStripMenuItem,
            this.nextNToolStripMenuItem});
            this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
            resources.ApplyResources(this.viewVToolStripMenuItem, "viewVToolStripMenuItem");
            this.viewVToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewVToolStripMenuItem_DropDownOpening);
            // 
            // lastLToolStripMenuItem
            // 
            this.lastLToolStripMenuItem.Name = "lastLToolStripMenuItem";
            resources.ApplyResources(this.lastLToolStripMenuItem, "lastLToolStripMenuItem");
            this.lastLToolStripMenuItem.Click += new System.EventHandler(this.lastLToolStripMenuItem_Click);
            // 
            // nextNToolStripMenuItem
            // 
            this.nextNToolStripMenuItem.Name = "nextNToolStripMenuItem";
            resources.ApplyResources(this.nextNToolStripMenuItem, "nextNToolStripMenuItem");
            this.nextNToolStripMenuItem.Click += new System.EventHandler(this.nextNToolStripMenuItem_Click);
            // 
            // toolTToolStripMenuItem
            // 
            this.toolTToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.optionOToolStripMenuItem});
            this.toolTToolStripMenuItem.Name = "toolTToolStripMenuItem";
            resources.ApplyResources(this.toolTToolStripMenuItem, "toolTToolStripMenuItem");
            // 
            // optionOToolStripMenuItem
            // 
            this.optionOToolStripMenuItem.Name = "optionOToolStripMenuItem";
            resources.ApplyResources(this.optionOToolStripMenuItem, "optionOToolStripMenuItem");
            this.optionOToolStripMenuItem.Click += new System.EventHandler(this.optionOToolStripMenuItem_Click);
            // 
            // helpHToolStripMenuItem
            // 
            this.helpHToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.versionVToolStripMenuItem});
            this.helpHToolStripMenuItem.Name = "helpHToolStripMenuItem";
            resources.ApplyResources(this.helpHToolStripMenuItem, "helpHToolStripMenuItem");
            // 
            // versionVToolStripMenuItem
            // 
            this.versionVToolStripMenuItem.Name = "versionVToolStripMenuItem";
            resources.ApplyResources(this.versionVToolStripMenuItem, "versionVToolStripMenuItem");
            this.versionVToolStripMenuItem.Click += new System.EventHandler(this.versionVToolStripMenuItem_Click);
            // 
            // openFileDialog
            // 
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "fce";
            resources.ApplyResources(this.saveFileDialog, "saveFileDialog");
            this.saveFileDialog.RestoreDirectory = true;
            // 
            // tabControl
            // 
            resources.ApplyResources(this.tabControl, "tabControl");
            this.tabControl.Controls.Add(this.tabPageImage);
            this.tabControl.Controls.Add(this.tabPageList);
            this.tabControl.Controls.Add(this.tabPageBase);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            // 
            // tabPageImage
            // 
            this.tabPageImage.Controls.Add(this.flowLayoutPanel);
            this.tabPageImage.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this.tabPageImage, "tabPageImage");
            this.tabPageImage.Name = "tabPageImage";
            this.tabPageImage.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.AllowDrop = true;
            resources.ApplyResources(this.flowLayoutPanel, "flowLayoutPanel");
            this.flowLayoutPanel.ContextMenuStrip = this.contextMenuStripFlow;
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.flowLayoutPanel_Paint);
            this.flowLayoutPanel.DragOver += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragOver);
            this.flowLayoutPanel.DragDrop += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragDrop);
            this.flowLayoutPanel.DragEnter += new System.Windows.Forms.DragEventHandler(this.flowLayoutPanel_DragEnter);
            // 
            // contextMenuStripFlow
            // 
            this.contextMenuStripFlow.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAToolStripMenuItem1});
            this.contextMenuStripFlow.Name = "contextMenuStripFlow";
            resources.ApplyResources(this.contextMenuStripFlow, "contextMenuStripFlow");
            // 
            // addAToolStripMenuItem1
            // 
            this.addAToolStripMenuItem1.Name = "addAToolStripMenuItem1";
            resources.ApplyResources(this.addAToolStripMenuItem1, "addAToolStripMenuItem1");
            this.addAToolStripMenuItem1.Click += new System.EventHandler(this.addAToolStripMenuItem1_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.buttonNextPage, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.buttonPrePage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.comboBoxPage, 1, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // comboBoxPage
            // 
            resources.ApplyResources(this.comboBoxPage, "comboBoxPage");
            this.comboBoxPage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPage.FormattingEnabled = true;
            this.comboBoxPage.Name = "comboBoxPage";
            this.comboBoxPage.SelectedIndexChanged += new System.EventHandler(this.comboBoxPage_SelectedIndexChanged);
            // 
            // tabPageList
            // 
            this.tabPageList.Controls.Add(this.dataGridView);
            resources.ApplyResources(this.tabPageList, "tabPageList");
            this.tabPageList.Name = "tabPageList";
            this.tabPageList.UseVisualStyleBackColor = true;
            // 
            // dataGridView
            // 
            this.dataGridView.AllowUserToAddRows = false;
            this.dataGridView.AllowUserToDeleteRows = false;
            this.dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ID,
            this.Type,
            this.CutinNumber,
            this.LargeImageAddr,
            this.LargeImageLength,
            this.LargeImageColorBit,
            this.LargeImageSize,
            this.SmallRImageAddress,
            this.SmallRImageLength,
            this.SmallRImageColorBit,
            this.SmallRImageSize,
            this.SmallLImageAddress,
            this.SmallLImageLength,
            this.SmallLImageColorBit,
            this.SmallLImageSize,
            this.MiddleImagePosition});
            resources.ApplyResources(this.dataGridView, "dataGridView");
            this.dataGridView.Name = "dataGridView";
            this.dataGridView.RowTemplate.Height = 21;
            // 
            // ID
            // 
            resources.ApplyResources(this.ID, "ID");
            this.ID.Name = "ID";
            this.ID.ReadOnly = true;
            // 
            // Type
            // 
            this.Type.DisplayStyleForCurrentCellOnly = true;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Items.AddRange(new object[] {
            "NONE",
            "RESERVED0",
            "FACE",
            "RESERVED1"});
            this.Type.Name = "Type";
            this.Type.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // CutinNumber
            // 
            resources.ApplyResources(this.CutinNumber, "CutinNumber");
            this.CutinNumber.Name = "CutinNumber";
            // 
            // LargeImageAddr
            // 
            resources.ApplyResources(this.LargeImageAddr, "LargeImageAddr");
            this.LargeImageAddr.Name = "LargeImageAddr";
            // 
            // LargeImageLength
            // 
            resources.ApplyResources(this.LargeImageLength, "LargeImageLength");
            this.LargeImageLength.Name = "LargeImageLength";
            // 
            // LargeImageColorBit
            // 
            resources.ApplyResources(this.LargeImageColorBit, "LargeImageColorBit");
            this.LargeImageColorBit.Name = "LargeImageColorBit";
            this.LargeImageColorBit.ReadOnly = true;
            // 
            // LargeImageSize
            // 
            resources.ApplyResources(this.LargeImageSize, "LargeImageSize");
            this.LargeImageSize.Name = "LargeImageSize";
            this.LargeImageSize.ReadOnly = true;
            // 
            // SmallRImageAddress
            // 
            resources.ApplyResources(this.SmallRImageAddress, "SmallRImageAddress");
            this.SmallRImageAddress.Name = "SmallRImageAddress";
            // 
            // SmallRImageLength
            // 
            resources.ApplyResources(this.SmallRImageLength, "SmallRImageLength");
            this.SmallRImageLength.Name = "SmallRImageLength";
            // 
            // SmallRImageColorBit
            // 
            resources.ApplyResources(this.SmallRImageColorBit, "SmallRImageColorBit");
            this.SmallRImageColorBit.Name = "SmallRImageColorBit";
            this.SmallRImageColorBit.ReadOnly = true;
            // 
            // SmallRImageSize
            // 
            resources.ApplyResources(this.SmallRImageSize, "SmallRImageSize");
            this.SmallRImageSize.Name = "SmallRImageSize";
            this.SmallRImageSize.ReadOnly = true;
            // 
            // SmallLImageAddress
            // 
            resources.ApplyResources(this.SmallLImageAddress, "SmallLImageAddress");
            this.SmallLImageAddress.Name = "SmallLImageAddress";
            // 
            // SmallLImageLength
            // 
            resources.ApplyResources(this.SmallLImageLength, "SmallLImageLength");
            this.SmallLImageLength.Name = "SmallLImageLength";
            // 
            // SmallLImageColorBit
            // 
            resources.ApplyResources(this.SmallLImageColorBit, "SmallLImageColorBit");
            this.SmallLImageColorBit.Name = "SmallLImageColorBit";
            this.SmallLImageColorBit.ReadOnly = true;
            // 
            // SmallLImageSize
            // 
            resources.ApplyResources(this.SmallLImageSize, "SmallLImageSize");
            this.SmallLImageSize.Name = "SmallLImageSize";
            this.SmallLImageSize.ReadOnly = true;
            // 
            // MiddleImagePosition
            // 
            resources.ApplyResources(this.MiddleImagePosition, "MiddleImagePosition");
            this.MiddleImagePosition.Name = "MiddleImagePosition";
            // 
            // tabPageBase
            // 
            this.tabPageBase.Controls.Add(this.buttonReset);
            this.tabPageBase.Controls.Add(this.buttonApply);
            this.tabPageBase.Controls.Add(this.numericUpDownFaceCount);
            this.tabPageBase.Controls.Add(this.numericUpDownInitialFaceID);
            this.tabPageBase.Controls.Add(this.label2);
            this.tabPageBase.Controls.Add(this.label1);
            resources.ApplyResources(this.tabPageBase, "tabPageBase");
            this.tabPageBase.Name = "tabPageBase";
            this.tabPageBase.UseVisualStyleBackColor = true;
            // 
            // buttonReset
            // 
            resources.ApplyResources(this.buttonReset, "buttonReset");
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.UseVisualStyleBackColor = true;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // buttonApply
            // 
            resources.ApplyResources(this.buttonApply, "buttonApply");
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.UseVisualStyleBackColor = true;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // numericUpDownFaceCount
            // 
            resources.ApplyResources(this.numericUpDownFaceCount, "numericUpDownFaceCount");
            this.numericUpDownFaceCount.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.numericUpDownFaceCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownFaceCount.Name = "numericUpDownFaceCount";
            this.numericUpDownFaceCount.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numericUpDownFaceCount.ValueChanged += new System.EventHandler(this.numericUpDownFaceCount_ValueChanged);
            // 
            // numericUpDownInitialFaceID
            // 
            resources.ApplyResources(this.numericUpDownInitialFaceID, "numericUpDownInitialFaceID");
            this.numericUpDownInitialFaceID.Maximum = new decimal(new int[] {
            2399,
            0,
            0,
            0});
            this.numericUpDownInitialFaceID.Name = "numericUpDownInitialFaceID";
            this.numericUpDownInitialFaceID.Value = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.numericUpDownInitialFaceID.ValueChanged += new System.EventHandler(this.numericUpDownInitialFaceID_ValueChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // contextMenuStripFace
            // 
            this.contextMenuStripFace.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addAToolStripMenuItem,
            this.insertIToolStripMenuItem,
            this.importMToolStripMenuItem,
            this.toolStripMenuItem1,
            this.copyCToolStripMenuItem,
            this.pasteVToolStripMenuItem,
            this.toolStripMenuItem2,
            this.clearCToolStripMenuItem,
            this.deleteDToolStripMenuItem});
            this.contextMenuStripFace.Name = "contextMenuStripFace";
            resources.ApplyResources(this.contextMenuStripFace, "contextMenuStripFace");
            this.contextMenuStripFace.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripFace_Opening);
            // 
            // addAToolStripMenuItem
            // 
            this.addAToolStripMenuItem.Name = "addAToolStripMenuItem";
            resources.ApplyResources(this.addAToolStripMenuItem, "addAToolStripMenuItem");
            this.addAToolStripMenuItem.Click += new System.EventHandler(this.addAToolStripMenuItem_Click);
            // 
            // insertIToolStripMenuItem
            // 
            this.insertIToolStripMenuItem.Name = "insertIToolStripMenuItem";
            resources.ApplyResources(this.insertIToolStripMenuItem, "insertIToolStripMenuItem");
            this.insertIToolStripMenuItem.Click += new System.EventHandler(this.insertIToolStripMenuItem_Click);
            // 
            // importMToolStripMenuItem
            // 
            this.importMToolStripMenuItem.Name = "importMToolStripMenuItem";
            resources.ApplyResources(this.importMToolStripMenuItem, "importMToolStripMenuItem");
            this.importMToolStripMenuItem.Click += new System.EventHandler(this.importMToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // copyCToolStripMenuItem
            // 
            this.copyCToolStripMenuItem.Name = "copyCToolStripMenuItem";
            resources.ApplyResources(this.copyCToolStripMenuItem, "copyCToolStripMenuItem");
            this.copyCToolStripMenuItem.Click += new System.EventHandler(this.copyCToolStripMenuItem_Click);
            // 
            // pasteVToolStripMenuItem
            // 
            this.pasteVToolStripMenuItem.Name = "pasteVToolStripMenuItem";
            resources.ApplyResources(this.pasteVToolStripMenuItem, "pasteVToolStripMenuItem");
            this.pasteVToolStripMenuItem.Click += new System.EventHandler(this.pasteVToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // clearCToolStripMenuItem
            // 
            this.clearCToolStripMenuItem.Name = "clearCToolStripMenuItem";
            resources.ApplyResources(this.clearCToolStripMenuItem, "clearCToolStripMenuItem");
            this.clearCToolStripMenuItem.Click += new System.EventHandler(this.clearCToolStripMenuItem_Click);
            // 
            // deleteDToolStripMenuItem
            // 
            this.deleteDToolStripMenuItem.Name = "deleteDToolStripMenuItem";
            resources.ApplyResources(this.deleteDToolStripMenuItem, "deleteDToolStripMenuItem");
            this.deleteDToolStripMenuItem.Click += new System.EventHandler(this.deleteDToolStripMenuItem_Click);
            // 
            // buttonNextPage
            // 
            resources.ApplyResources(this.buttonNextPage, "buttonNextPage");
            this.buttonNextPage.FlatAppearance.BorderSize = 0;
            this.buttonNextPage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonNextPage.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
            this.buttonNextPage.Name = "buttonNextPage";
            this.buttonNextPage.UseVisualStyleBackColor = true;
            this.buttonNextPage.Click += new System.EventHandler(this.buttonNextPage_Click);
            // 
            // buttonPrePage
            // 
            resources.ApplyResources(this.buttonPrePage, "buttonPrePage");
            this.buttonPrePage.FlatAppearance.BorderSize = 0;
            this.buttonPrePage.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonPrePage.Image = global::s11Editor.FaceEditor.Properties.Resources.back;
            this.buttonPrePage.Name = "buttonPrePage";
            this.buttonPrePage.UseVisualStyleBackColor = true;
            this.buttonPrePage.Click += new System.EventHandler(this.buttonPrePage_Click);
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::s11Editor.FaceEditor.Properties.Settings.Default, "MainWindowLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.Location = global::s11Editor.FaceEditor.Properties.Settings.Default.MainWindowLocation;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MainForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.tabControl.ResumeLayout(false);
            this.tabPageImage.ResumeLayout(false);
            this.tabPageImage.PerformLayout();
            this.contextMenuStripFlow.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tabPageList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView)).EndInit();
            this.tabPageBase.ResumeLayout(false);
            this.tabPageBase.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownFaceCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownInitialFaceID)).EndInit();
            this.contextMenuStripFace.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newNToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsAToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editEToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFileName;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageBase;
        private System.Windows.Forms.TabPage tabPageImage;
        private System.Windows.Forms.TabPage tabPageList;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private NonFocusButton buttonPrePage;
        private System.Windows.Forms.ComboBox comboBoxPage;
        private NonFocusButton buttonNextPage;
        private System.Windows.Forms.DataGridView dataGridView;
        private System.Windows.Forms.NumericUpDown numericUpDownFaceCount;
        private System.Windows.Forms.NumericUpDown numericUpDownInitialFaceID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.ToolStripMenuItem addFaceAToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFace;
        private System.Windows.Forms.ToolStripMenuItem addAToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem insertIToolStripMenuItem;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCount;
        private System.Windows.Forms.ToolStripMenuItem clearCToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteVToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem importMToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn ID;
        private System.Windows.Forms.DataGridViewComboBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn CutinNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn LargeImageAddr;
        private System.Windows.Forms.DataGridViewTextBoxColumn LargeImageLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn LargeImageColorBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn LargeImageSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallRImageAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallRImageLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallRImageColorBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallRImageSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallLImageAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallLImageLength;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallLImageColorBit;
        private System.Windows.Forms.DataGridViewTextBoxColumn SmallLImageSize;
        private System.Windows.Forms.DataGridViewTextBoxColumn MiddleImagePosition;
        private System.Windows.Forms.ToolStripMenuItem toolTToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpHToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionVToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripFlow;
        private System.Windows.Forms.ToolStripMenuItem addAToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem viewVToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem lastLToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nextNToolStripMenuItem;
    }
}
