using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace cs_XLSLib
{
    public partial class frmMain : Form
    {
        #region Fields

        private Label lblFileName;
        private TextBox tbFileName;
        private Button btnLoad;
        private Button btnAbout;
        private LinkLabel llHomePage;

        private TabControl tcWorkbook;
        private TabPage tabPage1;

        private IContainer components = null;
        #endregion

        #region Designer Code

        #region Dispose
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
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblFileName = new System.Windows.Forms.Label();
            this.tbFileName = new System.Windows.Forms.TextBox();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.llHomePage = new System.Windows.Forms.LinkLabel();
            this.tcWorkbook = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tcWorkbook.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(12, 9);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(54, 13);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "FileName:";
            this.lblFileName.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // tbFileName
            // 
            this.tbFileName.Location = new System.Drawing.Point(72, 9);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Size = new System.Drawing.Size(473, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.Text = "orders.xls";
            // 
            // btnLoad
            // 
            this.btnLoad.Location = new System.Drawing.Point(555, 12);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(75, 23);
            this.btnLoad.TabIndex = 2;
            this.btnLoad.Text = "Load XLS";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.Location = new System.Drawing.Point(556, 47);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Size = new System.Drawing.Size(75, 23);
            this.btnAbout.TabIndex = 3;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = true;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // llHomePage
            // 
            this.llHomePage.AutoSize = true;
            this.llHomePage.Location = new System.Drawing.Point(12, 47);
            this.llHomePage.Name = "llHomePage";
            this.llHomePage.Size = new System.Drawing.Size(199, 13);
            this.llHomePage.TabIndex = 4;
            this.llHomePage.TabStop = true;
            this.llHomePage.Text = "http://www.zentevel.example/xls/xlslib.htm";
            this.llHomePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llHomePage_LinkClicked);
            // 
            // tcWorkbook
            // 
            this.tcWorkbook.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcWorkbook.Controls.Add(this.tabPage1);
            this.tcWorkbook.Location = new System.Drawing.Point(15, 77);
            this.tcWorkbook.Name = "tcWorkbook";
            this.tcWorkbook.SelectedIndex = 0;
            this.tcWorkbook.Size = new System.Drawing.Size(628, 173);
            this.tcWorkbook.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(620, 147);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Sheet 1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(655, 262);
            this.Controls.Add(this.tcWorkbook);
            this.Controls.Add(this.llHomePage);
            this.Controls.Add(this.btnAbout);
            this.Controls.Add(this.btnLoad);
            this.Controls.Add(this.tbFileName);
            this.Controls.Add(this.lblFileName);
            this.Name = "frmMain";
            this.Text = "Zentevel Excel Reader Engine (dll edition)";
            this.tcWorkbook.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
