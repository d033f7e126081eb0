using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace cs_XLSLib
{
    public partial class frmMain : Form
    {
        #region Constructors and Destructors
        public frmMain()
        {
            InitializeComponent();
            // Runs after InitializeComponent so the executable's folder is put before the
            // designer's default file name. Loading then doesn't depend on the current directory.
            tbFileName.Text = Application.StartupPath + @"\" + tbFileName.Text;
        }
        #endregion

        #region Button click
        private void btnAbout_Click(object sender, EventArgs e)
        {
            SMXLSLib.ExcelReader.XLSAboutLib();
        }
        #endregion

        private void llHomePage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string target;

            // Without LinkData, the clicked link's span of the label text is opened. By default
            // that span is the whole text.
            if (e.Link.LinkData != null)
                target = e.Link.LinkData.ToString();
            else
                target = llHomePage.Text.Substring(e.Link.Start, e.Link.Length);

            // Mono's shell-execute never hands an address on to a browser, so on Unix xdg-open does.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", target);
            else
                System.Diagnostics.Process.Start(target);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            IntPtr FXLSPtr; // Ptr to the XLS file
            int SheetCount; // Number of worksheets in the book

            // Removes the designer's placeholder tab and any sheets from an earlier load before
            // new tabs are added.
            ClearTabs(); // clear pages

            FXLSPtr = SMXLSLib.ExcelReader.XLSOpenFileW(tbFileName.Text);
            SheetCount = SMXLSLib.ExcelReader.XLSGetSheetCount(FXLSPtr); // how many sheets do we have?

            //cycle for reading every worksheet
            for (int SheetNo = 0; SheetNo < SheetCount; SheetNo++)
            {
                string SheetName; //name of the current worksheet
                int RowCount; //number of rows of the current worksheet
                int ColCount; //number of columns of the current worksheet

                //get this worksheet information
                SheetName = ""; SheetName = SheetName.PadRight(255);
                RowCount = 0;
                ColCount = 0;
                // The padded string is the buffer the library fills. Its 255 characters and MaxLen
                // must change together.
                SMXLSLib.ExcelReader.XLSGetSheetInfo(FXLSPtr, SheetNo, ref SheetName, 255, ref RowCount, ref ColCount);

                //create a DataGridView for the current worksheet
                DataGridView dgView = AddPageForSheet(SheetName, ColCount);

                //cycle for reading every row in the worksheet
                for (int RowIndex = 0; RowIndex < RowCount; RowIndex++)
                {
                    //add a row in the output data-grid view
                    int idx = dgView.Rows.Add();
                    //set the row header caption
                    DataGridViewRow xrow = dgView.Rows[idx];
                    // Header numbers are 1-based, while RowIndex stays 0-based for the library.
                    xrow.HeaderCell.Value = (idx + 1).ToString();

                    //cycle for reading a cell of the row
                    for (int ColIndex = 0; ColIndex < ColCount; ColIndex++)
                    {
                        string Value; //text value of the cell
                        //read the cell
                        Value = ""; Value = Value.PadRight(255);
                        SMXLSLib.ExcelReader.XLSGetCellValue(FXLSPtr, SheetNo, RowIndex, ColIndex, 255, ref Value);

                        //set the cell value in the DataGridView
                        xrow.Cells[ColIndex].Value = Value;
                    } //cycle by ColIndex
                } //cycle by RowIndex
            } //cycle by SheetNo

            SMXLSLib.ExcelReader.XLSCloseFile(FXLSPtr); //close opened file
        }

        private void ClearTabs()
        {
            System.Collections.ArrayList pages = new System.Collections.ArrayList(tcWorkbook.TabPages);
            tcWorkbook.TabPages.Clear();
            foreach (TabPage page in pages)
                page.Dispose(); // disposes its grid too
        }

        /// <summary>
        /// Maps a 1-based column number to letters with no zero digit: 26 is Z, and 28 is AB
        /// because 27 % 26 gives B and 27 / 26 = 1 gives A. Zero or less returns an empty string.
        /// </summary>
        string GetXLSColID(int Index)
        {
            string XLSColID = "";
            for (int n = Index; n > 0; n = (n - 1) / 26)
            {
                XLSColID = (char)('A' + (n - 1) % 26) + XLSColID;
            }
            return XLSColID;
        }

        //Добавляет вкладку с данными о листе
        //returns the added data grid
        private DataGridView AddPageForSheet(string SheetCaption, int ColCount)
        {
            tcWorkbook.TabPages.Add(SheetCaption);
            System.Windows.Forms.TabPage tpSheet = tcWorkbook.TabPages[tcWorkbook.TabPages.Count - 1];

            DataGridView dgView = new DataGridView();

            dgView.AllowUserToAddRows = false;
            dgView.AllowUserToDeleteRows = false;
            dgView.ReadOnly = true;
            dgView.Columns.Clear();

            //создаем нужное количество столбцов
            for (int ColIndex = 0; ColIndex < ColCount; ColIndex++)
            {
                // Uses ColIndex + 1 because GetXLSColID is 1-based.
                dgView.Columns.Add("Col" + ColIndex, GetXLSColID(ColIndex + 1));
            }

            tpSheet.Controls.Add(dgView);
            tpSheet.Refresh();
            dgView.Visible = true;
            dgView.Dock = DockStyle.Fill;

            return dgView;
        }
    }
}
