namespace PDFSMPro
{
	partial class Form1
	{
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonExit = new System.Windows.Forms.Button();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioMerge = new System.Windows.Forms.RadioButton();
			this.radioSplit = new System.Windows.Forms.RadioButton();
			this.radioRemove = new System.Windows.Forms.RadioButton();
			this.radioButtonExtract = new System.Windows.Forms.RadioButton();
			this.radioAppend = new System.Windows.Forms.RadioButton();
			this.panelFix = new System.Windows.Forms.Panel();
			this.radioPrefix = new System.Windows.Forms.RadioButton();
			this.radioPostfix = new System.Windows.Forms.RadioButton();
			this.textBoxFix = new System.Windows.Forms.TextBox();
			this.labelAppendPass = new System.Windows.Forms.Label();
			this.textBoxAppendPass = new System.Windows.Forms.TextBox();
			this.radioAppendImage = new System.Windows.Forms.RadioButton();
			this.panelImg = new System.Windows.Forms.Panel();
			this.radioPrependImg = new System.Windows.Forms.RadioButton();
			this.radioAppendImg = new System.Windows.Forms.RadioButton();
			this.textBoxImg = new System.Windows.Forms.TextBox();
			this.pictureBoxMerge = new System.Windows.Forms.PictureBox();
			this.pictureBoxSplit = new System.Windows.Forms.PictureBox();
			this.pictureBoxRemove = new System.Windows.Forms.PictureBox();
			this.pictureBoxExtract = new System.Windows.Forms.PictureBox();
			this.pictureBoxAppPDF = new System.Windows.Forms.PictureBox();
			this.pictureBoxAppImg = new System.Windows.Forms.PictureBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listView1 = new System.Windows.Forms.ListView();
			this.columnPages = new System.Windows.Forms.ColumnHeader();
			this.columnName = new System.Windows.Forms.ColumnHeader();
			this.columnCount = new System.Windows.Forms.ColumnHeader();
			this.columnType = new System.Windows.Forms.ColumnHeader();
			this.columnPath = new System.Windows.Forms.ColumnHeader();
			this.columnPassword = new System.Windows.Forms.ColumnHeader();
			this.buttonAddFiles = new System.Windows.Forms.Button();
			this.buttonAddFolder = new System.Windows.Forms.Button();
			this.buttonUp = new System.Windows.Forms.Button();
			this.buttonDown = new System.Windows.Forms.Button();
			this.BtnRemove = new System.Windows.Forms.Button();
			this.BtnRemoveAll = new System.Windows.Forms.Button();
			this.checkBoxIncludeImg = new System.Windows.Forms.CheckBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.RBPall = new System.Windows.Forms.RadioButton();
			this.panel4 = new System.Windows.Forms.Panel();
			this.labelAR = new System.Windows.Forms.Label();
			this.AR = new System.Windows.Forms.NumericUpDown();
			this.RBPrange = new System.Windows.Forms.RadioButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.labelR1 = new System.Windows.Forms.Label();
			this.R1 = new System.Windows.Forms.NumericUpDown();
			this.labelR2 = new System.Windows.Forms.Label();
			this.R2 = new System.Windows.Forms.NumericUpDown();
			this.panel3 = new System.Windows.Forms.Panel();
			this.labelPR = new System.Windows.Forms.Label();
			this.PR = new System.Windows.Forms.NumericUpDown();
			this.RBodd = new System.Windows.Forms.RadioButton();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.OR1 = new System.Windows.Forms.NumericUpDown();
			this.OR2 = new System.Windows.Forms.NumericUpDown();
			this.RBeven = new System.Windows.Forms.RadioButton();
			this.checkBox2 = new System.Windows.Forms.CheckBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.ER1 = new System.Windows.Forms.NumericUpDown();
			this.ER2 = new System.Windows.Forms.NumericUpDown();
			this.RBcustom = new System.Windows.Forms.RadioButton();
			this.textBoxCustom = new System.Windows.Forms.TextBox();
			this.checkBox3 = new System.Windows.Forms.CheckBox();
			this.checkBoxMeta = new System.Windows.Forms.CheckBox();
			this.labelMeta = new System.Windows.Forms.Label();
			this.textBoxMTitle = new System.Windows.Forms.TextBox();
			this.textBoxMAuthor = new System.Windows.Forms.TextBox();
			this.textBoxMSubject = new System.Windows.Forms.TextBox();
			this.textBoxMKeywords = new System.Windows.Forms.TextBox();
			this.labelSavepath = new System.Windows.Forms.Label();
			this.textBoxSavepath = new System.Windows.Forms.TextBox();
			this.buttonSaveBrowse = new System.Windows.Forms.Button();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.buttonStart = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			((System.ComponentModel.ISupportInitialize)(this.AR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.R1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.R2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.PR)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OR1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.OR2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ER1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ER2)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.panelFix.SuspendLayout();
			this.panelImg.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// buttonBack
			// 
			this.buttonBack.Enabled = false;
			this.buttonBack.Location = new System.Drawing.Point(324, 420);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(80, 26);
			this.buttonBack.Text = "< Back";
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Location = new System.Drawing.Point(410, 420);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(80, 26);
			this.buttonNext.Text = "Next >";
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonExit
			// 
			this.buttonExit.Location = new System.Drawing.Point(504, 420);
			this.buttonExit.Name = "buttonExit";
			this.buttonExit.Size = new System.Drawing.Size(80, 26);
			this.buttonExit.Text = "Exit";
			this.buttonExit.Click += new System.EventHandler(this.buttonExit_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioMerge);
			this.groupBox1.Controls.Add(this.radioSplit);
			this.groupBox1.Controls.Add(this.radioRemove);
			this.groupBox1.Controls.Add(this.radioButtonExtract);
			this.groupBox1.Controls.Add(this.radioAppend);
			this.groupBox1.Controls.Add(this.panelFix);
			this.groupBox1.Controls.Add(this.textBoxFix);
			this.groupBox1.Controls.Add(this.labelAppendPass);
			this.groupBox1.Controls.Add(this.textBoxAppendPass);
			this.groupBox1.Controls.Add(this.radioAppendImage);
			this.groupBox1.Controls.Add(this.panelImg);
			this.groupBox1.Controls.Add(this.textBoxImg);
			this.groupBox1.Controls.Add(this.pictureBoxMerge);
			this.groupBox1.Controls.Add(this.pictureBoxSplit);
			this.groupBox1.Controls.Add(this.pictureBoxRemove);
			this.groupBox1.Controls.Add(this.pictureBoxExtract);
			this.groupBox1.Controls.Add(this.pictureBoxAppPDF);
			this.groupBox1.Controls.Add(this.pictureBoxAppImg);
			this.groupBox1.Location = new System.Drawing.Point(12, 12);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(572, 396);
			this.groupBox1.Text = "Step 1: choose the operation";
			// 
			// radioMerge
			// 
			this.radioMerge.Checked = true;
			this.radioMerge.Location = new System.Drawing.Point(16, 24);
			this.radioMerge.Name = "radioMerge";
			this.radioMerge.Size = new System.Drawing.Size(200, 24);
			this.radioMerge.TabStop = true;
			this.radioMerge.Text = "Merge";
			// 
			// radioSplit
			// 
			this.radioSplit.Location = new System.Drawing.Point(16, 54);
			this.radioSplit.Name = "radioSplit";
			this.radioSplit.Size = new System.Drawing.Size(200, 24);
			this.radioSplit.Text = "Split";
			this.radioSplit.CheckedChanged += new System.EventHandler(this.radioSplit_CheckedChanged);
			// 
			// radioRemove
			// 
			this.radioRemove.Location = new System.Drawing.Point(16, 84);
			this.radioRemove.Name = "radioRemove";
			this.radioRemove.Size = new System.Drawing.Size(200, 24);
			this.radioRemove.Text = "Remove pages";
			this.radioRemove.CheckedChanged += new System.EventHandler(this.radioRemove_CheckedChanged);
			// 
			// radioButtonExtract
			// 
			this.radioButtonExtract.Location = new System.Drawing.Point(16, 114);
			this.radioButtonExtract.Name = "radioButtonExtract";
			this.radioButtonExtract.Size = new System.Drawing.Size(200, 24);
			this.radioButtonExtract.Text = "Extract pages";
			// 
			// radioAppend
			// 
			this.radioAppend.Location = new System.Drawing.Point(16, 144);
			this.radioAppend.Name = "radioAppend";
			this.radioAppend.Size = new System.Drawing.Size(200, 24);
			this.radioAppend.Text = "Append PDF";
			// 
			// panelFix
			// 
			this.panelFix.Controls.Add(this.radioPrefix);
			this.panelFix.Controls.Add(this.radioPostfix);
			this.panelFix.Location = new System.Drawing.Point(36, 170);
			this.panelFix.Name = "panelFix";
			this.panelFix.Size = new System.Drawing.Size(200, 26);
			// 
			// radioPrefix
			// 
			this.radioPrefix.Checked = true;
			this.radioPrefix.Location = new System.Drawing.Point(0, 2);
			this.radioPrefix.Name = "radioPrefix";
			this.radioPrefix.Size = new System.Drawing.Size(90, 22);
			this.radioPrefix.TabStop = true;
			this.radioPrefix.Text = "before";
			// 
			// radioPostfix
			// 
			this.radioPostfix.Location = new System.Drawing.Point(96, 2);
			this.radioPostfix.Name = "radioPostfix";
			this.radioPostfix.Size = new System.Drawing.Size(90, 22);
			this.radioPostfix.Text = "after";
			// 
			// textBoxFix
			// 
			this.textBoxFix.Location = new System.Drawing.Point(36, 200);
			this.textBoxFix.Name = "textBoxFix";
			this.textBoxFix.Size = new System.Drawing.Size(260, 20);
			// 
			// labelAppendPass
			// 
			this.labelAppendPass.Location = new System.Drawing.Point(36, 226);
			this.labelAppendPass.Name = "labelAppendPass";
			this.labelAppendPass.Size = new System.Drawing.Size(70, 20);
			this.labelAppendPass.Text = "Password";
			// 
			// textBoxAppendPass
			// 
			this.textBoxAppendPass.Location = new System.Drawing.Point(110, 224);
			this.textBoxAppendPass.Name = "textBoxAppendPass";
			this.textBoxAppendPass.PasswordChar = '*';
			this.textBoxAppendPass.Size = new System.Drawing.Size(186, 20);
			// 
			// radioAppendImage
			// 
			this.radioAppendImage.Location = new System.Drawing.Point(16, 256);
			this.radioAppendImage.Name = "radioAppendImage";
			this.radioAppendImage.Size = new System.Drawing.Size(200, 24);
			this.radioAppendImage.Text = "Append image";
			// 
			// panelImg
			// 
			this.panelImg.Controls.Add(this.radioPrependImg);
			this.panelImg.Controls.Add(this.radioAppendImg);
			this.panelImg.Location = new System.Drawing.Point(36, 282);
			this.panelImg.Name = "panelImg";
			this.panelImg.Size = new System.Drawing.Size(200, 26);
			// 
			// radioPrependImg
			// 
			this.radioPrependImg.Checked = true;
			this.radioPrependImg.Location = new System.Drawing.Point(0, 2);
			this.radioPrependImg.Name = "radioPrependImg";
			this.radioPrependImg.Size = new System.Drawing.Size(90, 22);
			this.radioPrependImg.TabStop = true;
			this.radioPrependImg.Text = "before";
			// 
			// radioAppendImg
			// 
			this.radioAppendImg.Location = new System.Drawing.Point(96, 2);
			this.radioAppendImg.Name = "radioAppendImg";
			this.radioAppendImg.Size = new System.Drawing.Size(90, 22);
			this.radioAppendImg.Text = "after";
			// 
			// textBoxImg
			// 
			this.textBoxImg.Location = new System.Drawing.Point(36, 312);
			this.textBoxImg.Name = "textBoxImg";
			this.textBoxImg.Size = new System.Drawing.Size(260, 20);
			// 
			// pictureBoxMerge
			// 
			this.pictureBoxMerge.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxMerge.Name = "pictureBoxMerge";
			this.pictureBoxMerge.Size = new System.Drawing.Size(236, 308);
			// 
			// pictureBoxSplit
			// 
			this.pictureBoxSplit.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxSplit.Name = "pictureBoxSplit";
			this.pictureBoxSplit.Size = new System.Drawing.Size(236, 308);
			this.pictureBoxSplit.Visible = false;
			// 
			// pictureBoxRemove
			// 
			this.pictureBoxRemove.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxRemove.Name = "pictureBoxRemove";
			this.pictureBoxRemove.Size = new System.Drawing.Size(236, 308);
			this.pictureBoxRemove.Visible = false;
			// 
			// pictureBoxExtract
			// 
			this.pictureBoxExtract.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxExtract.Name = "pictureBoxExtract";
			this.pictureBoxExtract.Size = new System.Drawing.Size(236, 308);
			this.pictureBoxExtract.Visible = false;
			// 
			// pictureBoxAppPDF
			// 
			this.pictureBoxAppPDF.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxAppPDF.Name = "pictureBoxAppPDF";
			this.pictureBoxAppPDF.Size = new System.Drawing.Size(236, 308);
			this.pictureBoxAppPDF.Visible = false;
			// 
			// pictureBoxAppImg
			// 
			this.pictureBoxAppImg.Location = new System.Drawing.Point(320, 24);
			this.pictureBoxAppImg.Name = "pictureBoxAppImg";
			this.pictureBoxAppImg.Size = new System.Drawing.Size(236, 308);
			this.pictureBoxAppImg.Visible = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listView1);
			this.groupBox2.Controls.Add(this.buttonAddFiles);
			this.groupBox2.Controls.Add(this.buttonAddFolder);
			this.groupBox2.Controls.Add(this.buttonUp);
			this.groupBox2.Controls.Add(this.buttonDown);
			this.groupBox2.Controls.Add(this.BtnRemove);
			this.groupBox2.Controls.Add(this.BtnRemoveAll);
			this.groupBox2.Controls.Add(this.checkBoxIncludeImg);
			this.groupBox2.Location = new System.Drawing.Point(12, 12);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(572, 396);
			this.groupBox2.Text = "Step 2: add the files";
			this.groupBox2.Visible = false;
			// 
			// listView1
			// 
			this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.columnPages,
			this.columnName,
			this.columnCount,
			this.columnType,
			this.columnPath,
			this.columnPassword});
			this.listView1.FullRowSelect = true;
			this.listView1.LabelEdit = true;
			this.listView1.Location = new System.Drawing.Point(12, 24);
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(440, 330);
			this.listView1.View = System.Windows.Forms.View.Details;
			// 
			// columnPages
			// 
			this.columnPages.Text = "Pages to process";
			this.columnPages.Width = 100;
			// 
			// columnName
			// 
			this.columnName.Text = "Name";
			this.columnName.Width = 120;
			// 
			// columnCount
			// 
			this.columnCount.Text = "Pages";
			this.columnCount.Width = 50;
			// 
			// columnType
			// 
			this.columnType.Text = "Type";
			this.columnType.Width = 45;
			// 
			// columnPath
			// 
			this.columnPath.Text = "Path";
			this.columnPath.Width = 200;
			// 
			// columnPassword
			// 
			this.columnPassword.Text = "Password";
			this.columnPassword.Width = 80;
			// 
			// buttonAddFiles
			// 
			this.buttonAddFiles.Location = new System.Drawing.Point(464, 24);
			this.buttonAddFiles.Name = "buttonAddFiles";
			this.buttonAddFiles.Size = new System.Drawing.Size(96, 26);
			this.buttonAddFiles.Text = "Add Files";
			this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
			// 
			// buttonAddFolder
			// 
			this.buttonAddFolder.Location = new System.Drawing.Point(464, 56);
			this.buttonAddFolder.Name = "buttonAddFolder";
			this.buttonAddFolder.Size = new System.Drawing.Size(96, 26);
			this.buttonAddFolder.Text = "Add Folder";
			this.buttonAddFolder.Click += new System.EventHandler(this.buttonAddFolder_Click);
			// 
			// buttonUp
			// 
			this.buttonUp.Location = new System.Drawing.Point(464, 100);
			this.buttonUp.Name = "buttonUp";
			this.buttonUp.Size = new System.Drawing.Size(96, 26);
			this.buttonUp.Text = "Up";
			this.buttonUp.Click += new System.EventHandler(this.buttonUp_Click);
			// 
			// buttonDown
			// 
			this.buttonDown.Location = new System.Drawing.Point(464, 132);
			this.buttonDown.Name = "buttonDown";
			this.buttonDown.Size = new System.Drawing.Size(96, 26);
			this.buttonDown.Text = "Down";
			this.buttonDown.Click += new System.EventHandler(this.buttonDown_Click);
			// 
			// BtnRemove
			// 
			this.BtnRemove.Location = new System.Drawing.Point(464, 176);
			this.BtnRemove.Name = "BtnRemove";
			this.BtnRemove.Size = new System.Drawing.Size(96, 26);
			this.BtnRemove.Text = "Remove";
			this.BtnRemove.Click += new System.EventHandler(this.BtnRemove_Click);
			// 
			// BtnRemoveAll
			// 
			this.BtnRemoveAll.Location = new System.Drawing.Point(464, 208);
			this.BtnRemoveAll.Name = "BtnRemoveAll";
			this.BtnRemoveAll.Size = new System.Drawing.Size(96, 26);
			this.BtnRemoveAll.Text = "Remove All";
			this.BtnRemoveAll.Click += new System.EventHandler(this.BtnRemoveAll_Click);
			// 
			// checkBoxIncludeImg
			// 
			this.checkBoxIncludeImg.Location = new System.Drawing.Point(12, 362);
			this.checkBoxIncludeImg.Name = "checkBoxIncludeImg";
			this.checkBoxIncludeImg.Size = new System.Drawing.Size(200, 24);
			this.checkBoxIncludeImg.Text = "Include images";
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.Filter = "PDF and picture files|*.pdf;*.jpg;*.jpeg;*.bmp;*.png;*.gif;*.tif;*.tiff|All files|*.*";
			this.openFileDialog1.Multiselect = true;
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.RBPall);
			this.groupBox3.Controls.Add(this.panel4);
			this.groupBox3.Controls.Add(this.RBPrange);
			this.groupBox3.Controls.Add(this.panel5);
			this.groupBox3.Controls.Add(this.panel3);
			this.groupBox3.Controls.Add(this.RBodd);
			this.groupBox3.Controls.Add(this.checkBox1);
			this.groupBox3.Controls.Add(this.panel1);
			this.groupBox3.Controls.Add(this.RBeven);
			this.groupBox3.Controls.Add(this.checkBox2);
			this.groupBox3.Controls.Add(this.panel2);
			this.groupBox3.Controls.Add(this.RBcustom);
			this.groupBox3.Controls.Add(this.textBoxCustom);
			this.groupBox3.Controls.Add(this.checkBox3);
			this.groupBox3.Controls.Add(this.checkBoxMeta);
			this.groupBox3.Controls.Add(this.labelMeta);
			this.groupBox3.Controls.Add(this.textBoxMTitle);
			this.groupBox3.Controls.Add(this.textBoxMAuthor);
			this.groupBox3.Controls.Add(this.textBoxMSubject);
			this.groupBox3.Controls.Add(this.textBoxMKeywords);
			this.groupBox3.Controls.Add(this.labelSavepath);
			this.groupBox3.Controls.Add(this.textBoxSavepath);
			this.groupBox3.Controls.Add(this.buttonSaveBrowse);
			this.groupBox3.Controls.Add(this.buttonStart);
			this.groupBox3.Controls.Add(this.progressBar1);
			this.groupBox3.Location = new System.Drawing.Point(12, 12);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(572, 396);
			this.groupBox3.Text = "Step 3: pages, output and start";
			this.groupBox3.Visible = false;
			// 
			// RBPall
			// 
			this.RBPall.Checked = true;
			this.RBPall.Location = new System.Drawing.Point(12, 22);
			this.RBPall.Name = "RBPall";
			this.RBPall.Size = new System.Drawing.Size(180, 24);
			this.RBPall.TabStop = true;
			this.RBPall.Text = "Process all pages";
			this.RBPall.CheckedChanged += new System.EventHandler(this.RBPall_CheckedChanged);
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.labelAR);
			this.panel4.Controls.Add(this.AR);
			this.panel4.Location = new System.Drawing.Point(200, 20);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(180, 26);
			this.panel4.Visible = false;
			// 
			// labelAR
			// 
			this.labelAR.Location = new System.Drawing.Point(0, 4);
			this.labelAR.Name = "labelAR";
			this.labelAR.Size = new System.Drawing.Size(100, 20);
			this.labelAR.Text = "pages per file";
			// 
			// AR
			// 
			this.AR.Location = new System.Drawing.Point(104, 2);
			this.AR.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.AR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.AR.Name = "AR";
			this.AR.Size = new System.Drawing.Size(60, 20);
			this.AR.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// RBPrange
			// 
			this.RBPrange.Location = new System.Drawing.Point(12, 52);
			this.RBPrange.Name = "RBPrange";
			this.RBPrange.Size = new System.Drawing.Size(180, 24);
			this.RBPrange.Text = "by page range";
			this.RBPrange.CheckedChanged += new System.EventHandler(this.RBPrange_CheckedChanged);
			// 
			// panel5
			// 
			this.panel5.Controls.Add(this.labelR1);
			this.panel5.Controls.Add(this.R1);
			this.panel5.Controls.Add(this.labelR2);
			this.panel5.Controls.Add(this.R2);
			this.panel5.Enabled = false;
			this.panel5.Location = new System.Drawing.Point(200, 50);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(180, 26);
			// 
			// labelR1
			// 
			this.labelR1.Location = new System.Drawing.Point(0, 4);
			this.labelR1.Name = "labelR1";
			this.labelR1.Size = new System.Drawing.Size(36, 20);
			this.labelR1.Text = "from";
			// 
			// R1
			// 
			this.R1.Location = new System.Drawing.Point(38, 2);
			this.R1.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.R1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.R1.Name = "R1";
			this.R1.Size = new System.Drawing.Size(50, 20);
			this.R1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.R1.ValueChanged += new System.EventHandler(this.R1_ValueChanged);
			// 
			// labelR2
			// 
			this.labelR2.Location = new System.Drawing.Point(92, 4);
			this.labelR2.Name = "labelR2";
			this.labelR2.Size = new System.Drawing.Size(24, 20);
			this.labelR2.Text = "to";
			// 
			// R2
			// 
			this.R2.Location = new System.Drawing.Point(118, 2);
			this.R2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.R2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.R2.Name = "R2";
			this.R2.Size = new System.Drawing.Size(50, 20);
			this.R2.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.R2.ValueChanged += new System.EventHandler(this.R2_ValueChanged);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.labelPR);
			this.panel3.Controls.Add(this.PR);
			this.panel3.Enabled = false;
			this.panel3.Location = new System.Drawing.Point(386, 50);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(176, 26);
			this.panel3.Visible = false;
			// 
			// labelPR
			// 
			this.labelPR.Location = new System.Drawing.Point(0, 4);
			this.labelPR.Name = "labelPR";
			this.labelPR.Size = new System.Drawing.Size(100, 20);
			this.labelPR.Text = "pages per file";
			// 
			// PR
			// 
			this.PR.Location = new System.Drawing.Point(104, 2);
			this.PR.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.PR.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.PR.Name = "PR";
			this.PR.Size = new System.Drawing.Size(60, 20);
			this.PR.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.PR.ValueChanged += new System.EventHandler(this.PR_ValueChanged);
			// 
			// RBodd
			// 
			this.RBodd.Location = new System.Drawing.Point(12, 82);
			this.RBodd.Name = "RBodd";
			this.RBodd.Size = new System.Drawing.Size(180, 24);
			this.RBodd.Text = "Odd pages";
			this.RBodd.CheckedChanged += new System.EventHandler(this.RBodd_CheckedChanged);
			// 
			// checkBox1
			// 
			this.checkBox1.Enabled = false;
			this.checkBox1.Location = new System.Drawing.Point(200, 82);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(70, 24);
			this.checkBox1.Text = "within";
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.OR1);
			this.panel1.Controls.Add(this.OR2);
			this.panel1.Enabled = false;
			this.panel1.Location = new System.Drawing.Point(276, 80);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(120, 26);
			// 
			// OR1
			// 
			this.OR1.Location = new System.Drawing.Point(0, 2);
			this.OR1.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.OR1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.OR1.Name = "OR1";
			this.OR1.Size = new System.Drawing.Size(50, 20);
			this.OR1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.OR1.ValueChanged += new System.EventHandler(this.OR1_ValueChanged);
			// 
			// OR2
			// 
			this.OR2.Location = new System.Drawing.Point(60, 2);
			this.OR2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.OR2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.OR2.Name = "OR2";
			this.OR2.Size = new System.Drawing.Size(50, 20);
			this.OR2.Value = new decimal(new int[] { 2, 0, 0, 0 });
			this.OR2.ValueChanged += new System.EventHandler(this.OR2_ValueChanged);
			// 
			// RBeven
			// 
			this.RBeven.Location = new System.Drawing.Point(12, 112);
			this.RBeven.Name = "RBeven";
			this.RBeven.Size = new System.Drawing.Size(180, 24);
			this.RBeven.Text = "Even pages";
			this.RBeven.CheckedChanged += new System.EventHandler(this.RBeven_CheckedChanged);
			// 
			// checkBox2
			// 
			this.checkBox2.Enabled = false;
			this.checkBox2.Location = new System.Drawing.Point(200, 112);
			this.checkBox2.Name = "checkBox2";
			this.checkBox2.Size = new System.Drawing.Size(70, 24);
			this.checkBox2.Text = "within";
			this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.ER1);
			this.panel2.Controls.Add(this.ER2);
			this.panel2.Enabled = false;
			this.panel2.Location = new System.Drawing.Point(276, 110);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(120, 26);
			// 
			// ER1
			// 
			this.ER1.Location = new System.Drawing.Point(0, 2);
			this.ER1.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.ER1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.ER1.Name = "ER1";
			this.ER1.Size = new System.Drawing.Size(50, 20);
			this.ER1.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.ER1.ValueChanged += new System.EventHandler(this.ER1_ValueChanged);
			// 
			// ER2
			// 
			this.ER2.Location = new System.Drawing.Point(60, 2);
			this.ER2.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
			this.ER2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.ER2.Name = "ER2";
			this.ER2.Size = new System.Drawing.Size(50, 20);
			this.ER2.Value = new decimal(new int[] { 2, 0, 0, 0 });
			// 
			// RBcustom
			// 
			this.RBcustom.Location = new System.Drawing.Point(12, 142);
			this.RBcustom.Name = "RBcustom";
			this.RBcustom.Size = new System.Drawing.Size(180, 24);
			this.RBcustom.Text = "Custom pages";
			this.RBcustom.CheckedChanged += new System.EventHandler(this.RBcustom_CheckedChanged);
			// 
			// textBoxCustom
			// 
			this.textBoxCustom.Enabled = false;
			this.textBoxCustom.Location = new System.Drawing.Point(200, 144);
			this.textBoxCustom.Name = "textBoxCustom";
			this.textBoxCustom.Size = new System.Drawing.Size(196, 20);
			// 
			// checkBox3
			// 
			this.checkBox3.Enabled = false;
			this.checkBox3.Location = new System.Drawing.Point(12, 172);
			this.checkBox3.Name = "checkBox3";
			this.checkBox3.Size = new System.Drawing.Size(260, 24);
			this.checkBox3.Text = "a folder for each file";
			// 
			// checkBoxMeta
			// 
			this.checkBoxMeta.Location = new System.Drawing.Point(12, 200);
			this.checkBoxMeta.Name = "checkBoxMeta";
			this.checkBoxMeta.Size = new System.Drawing.Size(260, 24);
			this.checkBoxMeta.Text = "keep each source's metadata";
			// 
			// labelMeta
			// 
			this.labelMeta.Location = new System.Drawing.Point(12, 230);
			this.labelMeta.Name = "labelMeta";
			this.labelMeta.Size = new System.Drawing.Size(540, 18);
			this.labelMeta.Text = "Title, author, subject, keywords";
			// 
			// textBoxMTitle
			// 
			this.textBoxMTitle.Location = new System.Drawing.Point(12, 250);
			this.textBoxMTitle.Name = "textBoxMTitle";
			this.textBoxMTitle.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxMAuthor
			// 
			this.textBoxMAuthor.Location = new System.Drawing.Point(148, 250);
			this.textBoxMAuthor.Name = "textBoxMAuthor";
			this.textBoxMAuthor.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxMSubject
			// 
			this.textBoxMSubject.Location = new System.Drawing.Point(284, 250);
			this.textBoxMSubject.Name = "textBoxMSubject";
			this.textBoxMSubject.Size = new System.Drawing.Size(130, 20);
			// 
			// textBoxMKeywords
			// 
			this.textBoxMKeywords.Location = new System.Drawing.Point(420, 250);
			this.textBoxMKeywords.Name = "textBoxMKeywords";
			this.textBoxMKeywords.Size = new System.Drawing.Size(136, 20);
			// 
			// labelSavepath
			// 
			this.labelSavepath.Location = new System.Drawing.Point(12, 284);
			this.labelSavepath.Name = "labelSavepath";
			this.labelSavepath.Size = new System.Drawing.Size(540, 18);
			this.labelSavepath.Text = "Save to (a file for Merge, a folder for the rest)";
			// 
			// textBoxSavepath
			// 
			this.textBoxSavepath.Location = new System.Drawing.Point(12, 304);
			this.textBoxSavepath.Name = "textBoxSavepath";
			this.textBoxSavepath.Size = new System.Drawing.Size(500, 20);
			// 
			// buttonSaveBrowse
			// 
			this.buttonSaveBrowse.Location = new System.Drawing.Point(518, 302);
			this.buttonSaveBrowse.Name = "buttonSaveBrowse";
			this.buttonSaveBrowse.Size = new System.Drawing.Size(38, 24);
			this.buttonSaveBrowse.Text = "...";
			this.buttonSaveBrowse.Click += new System.EventHandler(this.buttonSaveBrowse_Click);
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "PDF files|*.pdf";
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(12, 340);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(96, 28);
			this.buttonStart.Text = "Start";
			this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(120, 344);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(436, 20);
			this.progressBar1.Visible = false;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(596, 458);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.buttonBack);
			this.Controls.Add(this.buttonNext);
			this.Controls.Add(this.buttonExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.Text = "PDFSMPro";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			((System.ComponentModel.ISupportInitialize)(this.AR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.R1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.R2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.PR)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OR1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.OR2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ER1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ER2)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.panelFix.ResumeLayout(false);
			this.panelImg.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.panel4.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonExit;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioMerge;
		private System.Windows.Forms.RadioButton radioSplit;
		private System.Windows.Forms.RadioButton radioRemove;
		private System.Windows.Forms.RadioButton radioButtonExtract;
		private System.Windows.Forms.RadioButton radioAppend;
		private System.Windows.Forms.Panel panelFix;
		private System.Windows.Forms.RadioButton radioPrefix;
		private System.Windows.Forms.RadioButton radioPostfix;
		private System.Windows.Forms.TextBox textBoxFix;
		private System.Windows.Forms.Label labelAppendPass;
		private System.Windows.Forms.TextBox textBoxAppendPass;
		private System.Windows.Forms.RadioButton radioAppendImage;
		private System.Windows.Forms.Panel panelImg;
		private System.Windows.Forms.RadioButton radioPrependImg;
		private System.Windows.Forms.RadioButton radioAppendImg;
		private System.Windows.Forms.TextBox textBoxImg;
		private System.Windows.Forms.PictureBox pictureBoxMerge;
		private System.Windows.Forms.PictureBox pictureBoxSplit;
		private System.Windows.Forms.PictureBox pictureBoxRemove;
		private System.Windows.Forms.PictureBox pictureBoxExtract;
		private System.Windows.Forms.PictureBox pictureBoxAppPDF;
		private System.Windows.Forms.PictureBox pictureBoxAppImg;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.ColumnHeader columnPages;
		private System.Windows.Forms.ColumnHeader columnName;
		private System.Windows.Forms.ColumnHeader columnCount;
		private System.Windows.Forms.ColumnHeader columnType;
		private System.Windows.Forms.ColumnHeader columnPath;
		private System.Windows.Forms.ColumnHeader columnPassword;
		private System.Windows.Forms.Button buttonAddFiles;
		private System.Windows.Forms.Button buttonAddFolder;
		private System.Windows.Forms.Button buttonUp;
		private System.Windows.Forms.Button buttonDown;
		private System.Windows.Forms.Button BtnRemove;
		private System.Windows.Forms.Button BtnRemoveAll;
		private System.Windows.Forms.CheckBox checkBoxIncludeImg;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton RBPall;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label labelAR;
		private System.Windows.Forms.NumericUpDown AR;
		private System.Windows.Forms.RadioButton RBPrange;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Label labelR1;
		private System.Windows.Forms.NumericUpDown R1;
		private System.Windows.Forms.Label labelR2;
		private System.Windows.Forms.NumericUpDown R2;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label labelPR;
		private System.Windows.Forms.NumericUpDown PR;
		private System.Windows.Forms.RadioButton RBodd;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.NumericUpDown OR1;
		private System.Windows.Forms.NumericUpDown OR2;
		private System.Windows.Forms.RadioButton RBeven;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.NumericUpDown ER1;
		private System.Windows.Forms.NumericUpDown ER2;
		private System.Windows.Forms.RadioButton RBcustom;
		private System.Windows.Forms.TextBox textBoxCustom;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.Windows.Forms.CheckBox checkBoxMeta;
		private System.Windows.Forms.Label labelMeta;
		private System.Windows.Forms.TextBox textBoxMTitle;
		private System.Windows.Forms.TextBox textBoxMAuthor;
		private System.Windows.Forms.TextBox textBoxMSubject;
		private System.Windows.Forms.TextBox textBoxMKeywords;
		private System.Windows.Forms.Label labelSavepath;
		private System.Windows.Forms.TextBox textBoxSavepath;
		private System.Windows.Forms.Button buttonSaveBrowse;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.ProgressBar progressBar1;
	}
}
