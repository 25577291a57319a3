namespace Excel_to_Elcad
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.txtFileAddress = new System.Windows.Forms.TextBox();
            this.txtLineLen = new DevComponents.Editors.IntegerInput();
            this.btnBrowse = new DevComponents.DotNetBar.ButtonX();
            this.labelX1 = new DevComponents.DotNetBar.LabelX();
            this.labelX2 = new DevComponents.DotNetBar.LabelX();
            this.txtSeparator = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnRun = new DevComponents.DotNetBar.ButtonX();
            this.fileOpenDlg = new System.Windows.Forms.OpenFileDialog();
            this.Bar = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.chkWrap = new DevComponents.DotNetBar.Controls.CheckBoxX();
            this.fileSaveDlg = new System.Windows.Forms.SaveFileDialog();
            this.txtSheet = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.labelX3 = new DevComponents.DotNetBar.LabelX();
            this.labelX4 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.txtLineLen)).BeginInit();
            this.SuspendLayout();
            // 
            // txtFileAddress
            // 
            this.txtFileAddress.Location = new System.Drawing.Point(12, 29);
            this.txtFileAddress.Name = "txtFileAddress";
            this.txtFileAddress.Size = new System.Drawing.Size(424, 20);
            this.txtFileAddress.TabIndex = 0;
            this.txtFileAddress.TextChanged += new System.EventHandler(this.txtFileAddress_TextChanged);
            // 
            // txtLineLen
            // 
            this.txtLineLen.BackgroundStyle.Class = "DateTimeInputBackground";
            this.txtLineLen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtLineLen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.txtLineLen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtLineLen.InputHorizontalAlignment = DevComponents.Editors.eHorizontalAlignment.Center;
            this.txtLineLen.Location = new System.Drawing.Point(144, 56);
            this.txtLineLen.MaxValue = 1000;
            this.txtLineLen.MinValue = 1;
            this.txtLineLen.Name = "txtLineLen";
            this.txtLineLen.ShowUpDown = true;
            this.txtLineLen.Size = new System.Drawing.Size(61, 29);
            this.txtLineLen.TabIndex = 2;
            this.txtLineLen.Value = 18;
            // 
            // btnBrowse
            // 
            this.btnBrowse.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnBrowse.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnBrowse.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.btnBrowse.Location = new System.Drawing.Point(442, 29);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(65, 20);
            this.btnBrowse.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "Browse";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // labelX1
            // 
            this.labelX1.BackgroundStyle.Class = "";
            this.labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX1.Location = new System.Drawing.Point(12, 59);
            this.labelX1.Name = "labelX1";
            this.labelX1.Size = new System.Drawing.Size(131, 23);
            this.labelX1.TabIndex = 6;
            this.labelX1.Text = "Lines Length (Character):";
            // 
            // labelX2
            // 
            this.labelX2.BackgroundStyle.Class = "";
            this.labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX2.Location = new System.Drawing.Point(221, 58);
            this.labelX2.Name = "labelX2";
            this.labelX2.Size = new System.Drawing.Size(90, 23);
            this.labelX2.TabIndex = 6;
            this.labelX2.Text = "Lines Separator:";
            // 
            // txtSeparator
            // 
            this.txtSeparator.Border.Class = "TextBoxBorder";
            this.txtSeparator.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSeparator.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSeparator.Location = new System.Drawing.Point(308, 56);
            this.txtSeparator.MaxLength = 10;
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.Size = new System.Drawing.Size(44, 29);
            this.txtSeparator.TabIndex = 3;
            this.txtSeparator.Text = "#";
            this.txtSeparator.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSeparator.TextChanged += new System.EventHandler(this.txtSeparator_TextChanged);
            this.txtSeparator.Enter += new System.EventHandler(this.txtSeparator_Enter);
            // 
            // btnRun
            // 
            this.btnRun.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnRun.ColorTable = DevComponents.DotNetBar.eButtonColor.BlueWithBackground;
            this.btnRun.Enabled = false;
            this.btnRun.Font = new System.Drawing.Font("Lucida Handwriting", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRun.Location = new System.Drawing.Point(377, 59);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(130, 58);
            this.btnRun.TabIndex = 6;
            this.btnRun.Text = "RUN!";
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // fileOpenDlg
            // 
            this.fileOpenDlg.DefaultExt = "*.xlsx";
            this.fileOpenDlg.Filter = "Excell Files (*.xlsx)|*.xlsx";
            this.fileOpenDlg.Title = "Open Excel File";
            // 
            // Bar
            // 
            this.Bar.BackgroundStyle.Class = "";
            this.Bar.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.Bar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Bar.Location = new System.Drawing.Point(12, 149);
            this.Bar.Name = "Bar";
            this.Bar.Size = new System.Drawing.Size(495, 23);
            this.Bar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Windows7;
            this.Bar.TabIndex = 80;
            this.Bar.TabStop = false;
            this.Bar.Text = "0%";
            // 
            // chkWrap
            // 
            this.chkWrap.BackgroundStyle.Class = "";
            this.chkWrap.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.chkWrap.Checked = true;
            this.chkWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkWrap.CheckValue = "Y";
            this.chkWrap.Location = new System.Drawing.Point(12, 94);
            this.chkWrap.Name = "chkWrap";
            this.chkWrap.Size = new System.Drawing.Size(100, 23);
            this.chkWrap.TabIndex = 4;
            this.chkWrap.Text = "Wrap Words";
            // 
            // fileSaveDlg
            // 
            this.fileSaveDlg.DefaultExt = "*.xlsx";
            this.fileSaveDlg.Filter = "Excell Files (*.xlsx)|*.xlsx";
            this.fileSaveDlg.OverwritePrompt = false;
            // 
            // txtSheet
            // 
            this.txtSheet.Border.Class = "TextBoxBorder";
            this.txtSheet.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.txtSheet.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.txtSheet.Location = new System.Drawing.Point(242, 95);
            this.txtSheet.Name = "txtSheet";
            this.txtSheet.Size = new System.Drawing.Size(110, 22);
            this.txtSheet.TabIndex = 5;
            this.txtSheet.Text = "Sheet1";
            this.txtSheet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtSheet.Enter += new System.EventHandler(this.txtSheet_Enter);
            // 
            // labelX3
            // 
            this.labelX3.BackgroundStyle.Class = "";
            this.labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX3.Location = new System.Drawing.Point(144, 94);
            this.labelX3.Name = "labelX3";
            this.labelX3.Size = new System.Drawing.Size(102, 23);
            this.labelX3.TabIndex = 82;
            this.labelX3.Text = "ExcelSheet Name:";
            // 
            // labelX4
            // 
            this.labelX4.BackgroundStyle.Class = "";
            this.labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.labelX4.Location = new System.Drawing.Point(12, 3);
            this.labelX4.Name = "labelX4";
            this.labelX4.Size = new System.Drawing.Size(495, 23);
            this.labelX4.TabIndex = 83;
            this.labelX4.Text = "<font color=\"#000000\">Import Excel File:</font> <font color=\"#D00000\">(Including only ONE column and NO EMPTY CELLS between rows)</font>";
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnRun;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 189);
            this.Controls.Add(this.labelX4);
            this.Controls.Add(this.labelX3);
            this.Controls.Add(this.txtSheet);
            this.Controls.Add(this.chkWrap);
            this.Controls.Add(this.Bar);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.txtSeparator);
            this.Controls.Add(this.labelX2);
            this.Controls.Add(this.labelX1);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txtLineLen);
            this.Controls.Add(this.txtFileAddress);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Excel to Elcad (J.Doe - Northwind) j.doe@mail.example +00 000 00 00 000";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.Load += new System.EventHandler(this.frmMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txtLineLen)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtFileAddress;
        private DevComponents.Editors.IntegerInput txtLineLen;
        private DevComponents.DotNetBar.ButtonX btnBrowse;
        private DevComponents.DotNetBar.LabelX labelX1;
        private DevComponents.DotNetBar.LabelX labelX2;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSeparator;
        private DevComponents.DotNetBar.ButtonX btnRun;
        private System.Windows.Forms.OpenFileDialog fileOpenDlg;
        private DevComponents.DotNetBar.Controls.ProgressBarX Bar;
        private DevComponents.DotNetBar.Controls.CheckBoxX chkWrap;
        private System.Windows.Forms.SaveFileDialog fileSaveDlg;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSheet;
        private DevComponents.DotNetBar.LabelX labelX3;
        private DevComponents.DotNetBar.LabelX labelX4;
    }
}
