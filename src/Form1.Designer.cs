namespace GearsTrain
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripMenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemNew = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDxf = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDxfWhite = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItemExit = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemFont = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPageGTrain = new System.Windows.Forms.TabPage();
            this.labelGTName = new System.Windows.Forms.Label();
            this.textBoxGTName = new System.Windows.Forms.TextBox();
            this.labelGTLength = new System.Windows.Forms.Label();
            this.numericUpDownGTLength = new System.Windows.Forms.NumericUpDown();
            this.dataGridViewGTrain = new System.Windows.Forms.DataGridView();
            this.ColumnType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ColumnZ1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnZ2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ColumnEffi = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelInOut = new System.Windows.Forms.Label();
            this.buttonPreCalcu = new System.Windows.Forms.Button();
            this.buttonPreCalcuReverse = new System.Windows.Forms.Button();
            this.buttonSetGTrain = new System.Windows.Forms.Button();
            this.buttonCalcuGTrain = new System.Windows.Forms.Button();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.textBoxGTOutput = new System.Windows.Forms.TextBox();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageGTrain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGTLength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGTrain)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFile,
            this.toolStripMenuItemSetting});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1140, 24);
            this.menuStrip1.TabIndex = 1;
            // 
            // toolStripMenuItemFile
            // 
            this.toolStripMenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNew,
            this.toolStripMenuItemOpen,
            this.toolStripMenuItemSave,
            this.toolStripSeparator1,
            this.toolStripMenuItemCsv,
            this.toolStripMenuItemDxf,
            this.toolStripMenuItemDxfWhite,
            this.toolStripSeparator2,
            this.toolStripMenuItemExit});
            this.toolStripMenuItemFile.Name = "toolStripMenuItemFile";
            this.toolStripMenuItemFile.Size = new System.Drawing.Size(85, 20);
            this.toolStripMenuItemFile.Text = "ファイル(&F)";
            // 
            // toolStripMenuItemNew
            // 
            this.toolStripMenuItemNew.Name = "toolStripMenuItemNew";
            this.toolStripMenuItemNew.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemNew.Text = "新規(&N)";
            this.toolStripMenuItemNew.Click += new System.EventHandler(this.toolStripMenuItemNew_Click);
            // 
            // toolStripMenuItemOpen
            // 
            this.toolStripMenuItemOpen.Name = "toolStripMenuItemOpen";
            this.toolStripMenuItemOpen.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemOpen.Text = "開く(&O)...";
            this.toolStripMenuItemOpen.Click += new System.EventHandler(this.toolStripMenuItemOpen_Click);
            // 
            // toolStripMenuItemSave
            // 
            this.toolStripMenuItemSave.Name = "toolStripMenuItemSave";
            this.toolStripMenuItemSave.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemSave.Text = "保存(&S)...";
            this.toolStripMenuItemSave.Click += new System.EventHandler(this.toolStripMenuItemSave_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemCsv
            // 
            this.toolStripMenuItemCsv.Name = "toolStripMenuItemCsv";
            this.toolStripMenuItemCsv.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemCsv.Text = "CSV出力(&C)...";
            this.toolStripMenuItemCsv.Click += new System.EventHandler(this.toolStripMenuItemCsv_Click);
            // 
            // toolStripMenuItemDxf
            // 
            this.toolStripMenuItemDxf.Name = "toolStripMenuItemDxf";
            this.toolStripMenuItemDxf.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemDxf.Text = "DXF出力(&D)...";
            this.toolStripMenuItemDxf.Click += new System.EventHandler(this.toolStripMenuItemDxf_Click);
            // 
            // toolStripMenuItemDxfWhite
            // 
            this.toolStripMenuItemDxfWhite.Name = "toolStripMenuItemDxfWhite";
            this.toolStripMenuItemDxfWhite.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemDxfWhite.Text = "DXFの外形線を白にする";
            this.toolStripMenuItemDxfWhite.CheckOnClick = true;
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            // 
            // toolStripMenuItemExit
            // 
            this.toolStripMenuItemExit.Name = "toolStripMenuItemExit";
            this.toolStripMenuItemExit.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemExit.Text = "終了(&X)";
            this.toolStripMenuItemExit.Click += new System.EventHandler(this.toolStripMenuItemExit_Click);
            // 
            // toolStripMenuItemSetting
            // 
            this.toolStripMenuItemSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemFont});
            this.toolStripMenuItemSetting.Name = "toolStripMenuItemSetting";
            this.toolStripMenuItemSetting.Size = new System.Drawing.Size(57, 20);
            this.toolStripMenuItemSetting.Text = "設定(&S)";
            // 
            // toolStripMenuItemFont
            // 
            this.toolStripMenuItemFont.Name = "toolStripMenuItemFont";
            this.toolStripMenuItemFont.Size = new System.Drawing.Size(180, 22);
            this.toolStripMenuItemFont.Text = "出力フォント(&F)...";
            this.toolStripMenuItemFont.Click += new System.EventHandler(this.toolStripMenuItemFont_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageGTrain);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 24);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1140, 680);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPageGTrain
            // 
            this.tabPageGTrain.Controls.Add(this.labelGTName);
            this.tabPageGTrain.Controls.Add(this.textBoxGTName);
            this.tabPageGTrain.Controls.Add(this.labelGTLength);
            this.tabPageGTrain.Controls.Add(this.numericUpDownGTLength);
            this.tabPageGTrain.Controls.Add(this.dataGridViewGTrain);
            this.tabPageGTrain.Controls.Add(this.labelInOut);
            this.tabPageGTrain.Controls.Add(this.buttonPreCalcu);
            this.tabPageGTrain.Controls.Add(this.buttonPreCalcuReverse);
            this.tabPageGTrain.Controls.Add(this.buttonSetGTrain);
            this.tabPageGTrain.Controls.Add(this.buttonCalcuGTrain);
            this.tabPageGTrain.Controls.Add(this.labelNote);
            this.tabPageGTrain.Controls.Add(this.textBoxNote);
            this.tabPageGTrain.Controls.Add(this.textBoxGTOutput);
            this.tabPageGTrain.Location = new System.Drawing.Point(4, 22);
            this.tabPageGTrain.Name = "tabPageGTrain";
            this.tabPageGTrain.Size = new System.Drawing.Size(1132, 654);
            this.tabPageGTrain.TabIndex = 0;
            this.tabPageGTrain.Text = "歯車列";
            this.tabPageGTrain.UseVisualStyleBackColor = true;
            // 
            // labelGTName
            // 
            this.labelGTName.AutoSize = true;
            this.labelGTName.Location = new System.Drawing.Point(10, 15);
            this.labelGTName.Name = "labelGTName";
            this.labelGTName.Size = new System.Drawing.Size(77, 12);
            this.labelGTName.TabIndex = 0;
            this.labelGTName.Text = "歯車列の名称";
            // 
            // textBoxGTName
            // 
            this.textBoxGTName.Location = new System.Drawing.Point(100, 12);
            this.textBoxGTName.Name = "textBoxGTName";
            this.textBoxGTName.Size = new System.Drawing.Size(250, 19);
            this.textBoxGTName.TabIndex = 1;
            // 
            // labelGTLength
            // 
            this.labelGTLength.AutoSize = true;
            this.labelGTLength.Location = new System.Drawing.Point(10, 42);
            this.labelGTLength.Name = "labelGTLength";
            this.labelGTLength.Size = new System.Drawing.Size(41, 12);
            this.labelGTLength.TabIndex = 2;
            this.labelGTLength.Text = "総段数";
            // 
            // numericUpDownGTLength
            // 
            this.numericUpDownGTLength.Location = new System.Drawing.Point(100, 40);
            this.numericUpDownGTLength.Maximum = new decimal(new int[] { 7, 0, 0, 0 });
            this.numericUpDownGTLength.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownGTLength.Name = "numericUpDownGTLength";
            this.numericUpDownGTLength.Size = new System.Drawing.Size(60, 19);
            this.numericUpDownGTLength.TabIndex = 3;
            this.numericUpDownGTLength.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // dataGridViewGTrain
            // 
            this.dataGridViewGTrain.AllowUserToAddRows = false;
            this.dataGridViewGTrain.AllowUserToDeleteRows = false;
            this.dataGridViewGTrain.AllowUserToResizeRows = false;
            this.dataGridViewGTrain.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewGTrain.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ColumnType,
            this.ColumnZ1,
            this.ColumnZ2,
            this.ColumnEffi});
            this.dataGridViewGTrain.Location = new System.Drawing.Point(10, 70);
            this.dataGridViewGTrain.Name = "dataGridViewGTrain";
            this.dataGridViewGTrain.RowHeadersWidth = 60;
            this.dataGridViewGTrain.RowTemplate.Height = 21;
            this.dataGridViewGTrain.Size = new System.Drawing.Size(520, 240);
            this.dataGridViewGTrain.TabIndex = 4;
            // 
            // ColumnType
            // 
            this.ColumnType.HeaderText = "歯車対の種類";
            this.ColumnType.Name = "ColumnType";
            this.ColumnType.Width = 170;
            // 
            // ColumnZ1
            // 
            this.ColumnZ1.HeaderText = "駆動歯車歯数";
            this.ColumnZ1.Name = "ColumnZ1";
            this.ColumnZ1.Width = 95;
            // 
            // ColumnZ2
            // 
            this.ColumnZ2.HeaderText = "被動歯車歯数";
            this.ColumnZ2.Name = "ColumnZ2";
            this.ColumnZ2.Width = 95;
            // 
            // ColumnEffi
            // 
            this.ColumnEffi.HeaderText = "伝達効率";
            this.ColumnEffi.Name = "ColumnEffi";
            this.ColumnEffi.Width = 80;
            // 
            // labelInOut
            // 
            this.labelInOut.AutoSize = true;
            this.labelInOut.Location = new System.Drawing.Point(10, 315);
            this.labelInOut.Name = "labelInOut";
            this.labelInOut.Size = new System.Drawing.Size(400, 12);
            this.labelInOut.TabIndex = 5;
            this.labelInOut.Text = "入力・出力の行：駆動歯車歯数の列に回転数（ｍｉｎ⁻¹）、被動歯車歯数の列にトルク（Ｎ・ｍｍ）";
            // 
            // buttonPreCalcu
            // 
            this.buttonPreCalcu.Location = new System.Drawing.Point(10, 335);
            this.buttonPreCalcu.Name = "buttonPreCalcu";
            this.buttonPreCalcu.Size = new System.Drawing.Size(120, 25);
            this.buttonPreCalcu.TabIndex = 6;
            this.buttonPreCalcu.Text = "順計算（入力→出力）";
            this.buttonPreCalcu.UseVisualStyleBackColor = true;
            this.buttonPreCalcu.Click += new System.EventHandler(this.buttonPreCalcu_Click);
            // 
            // buttonPreCalcuReverse
            // 
            this.buttonPreCalcuReverse.Location = new System.Drawing.Point(140, 335);
            this.buttonPreCalcuReverse.Name = "buttonPreCalcuReverse";
            this.buttonPreCalcuReverse.Size = new System.Drawing.Size(120, 25);
            this.buttonPreCalcuReverse.TabIndex = 7;
            this.buttonPreCalcuReverse.Text = "逆計算（出力→入力）";
            this.buttonPreCalcuReverse.UseVisualStyleBackColor = true;
            this.buttonPreCalcuReverse.Click += new System.EventHandler(this.buttonPreCalcuReverse_Click);
            // 
            // buttonSetGTrain
            // 
            this.buttonSetGTrain.Location = new System.Drawing.Point(270, 335);
            this.buttonSetGTrain.Name = "buttonSetGTrain";
            this.buttonSetGTrain.Size = new System.Drawing.Size(120, 25);
            this.buttonSetGTrain.TabIndex = 8;
            this.buttonSetGTrain.Text = "設定";
            this.buttonSetGTrain.UseVisualStyleBackColor = true;
            this.buttonSetGTrain.Click += new System.EventHandler(this.buttonSetGTrain_Click);
            // 
            // buttonCalcuGTrain
            // 
            this.buttonCalcuGTrain.Location = new System.Drawing.Point(400, 335);
            this.buttonCalcuGTrain.Name = "buttonCalcuGTrain";
            this.buttonCalcuGTrain.Size = new System.Drawing.Size(130, 25);
            this.buttonCalcuGTrain.TabIndex = 9;
            this.buttonCalcuGTrain.Text = "歯車列の計算結果";
            this.buttonCalcuGTrain.UseVisualStyleBackColor = true;
            this.buttonCalcuGTrain.Click += new System.EventHandler(this.buttonCalcuGTrain_Click);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(10, 375);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(41, 12);
            this.labelNote.TabIndex = 10;
            this.labelNote.Text = "備　考";
            // 
            // textBoxNote
            // 
            this.textBoxNote.AcceptsReturn = true;
            this.textBoxNote.Location = new System.Drawing.Point(10, 392);
            this.textBoxNote.Multiline = true;
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxNote.Size = new System.Drawing.Size(520, 250);
            this.textBoxNote.TabIndex = 11;
            // 
            // textBoxGTOutput
            // 
            this.textBoxGTOutput.Location = new System.Drawing.Point(545, 10);
            this.textBoxGTOutput.Multiline = true;
            this.textBoxGTOutput.Name = "textBoxGTOutput";
            this.textBoxGTOutput.ReadOnly = true;
            this.textBoxGTOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxGTOutput.Size = new System.Drawing.Size(580, 632);
            this.textBoxGTOutput.TabIndex = 12;
            this.textBoxGTOutput.WordWrap = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1140, 704);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "歯車列計算";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageGTrain.ResumeLayout(false);
            this.tabPageGTrain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownGTLength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewGTrain)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFile;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNew;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemOpen;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSave;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemCsv;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDxf;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDxfWhite;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemExit;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSetting;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemFont;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPageGTrain;
        private System.Windows.Forms.Label labelGTName;
        private System.Windows.Forms.TextBox textBoxGTName;
        private System.Windows.Forms.Label labelGTLength;
        private System.Windows.Forms.NumericUpDown numericUpDownGTLength;
        private System.Windows.Forms.DataGridView dataGridViewGTrain;
        private System.Windows.Forms.DataGridViewComboBoxColumn ColumnType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZ1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnZ2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ColumnEffi;
        private System.Windows.Forms.Label labelInOut;
        private System.Windows.Forms.Button buttonPreCalcu;
        private System.Windows.Forms.Button buttonPreCalcuReverse;
        private System.Windows.Forms.Button buttonSetGTrain;
        private System.Windows.Forms.Button buttonCalcuGTrain;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.TextBox textBoxGTOutput;
    }
}
