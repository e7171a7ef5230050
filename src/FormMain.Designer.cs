namespace NESPaletter
{
    partial class FormMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.panelMain = new System.Windows.Forms.Panel();
            this.panelEdit = new System.Windows.Forms.Panel();
            this.chkAdv = new System.Windows.Forms.CheckBox();
            this.barPage = new System.Windows.Forms.TrackBar();
            this.cPage = new System.Windows.Forms.Label();
            this.chkMode = new System.Windows.Forms.CheckBox();
            this.barB = new System.Windows.Forms.TrackBar();
            this.barG = new System.Windows.Forms.TrackBar();
            this.barR = new System.Windows.Forms.TrackBar();
            this.btnGray = new System.Windows.Forms.Button();
            this.btnDownscale = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numB = new System.Windows.Forms.NumericUpDown();
            this.numG = new System.Windows.Forms.NumericUpDown();
            this.numR = new System.Windows.Forms.NumericUpDown();
            this.cID = new System.Windows.Forms.Label();
            this.cShow = new System.Windows.Forms.PictureBox();
            this.panelEdit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cShow)).BeginInit();
            this.SuspendLayout();
            // 
            // panelMain
            // 
            this.panelMain.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMain.Location = new System.Drawing.Point(16, 16);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new System.Drawing.Size(384, 96);
            this.panelMain.TabIndex = 0;
            // 
            // panelEdit
            // 
            this.panelEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panelEdit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelEdit.Controls.Add(this.chkAdv);
            this.panelEdit.Controls.Add(this.barPage);
            this.panelEdit.Controls.Add(this.cPage);
            this.panelEdit.Controls.Add(this.chkMode);
            this.panelEdit.Controls.Add(this.barB);
            this.panelEdit.Controls.Add(this.barG);
            this.panelEdit.Controls.Add(this.barR);
            this.panelEdit.Controls.Add(this.btnGray);
            this.panelEdit.Controls.Add(this.btnDownscale);
            this.panelEdit.Controls.Add(this.btnSave);
            this.panelEdit.Controls.Add(this.btnLoad);
            this.panelEdit.Controls.Add(this.label3);
            this.panelEdit.Controls.Add(this.label2);
            this.panelEdit.Controls.Add(this.label1);
            this.panelEdit.Controls.Add(this.numB);
            this.panelEdit.Controls.Add(this.numG);
            this.panelEdit.Controls.Add(this.numR);
            this.panelEdit.Controls.Add(this.cID);
            this.panelEdit.Controls.Add(this.cShow);
            this.panelEdit.Location = new System.Drawing.Point(16, 128);
            this.panelEdit.Name = "panelEdit";
            this.panelEdit.Size = new System.Drawing.Size(384, 198);
            this.panelEdit.TabIndex = 1;
            // 
            // chkAdv
            // 
            this.chkAdv.AutoSize = true;
            this.chkAdv.Location = new System.Drawing.Point(16, 126);
            this.chkAdv.Name = "chkAdv";
            this.chkAdv.Size = new System.Drawing.Size(132, 23);
            this.chkAdv.TabIndex = 19;
            this.chkAdv.Text = "Advanced option";
            this.chkAdv.UseVisualStyleBackColor = true;
            this.chkAdv.CheckedChanged += new System.EventHandler(this.chkAdv_CheckedChanged);
            // 
            // barPage
            // 
            this.barPage.AutoSize = false;
            this.barPage.Location = new System.Drawing.Point(270, 105);
            this.barPage.Maximum = 7;
            this.barPage.Name = "barPage";
            this.barPage.Size = new System.Drawing.Size(104, 26);
            this.barPage.TabIndex = 18;
            this.barPage.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barPage.Visible = false;
            this.barPage.Scroll += new System.EventHandler(this.barPage_Scroll);
            // 
            // cPage
            // 
            this.cPage.AutoSize = true;
            this.cPage.Location = new System.Drawing.Point(189, 106);
            this.cPage.Name = "cPage";
            this.cPage.Size = new System.Drawing.Size(81, 19);
            this.cPage.TabIndex = 17;
            this.cPage.Text = "Emphasis: 0";
            this.cPage.Visible = false;
            // 
            // chkMode
            // 
            this.chkMode.AutoSize = true;
            this.chkMode.Location = new System.Drawing.Point(16, 105);
            this.chkMode.Name = "chkMode";
            this.chkMode.Size = new System.Drawing.Size(127, 23);
            this.chkMode.TabIndex = 16;
            this.chkMode.Text = "512-color mode";
            this.chkMode.UseVisualStyleBackColor = true;
            this.chkMode.CheckedChanged += new System.EventHandler(this.chkMode_CheckedChanged);
            // 
            // barB
            // 
            this.barB.AutoSize = false;
            this.barB.Location = new System.Drawing.Point(119, 73);
            this.barB.Maximum = 255;
            this.barB.Name = "barB";
            this.barB.Size = new System.Drawing.Size(255, 26);
            this.barB.TabIndex = 14;
            this.barB.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barB.Value = 25;
            this.barB.Scroll += new System.EventHandler(this.barB_Scroll);
            // 
            // barG
            // 
            this.barG.AutoSize = false;
            this.barG.Location = new System.Drawing.Point(119, 43);
            this.barG.Maximum = 255;
            this.barG.Name = "barG";
            this.barG.Size = new System.Drawing.Size(255, 26);
            this.barG.TabIndex = 13;
            this.barG.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barG.Value = 66;
            this.barG.Scroll += new System.EventHandler(this.barG_Scroll);
            // 
            // barR
            // 
            this.barR.AutoSize = false;
            this.barR.Location = new System.Drawing.Point(119, 13);
            this.barR.Maximum = 255;
            this.barR.Name = "barR";
            this.barR.Size = new System.Drawing.Size(255, 26);
            this.barR.TabIndex = 12;
            this.barR.TickStyle = System.Windows.Forms.TickStyle.None;
            this.barR.Value = 61;
            this.barR.Scroll += new System.EventHandler(this.barR_Scroll);
            // 
            // btnGray
            // 
            this.btnGray.Location = new System.Drawing.Point(292, 153);
            this.btnGray.Name = "btnGray";
            this.btnGray.Size = new System.Drawing.Size(75, 28);
            this.btnGray.TabIndex = 11;
            this.btnGray.Text = "Grayscale";
            this.btnGray.UseVisualStyleBackColor = true;
            this.btnGray.Visible = false;
            this.btnGray.Click += new System.EventHandler(this.btnGray_Click);
            // 
            // btnDownscale
            // 
            this.btnDownscale.Location = new System.Drawing.Point(197, 153);
            this.btnDownscale.Name = "btnDownscale";
            this.btnDownscale.Size = new System.Drawing.Size(89, 28);
            this.btnDownscale.TabIndex = 10;
            this.btnDownscale.Text = "16-bit color";
            this.btnDownscale.UseVisualStyleBackColor = true;
            this.btnDownscale.Visible = false;
            this.btnDownscale.Click += new System.EventHandler(this.btnDownscale_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(71, 153);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(50, 28);
            this.btnSave.TabIndex = 9;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(15, 153);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(50, 28);
            this.btnLoad.TabIndex = 8;
            this.btnLoad.Text = "Load";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(50, 75);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 19);
            this.label3.TabIndex = 7;
            this.label3.Text = "B";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(19, 19);
            this.label2.TabIndex = 6;
            this.label2.Text = "G";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(50, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 19);
            this.label1.TabIndex = 5;
            this.label1.Text = "R";
            // 
            // numB
            // 
            this.numB.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.numB.Location = new System.Drawing.Point(71, 73);
            this.numB.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numB.Name = "numB";
            this.numB.Size = new System.Drawing.Size(44, 26);
            this.numB.TabIndex = 4;
            this.numB.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numB.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numB.ValueChanged += new System.EventHandler(this.numB_ValueChanged);
            this.numB.Enter += new System.EventHandler(this.numB_Enter);
            // 
            // numG
            // 
            this.numG.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.numG.Location = new System.Drawing.Point(71, 43);
            this.numG.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numG.Name = "numG";
            this.numG.Size = new System.Drawing.Size(44, 26);
            this.numG.TabIndex = 3;
            this.numG.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numG.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numG.ValueChanged += new System.EventHandler(this.numG_ValueChanged);
            this.numG.Enter += new System.EventHandler(this.numG_Enter);
            // 
            // numR
            // 
            this.numR.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.numR.Location = new System.Drawing.Point(71, 13);
            this.numR.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numR.Name = "numR";
            this.numR.Size = new System.Drawing.Size(44, 26);
            this.numR.TabIndex = 2;
            this.numR.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numR.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numR.ValueChanged += new System.EventHandler(this.numR_ValueChanged);
            this.numR.Enter += new System.EventHandler(this.numR_Enter);
            // 
            // cID
            // 
            this.cID.AutoSize = true;
            this.cID.Location = new System.Drawing.Point(12, 15);
            this.cID.Name = "cID";
            this.cID.Size = new System.Drawing.Size(33, 19);
            this.cID.TabIndex = 1;
            this.cID.Text = "$00";
            // 
            // cShow
            // 
            this.cShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cShow.Location = new System.Drawing.Point(16, 37);
            this.cShow.Name = "cShow";
            this.cShow.Size = new System.Drawing.Size(24, 24);
            this.cShow.TabIndex = 0;
            this.cShow.TabStop = false;
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.ClientSize = new System.Drawing.Size(416, 342);
            this.Controls.Add(this.panelEdit);
            this.Controls.Add(this.panelMain);
            this.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NES Paletter";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.panelEdit.ResumeLayout(false);
            this.panelEdit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numG)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numR)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cShow)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelMain;
        private System.Windows.Forms.Panel panelEdit;
        private System.Windows.Forms.PictureBox cShow;
        private System.Windows.Forms.Label cID;
        private System.Windows.Forms.NumericUpDown numB;
        private System.Windows.Forms.NumericUpDown numG;
        private System.Windows.Forms.NumericUpDown numR;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnLoad;
        private System.Windows.Forms.Button btnDownscale;
        private System.Windows.Forms.Button btnGray;
        private System.Windows.Forms.TrackBar barB;
        private System.Windows.Forms.TrackBar barG;
        private System.Windows.Forms.TrackBar barR;
        private System.Windows.Forms.CheckBox chkMode;
        private System.Windows.Forms.Label cPage;
        private System.Windows.Forms.TrackBar barPage;
        private System.Windows.Forms.CheckBox chkAdv;
    }
}
