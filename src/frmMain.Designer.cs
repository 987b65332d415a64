namespace cprac
{
    partial class frmMain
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
            this.comboFont = new System.Windows.Forms.ComboBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.picPreview = new System.Windows.Forms.PictureBox();
            this.txtTarget = new System.Windows.Forms.TextBox();
            this.comboPreset = new System.Windows.Forms.ComboBox();
            this.lblPreset = new System.Windows.Forms.Label();
            this.numCellTrans = new System.Windows.Forms.NumericUpDown();
            this.numCellPerChar = new System.Windows.Forms.NumericUpDown();
            this.numCharCol = new System.Windows.Forms.NumericUpDown();
            this.numCharRow = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.trackPage = new System.Windows.Forms.TrackBar();
            this.lblPage = new System.Windows.Forms.Label();
            this.butSaveCur = new System.Windows.Forms.Button();
            this.butSaveAll = new System.Windows.Forms.Button();
            this.printDialog1 = new System.Windows.Forms.PrintDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.butPrint = new System.Windows.Forms.Button();
            this.lblLeft = new System.Windows.Forms.Label();
            this.lblTop = new System.Windows.Forms.Label();
            this.hscLeft = new System.Windows.Forms.HScrollBar();
            this.hscTop = new System.Windows.Forms.HScrollBar();
            this.hscSize = new System.Windows.Forms.HScrollBar();
            this.lblSize = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellTrans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellPerChar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharCol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharRow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPage)).BeginInit();
            this.SuspendLayout();
            // 
            // comboFont
            // 
            this.comboFont.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFont.FormattingEnabled = true;
            this.comboFont.Location = new System.Drawing.Point(68, 15);
            this.comboFont.MaxDropDownItems = 20;
            this.comboFont.Name = "comboFont";
            this.comboFont.Size = new System.Drawing.Size(206, 20);
            this.comboFont.TabIndex = 1;
            this.comboFont.SelectedIndexChanged += new System.EventHandler(this.RefreshCellState);
            // 
            // lblFont
            // 
            this.lblFont.AutoSize = true;
            this.lblFont.Location = new System.Drawing.Point(12, 18);
            this.lblFont.Name = "lblFont";
            this.lblFont.Size = new System.Drawing.Size(50, 12);
            this.lblFont.TabIndex = 2;
            this.lblFont.Text = "フォント名";
            // 
            // picPreview
            // 
            this.picPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picPreview.Location = new System.Drawing.Point(281, 15);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new System.Drawing.Size(319, 450);
            this.picPreview.TabIndex = 3;
            this.picPreview.TabStop = false;
            this.picPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.picPreview_Paint);
            // 
            // txtTarget
            // 
            this.txtTarget.Location = new System.Drawing.Point(12, 67);
            this.txtTarget.Multiline = true;
            this.txtTarget.Name = "txtTarget";
            this.txtTarget.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtTarget.Size = new System.Drawing.Size(262, 130);
            this.txtTarget.TabIndex = 4;
            this.txtTarget.TextChanged += new System.EventHandler(this.txtTarget_TextChanged);
            // 
            // comboPreset
            // 
            this.comboPreset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPreset.FormattingEnabled = true;
            this.comboPreset.Items.AddRange(new object[] {
            "小学１年生(80字)",
            "小学２年生(160字)",
            "小学３年生(200字)",
            "小学４年生(200字)",
            "小学５年生(185字)",
            "小学６年生(181字)",
            "その他常用漢字(939字)"});
            this.comboPreset.Location = new System.Drawing.Point(68, 41);
            this.comboPreset.MaxDropDownItems = 20;
            this.comboPreset.Name = "comboPreset";
            this.comboPreset.Size = new System.Drawing.Size(207, 20);
            this.comboPreset.TabIndex = 1;
            this.comboPreset.SelectedIndexChanged += new System.EventHandler(this.comboPreset_SelectedIndexChanged);
            // 
            // lblPreset
            // 
            this.lblPreset.AutoSize = true;
            this.lblPreset.Location = new System.Drawing.Point(12, 44);
            this.lblPreset.Name = "lblPreset";
            this.lblPreset.Size = new System.Drawing.Size(46, 12);
            this.lblPreset.TabIndex = 2;
            this.lblPreset.Text = "プリセット";
            // 
            // numCellTrans
            // 
            this.numCellTrans.Location = new System.Drawing.Point(107, 285);
            this.numCellTrans.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCellTrans.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCellTrans.Name = "numCellTrans";
            this.numCellTrans.Size = new System.Drawing.Size(93, 19);
            this.numCellTrans.TabIndex = 0;
            this.numCellTrans.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numCellTrans.ValueChanged += new System.EventHandler(this.numCharCol_ValueChanged);
            // 
            // numCellPerChar
            // 
            this.numCellPerChar.Location = new System.Drawing.Point(107, 260);
            this.numCellPerChar.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCellPerChar.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numCellPerChar.Name = "numCellPerChar";
            this.numCellPerChar.Size = new System.Drawing.Size(93, 19);
            this.numCellPerChar.TabIndex = 0;
            this.numCellPerChar.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numCellPerChar.ValueChanged += new System.EventHandler(this.numCharCol_ValueChanged);
            // 
            // numCharCol
            // 
            this.numCharCol.Location = new System.Drawing.Point(107, 210);
            this.numCharCol.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCharCol.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numCharCol.Name = "numCharCol";
            this.numCharCol.Size = new System.Drawing.Size(93, 19);
            this.numCharCol.TabIndex = 0;
            this.numCharCol.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numCharCol.ValueChanged += new System.EventHandler(this.numCharCol_ValueChanged);
            // 
            // numCharRow
            // 
            this.numCharRow.Location = new System.Drawing.Point(107, 235);
            this.numCharRow.Maximum = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numCharRow.Minimum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numCharRow.Name = "numCharRow";
            this.numCharRow.Size = new System.Drawing.Size(93, 19);
            this.numCharRow.TabIndex = 0;
            this.numCharRow.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numCharRow.ValueChanged += new System.EventHandler(this.numCharCol_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(15, 287);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "半透明文字";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 262);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "１文字マス数";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(15, 237);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "縦マス数";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(15, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "横マス数";
            // 
            // trackPage
            // 
            this.trackPage.Location = new System.Drawing.Point(107, 373);
            this.trackPage.Maximum = 1;
            this.trackPage.Minimum = 1;
            this.trackPage.Name = "trackPage";
            this.trackPage.Size = new System.Drawing.Size(158, 42);
            this.trackPage.TabIndex = 6;
            this.trackPage.Value = 1;
            this.trackPage.Scroll += new System.EventHandler(this.trackPage_Scroll);
            // 
            // lblPage
            // 
            this.lblPage.AutoSize = true;
            this.lblPage.Location = new System.Drawing.Point(15, 384);
            this.lblPage.Name = "lblPage";
            this.lblPage.Size = new System.Drawing.Size(63, 12);
            this.lblPage.TabIndex = 2;
            this.lblPage.Text = "ページ： 1/1";
            // 
            // butSaveCur
            // 
            this.butSaveCur.Location = new System.Drawing.Point(14, 435);
            this.butSaveCur.Name = "butSaveCur";
            this.butSaveCur.Size = new System.Drawing.Size(104, 27);
            this.butSaveCur.TabIndex = 7;
            this.butSaveCur.Text = "現ページを保存";
            this.butSaveCur.UseVisualStyleBackColor = true;
            this.butSaveCur.Click += new System.EventHandler(this.butSaveCur_Click);
            // 
            // butSaveAll
            // 
            this.butSaveAll.Location = new System.Drawing.Point(124, 435);
            this.butSaveAll.Name = "butSaveAll";
            this.butSaveAll.Size = new System.Drawing.Size(104, 27);
            this.butSaveAll.TabIndex = 7;
            this.butSaveAll.Text = "全ページを保存";
            this.butSaveAll.UseVisualStyleBackColor = true;
            this.butSaveAll.Click += new System.EventHandler(this.butSaveAll_Click);
            // 
            // printDialog1
            // 
            this.printDialog1.AllowSomePages = true;
            this.printDialog1.Document = this.printDocument1;
            this.printDialog1.UseEXDialog = true;
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            // 
            // butPrint
            // 
            this.butPrint.Location = new System.Drawing.Point(14, 402);
            this.butPrint.Name = "butPrint";
            this.butPrint.Size = new System.Drawing.Size(104, 27);
            this.butPrint.TabIndex = 7;
            this.butPrint.Text = "印刷";
            this.butPrint.UseVisualStyleBackColor = true;
            this.butPrint.Click += new System.EventHandler(this.butPrint_Click);
            // 
            // lblLeft
            // 
            this.lblLeft.AutoSize = true;
            this.lblLeft.Location = new System.Drawing.Point(15, 332);
            this.lblLeft.Name = "lblLeft";
            this.lblLeft.Size = new System.Drawing.Size(59, 12);
            this.lblLeft.TabIndex = 2;
            this.lblLeft.Text = "微調整横：";
            // 
            // lblTop
            // 
            this.lblTop.AutoSize = true;
            this.lblTop.Location = new System.Drawing.Point(15, 352);
            this.lblTop.Name = "lblTop";
            this.lblTop.Size = new System.Drawing.Size(59, 12);
            this.lblTop.TabIndex = 2;
            this.lblTop.Text = "微調整縦：";
            // 
            // hscLeft
            // 
            this.hscLeft.Location = new System.Drawing.Point(107, 332);
            this.hscLeft.Maximum = 2000;
            this.hscLeft.Name = "hscLeft";
            this.hscLeft.Size = new System.Drawing.Size(153, 16);
            this.hscLeft.TabIndex = 8;
            this.hscLeft.Value = 1000;
            this.hscLeft.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsc_Scroll);
            // 
            // hscTop
            // 
            this.hscTop.Location = new System.Drawing.Point(107, 352);
            this.hscTop.Maximum = 2000;
            this.hscTop.Name = "hscTop";
            this.hscTop.Size = new System.Drawing.Size(153, 16);
            this.hscTop.TabIndex = 8;
            this.hscTop.Value = 1000;
            this.hscTop.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsc_Scroll);
            // 
            // hscSize
            // 
            this.hscSize.Location = new System.Drawing.Point(107, 309);
            this.hscSize.Maximum = 1000;
            this.hscSize.Name = "hscSize";
            this.hscSize.Size = new System.Drawing.Size(153, 16);
            this.hscSize.TabIndex = 8;
            this.hscSize.Value = 600;
            this.hscSize.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsc_Scroll);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(15, 313);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(40, 12);
            this.lblSize.TabIndex = 2;
            this.lblSize.Text = "サイズ：";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(611, 474);
            this.Controls.Add(this.hscTop);
            this.Controls.Add(this.hscSize);
            this.Controls.Add(this.hscLeft);
            this.Controls.Add(this.butSaveAll);
            this.Controls.Add(this.butPrint);
            this.Controls.Add(this.butSaveCur);
            this.Controls.Add(this.numCellTrans);
            this.Controls.Add(this.trackPage);
            this.Controls.Add(this.numCellPerChar);
            this.Controls.Add(this.txtTarget);
            this.Controls.Add(this.numCharCol);
            this.Controls.Add(this.numCharRow);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.lblPreset);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lblFont);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboPreset);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.lblLeft);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboFont);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblPage);
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.Text = "漢字練習帳 v1.0";
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellTrans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCellPerChar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharCol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCharRow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackPage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboFont;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.PictureBox picPreview;
        private System.Windows.Forms.TextBox txtTarget;
        private System.Windows.Forms.ComboBox comboPreset;
        private System.Windows.Forms.Label lblPreset;
        private System.Windows.Forms.NumericUpDown numCharRow;
        private System.Windows.Forms.NumericUpDown numCharCol;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numCellPerChar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numCellTrans;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TrackBar trackPage;
        private System.Windows.Forms.Label lblPage;
        private System.Windows.Forms.Button butSaveCur;
        private System.Windows.Forms.Button butSaveAll;
        private System.Windows.Forms.PrintDialog printDialog1;
        private System.Windows.Forms.Button butPrint;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.Label lblLeft;
        private System.Windows.Forms.Label lblTop;
        private System.Windows.Forms.HScrollBar hscLeft;
        private System.Windows.Forms.HScrollBar hscTop;
        private System.Windows.Forms.HScrollBar hscSize;
        private System.Windows.Forms.Label lblSize;
    }
}
