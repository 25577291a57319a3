/*
 * Splits the text in column A of an Excel sheet into lines of at most a set length, with a
 * separator text put between the lines, and saves the result as a new workbook. btnRun_Click
 * drives each run in order: OpenExcelFile starts Excel and finds the named sheet, and
 * ReadExcelFile counts the filled rows into rowN. ChangeExcelFile then rewrites each cell in place
 * through CorrectCells and CorrectString, and WriteExcelFile copies the sheet out via
 * ExportToExcel before closing and releasing the Excel objects. The Excel, WorkBook and WorkSheet
 * fields carry the open file between these steps, so the calls only work in that order. The
 * separator and line length are kept in the application settings between sessions.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace Excel_to_Elcad
{
    public partial class frmMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Number of filled rows found by ReadExcelFile. ChangeExcelFile loops over this many rows,
        /// and both it and ExportToExcel divide by it to size their progress steps.
        /// </summary>
        int rowN;
        /// <summary>
        /// Holds the hard cut of the current remainder, its first lineLimit characters.
        /// CorrectCells sets it before each CorrectString call, and CorrectString falls back to it
        /// when no break character lets it cut earlier.
        /// </summary>
        string line_;
        FileInfo ExcelFileInfo;
        /// <summary>
        /// Opened by OpenExcelFile together with WorkBook and WorkSheet, and closed and released by
        /// WriteExcelFile, or by OpenExcelFile itself when opening fails.
        /// </summary>
        Excel._Application Excel;
        Excel.Workbook WorkBook;
        /// <summary>
        /// Passed to WorkBook.Close in WriteExcelFile; nothing here sets it to another value.
        /// </summary>
        string DestinationFile = "";
        /// <summary>
        /// Break characters trimmed from both ends of each cell value before splitting and from the
        /// joined result. CorrectString cuts lines only after a space, '-', '_' or '.', so '#' is
        /// trimmed but never used as a cut point.
        /// </summary>
        char[] chr = { ' ', '-', '_', '.', '#' };
        /// <summary>
        /// User settings that store the separator and the line length as strings between sessions.
        /// </summary>
        Excel_to_Elcad.Properties.Settings setting = new Properties.Settings();
        Excel._Worksheet WorkSheet = null;

        public frmMain()
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Empty saved settings get the defaults "#" and "18" before being copied to the controls,
        /// and a stored line length that is not a number falls back to 18.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // Collapsed height. btnRun_Click grows the window while it runs and shrinks it back to
            // this height afterwards.
            this.Size = new Size(530, 170);

            try
            {
                if (setting.LineSep == "")
                    setting.LineSep = "#";
                if (setting.LineLen == "")
                    setting.LineLen = "18";
            }
            catch
            {
                txtSeparator.Text = "#";
                txtLineLen.Value = 18;
            }

            try
            {
                txtSeparator.Text = setting.LineSep;
            }
            catch
            {
                txtSeparator.Text = "#";
            }
            try
            {
                txtLineLen.Value = Convert.ToInt32(setting.LineLen);
            }
            catch
            {
                txtLineLen.Value = 18;
            }
        }

        /// <summary>
        /// Writes the current separator and line length back to the settings so the next Load
        /// restores them.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                setting.LineSep = txtSeparator.Text;
            }
            catch
            {
                setting.LineSep = "#";
            }
            try
            {
                setting.LineLen = txtLineLen.Value.ToString();
            }
            catch
            {
                setting.LineLen = "18";
            }
            setting.Save();
        }

        #region "Windows Form Controls"
        /// <summary>
        /// Run is enabled only while the path box holds text; whether the file exists is checked
        /// later in btnRun_Click.
        /// </summary>
        private void txtFileAddress_TextChanged(object sender, EventArgs e)
        {
            if (txtFileAddress.TextLength == 0)
                btnRun.Enabled = false;
            else
                btnRun.Enabled = true;
        }

        private void txtSeparator_TextChanged(object sender, EventArgs e)
        {
           
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            if (fileOpenDlg.ShowDialog() == DialogResult.OK)
                txtFileAddress.Text = fileOpenDlg.FileName;
        }     
        #endregion

        /// <summary>
        /// Checks the sheet name and file path, then asks for confirmation with No as the default
        /// button. The form stays disabled for the whole run, so no second run can start while
        /// Excel is busy.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            if (txtSheet.TextLength == 0)
            {
                MessageBox.Show("Insert Sheet Name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSheet.Select();
                return;
            }
            ExcelFileInfo = new FileInfo(txtFileAddress.Text);
            if (!ExcelFileInfo.Exists)
            {
                MessageBox.Show("File Doesn't Exist. Check File Path.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (MessageBox.Show("Are You Sure?" + "\n\n" + "File:" + "\n" + txtFileAddress.Text, "Change Excel File", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                return;

            this.Enabled = false;

            // Grows the window one pixel at a time to 225 high, repainting at each step, to make
            // room for the progress bar; the loop at the end shrinks it back to 170.
            for (int i = this.Size.Height; i <= 225; i++)
            {
                this.Size = new Size(530, i);
                this.Refresh();
            }
            Bar.Value = 0;
            Bar.Text = "Reading: " + "0%";
            Bar.TextVisible = true;
            this.Refresh();
            // A failed open has already shown its message and released Excel, so in that case the
            // run only resets the bar and restores the form.
            if (OpenExcelFile())
            {
                IncreaseBar(5, "Reading: ");

                // rowN must be set here, before ChangeExcelFile and WriteExcelFile, because both
                // of them use it.
                rowN = ReadExcelFile(WorkSheet);

                IncreaseBar(5, "Reading: ");

                Excel._Worksheet newExcelFile = ChangeExcelFile(WorkSheet);

                // The bar restarts from zero for the writing phase.
                Bar.Value = 0;
                Bar.Text = "Writing: " + Bar.Value.ToString() + "%";
                this.Refresh();
                this.Refresh();

                WriteExcelFile(newExcelFile);

                IncreaseBar(5, "Writing: ");
            }
            Bar.Value = 0;
            Bar.Text = "";
            Bar.TextVisible = false;

            this.Refresh();
            this.Refresh();

            for (int i = this.Size.Height; i >= 170; i--)
            {
                this.Size = new Size(530, i);
                this.Refresh();
            }

            this.Enabled = true;
        }

        #region All CODES
        /// <summary>
        /// Returns true with Excel, WorkBook and WorkSheet all set, or false after showing the
        /// reason and quitting Excel.
        /// </summary>
        bool OpenExcelFile()
        {
            //open and select the excel file
            Excel = new Excel.Application();
            Excel.Visible = false;
            try
            {
                WorkBook = Excel.Workbooks.Open(txtFileAddress.Text);
            }
            catch (Exception ex)
            {
                // A file that cannot be opened as a workbook is shown as a message, and Excel is
                // quit and let go.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                Excel.Quit();
                Excel = null;
                return false;
            }

            try
            {
                // A sheet name that does not exist throws here. That is turned into a message and
                // false, and the workbook and Excel are closed and let go.
                WorkSheet = WorkBook.Sheets[txtSheet.Text];
            }
            catch
            {
                MessageBox.Show("Sheet doesn't Exist. Check Sheet Name.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                txtSheet.Select();
                WorkBook.Close(false, null, null);
                Excel.Quit();
                WorkBook = null;
                Excel = null;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Counts rows down column A until the sixth empty cell is met, then subtracts those six.
        /// For example, with text in rows 1 to 10 and nothing below, the sixth empty cell is row
        /// 16, so rows is 16 and 16 − 6 gives 10. The empty count is never reset, so empty cells
        /// between filled ones also count toward the six; the form's label asks for none.
        /// </summary>
        int ReadExcelFile(Excel._Worksheet currentWorksheet)
        {
            int rows = 0;
            int empRows = 0;
            Excel.Range range = currentWorksheet.Rows;
            for (int i = 1; i <= currentWorksheet.Rows.Count; i++)
            {
                rows++;
                if (range.Cells[i, 1].Value == null)
                {
                    empRows++;
                }
                else
                {
                    // A value that turns into empty text counts as empty, the same as a null one.
                    if ((range.Cells[i, 1].Value + "") == "")
                    {
                        empRows++;
                    }
                }

                if (empRows > 5)
                {
                    rows = rows - 6;
                    empRows = 0;
                    break;
                }
            }
            return rows;
        }

        /// <summary>
        /// Rewrites column A of rows 1 to rowN in place and returns the same sheet. The progress
        /// step is 80 divided by rowN: 20 rows give 4 per row. If rowN is zero the division throws
        /// and y stays 80, and more than 80 rows give 0, which is raised to 1.
        /// </summary>
        Excel._Worksheet ChangeExcelFile(Excel._Worksheet currentWorksheet)
        {
            int y = 80;
            try
            {
                y = y / rowN;
            }
            catch
            {
            }

            if (y == 0)
                y = 1;

            string val;
            for (int i = 1; i <= rowN; i++)
            {
                IncreaseBar(y, "Reading: ");
                // Each cell in the counted range is read as text, a number or date included, and
                // trimmed of the break characters in chr before splitting.
                val = currentWorksheet.Cells[i, 1].Value + "";

                // The cell receives the text from CorrectCells, split using the current line
                // length and wrap setting.
                currentWorksheet.Cells[i, 1].Value = CorrectCells(val.Trim(chr), txtLineLen.Value, chkWrap.Checked);
                this.Refresh();
                this.Refresh();
            }
            return currentWorksheet;
        }

        /// <summary>
        /// The edited sheet is copied into a new workbook that the user saves. The source workbook
        /// is then closed without saving, so the original file keeps its text.
        /// </summary>
        void WriteExcelFile(Excel._Worksheet currentWorksheet)
        {
            ExportToExcel(currentWorksheet, Path.GetFileNameWithoutExtension(ExcelFileInfo.Name));

            WorkBook.Close(false, DestinationFile, null);
            Excel.Quit();

            if (WorkSheet != null && System.Runtime.InteropServices.Marshal.IsComObject(WorkSheet))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(WorkSheet);
            }
            if (WorkBook != null && System.Runtime.InteropServices.Marshal.IsComObject(WorkBook))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(WorkBook);
            }

            if (Excel != null && System.Runtime.InteropServices.Marshal.IsComObject(Excel))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(Excel);
            }

            WorkSheet = null;
            WorkBook = null;
            Excel = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// Adds to the bar but caps it at 100, then shows the phase label with the percentage; for
        /// example, 95 plus 10 shows 100%.
        /// </summary>
        void IncreaseBar(int AddedValue, string stat)
        {
            if ((Bar.Value + AddedValue) <= 100)
                Bar.Value = (Bar.Value + AddedValue);
            else
                Bar.Value = 100;

            Bar.Text = stat + Bar.Value.ToString() + "%";
            this.Refresh();
            this.Refresh();
        }

        /// <summary>
        /// Copies column A of WSheet into a new workbook in a second, hidden Excel instance, then
        /// asks where to save it as .xlsx. The step is 100 divided by rowN, with the same zero and
        /// small-value rules as in ChangeExcelFile.
        /// </summary>
        void ExportToExcel(Excel._Worksheet WSheet, string fName)
        {
            int y = 100;
            try
            {
                y = y / rowN;
            }
            catch
            {
            }

            if (y == 0)
                y = 1;

            Excel.Application excelApp = null;
            excelApp = new Excel.Application();
            excelApp.Visible = false;
            Excel.Workbook wb = excelApp.Workbooks.Add(Type.Missing);
            Excel.Worksheet ws = (Excel.Worksheet)wb.ActiveSheet;
            ws.Columns.ColumnWidth = 18;
            ws.DisplayRightToLeft = false;

            try
            {
                if (WSheet.Rows.Count > 0)
                {
                    int n = 0;
                    Excel.Range range = WSheet.Rows;
                    int eRows = 0;
                    // The loop bound is every row of the new sheet, so copying stops only at the
                    // sixth empty source cell. Empty cells copied before that point are blank in
                    // the copy as well.
                    for (int i = 1; i <= ws.Rows.Count; i++)
                    {
                        IncreaseBar(y, "Writing: ");
                        ws.Cells[i, 1].Value = range.Cells[i, 1].Value;
                        if (range.Cells[i, 1].Value == null)
                        {
                            eRows++;
                        }
                        else
                        {
                            if ((range.Cells[i, 1].Value + "") == "")
                            {
                                eRows++;
                            }
                        }

                        if (eRows > 5)
                        {
                            eRows = 0;
                            break;
                        }
                        n++;

                        this.Refresh();
                        this.Refresh();
                    }

                    // n counts the rows copied before the last one, so wrapping and left alignment
                    // are applied to A1:G of the last row copied.
                    Excel.Range r = ws.get_Range("A1", "G" + (n + 1).ToString());
                    r.WrapText = true;
                    r.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
                }

                // The default file name is the source name with _Edited added, so Data.xlsx gives
                // Data_Edited.xlsx. Cancelling the dialog saves nothing, and the new workbook is
                // still closed unsaved in finally.
                using (System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog())
                {
                        saveFileDialog1.FileName = fName + "_Edited.xlsx";
                        saveFileDialog1.Title = "Select Excel File";
                        saveFileDialog1.Filter = "Microsoft Office Excel Workbook(*.xlsx)|*.xlsx";
                        saveFileDialog1.CheckPathExists = true;

                        if (System.Windows.Forms.DialogResult.OK == saveFileDialog1.ShowDialog())
                        {
                            string fileExcelName = saveFileDialog1.FileName;
                            // The file is saved in the Open XML workbook format that matches the
                            // .xlsx filter.
                            wb.SaveAs(fileExcelName, Microsoft.Office.Interop.Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Microsoft.Office.Interop.Excel.XlSaveConflictResolution.xlUserResolution, true);
                            wb.Saved = true;
                        }
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + "\nStack Trace:\n" + ex.StackTrace, "Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                if (excelApp != null)
                {
                    wb.Close(false, null, null);
                    excelApp.Quit();
                }
            }
        }

        /// <summary>
        /// Splits cellValue into pieces of at most lineLimit characters, each followed by the
        /// separator except the last, and joins them. For example, "hello world foo" with limit 8
        /// and separator # gives "hello#", then " world#", then the rest " foo", so the result is
        /// "hello# world# foo". Values that already fit the limit come back unchanged.
        /// </summary>
        string CorrectCells(string cellValue, int lineLimit, bool wrap)
        {
            string resultStr = "";
            if (cellValue.Length <= lineLimit)
                return cellValue;

            string currentStr = cellValue;
            int currentLen = cellValue.Length;
            int i = 0;
            int ToAdd = 0;
            // Each pass takes the rest of the value from position i, cuts one chunk from it, and
            // moves i forward by the chunk length less the separator's length. A rest that fits in
            // one line is the last piece and ends the loop.
            while (i < cellValue.Length)
            {
                // ToAdd and i rise by the same amount on each pass, so this is always the rest of
                // the value starting at i.
                string tmpC = cellValue.Substring(i, cellValue.Length - ToAdd);
                if (tmpC.Length <= lineLimit)
                    line_ = tmpC;
                else
                    line_ = tmpC.Substring(0, lineLimit);

                currentStr = CorrectString(tmpC, lineLimit, wrap);

                resultStr += currentStr;
                if (tmpC.Length <= lineLimit)
                    break;
                // Length of the piece just cut, without its separator; both offsets advance by
                // this amount.
                currentLen = currentStr.Length - txtSeparator.Text.Length;
                ToAdd += currentLen;
                i += currentLen;
            }

            // Because '#' is in chr, a '#' separator at either end is trimmed away too.
            return resultStr.Trim(chr);
        }

        /// <summary>
        /// Returns the next line of str followed by the separator, cut just before a break
        /// character when wrap is on. It takes lineLimit+1 characters and checks the last one: if
        /// it is a break character, or wrap is off, the first lineLimit characters form the line.
        /// Otherwise it calls itself on the first lineLimit characters with a limit one smaller, so
        /// each call tests one character further left. For "hello world foo" with limit 8, the
        /// characters tested are r, o, w, then the space at index 5, giving "hello#".
        /// </summary>
        string CorrectString(string str, int lineLimit, bool wrap)
        {
            int len = 0;

            // A remainder that is empty or a single break character cannot be cut, so the stored
            // line_ is returned with the separator.
            if (str == " " || str == "-" || str == "_" || str == "." || str == "")
                return line_ + txtSeparator.Text;

            // A string that already fits needs no cut and gets no separator.
            if (str.Length <= lineLimit)
                return str;

            string tmpStr = str.Substring(len, lineLimit + 1);

            len = tmpStr.Length - 1;

            try
            {
                if (tmpStr.Substring(len, 1) == " " || tmpStr.Substring(len, 1) == "-" || tmpStr.Substring(len, 1) == "_" || tmpStr.Substring(len, 1) == "." || !wrap)
                    return tmpStr.Substring(0, len) + txtSeparator.Text;                
                else
                {
                    return CorrectString(tmpStr.Substring(0, len), lineLimit - 1, wrap);
                }
            }
            catch
            {
                // Any failure while cutting shows a message and falls back to the first len
                // characters followed by the separator.
                MessageBox.Show("FATAL ERROR.", "Fatal Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return tmpStr.Substring(0, len) + txtSeparator.Text;
            }
        }      
        #endregion

        /// <summary>
        /// Selecting all on entry lets a new separator replace the old one as it is typed;
        /// txtSheet_Enter does the same for the sheet name.
        /// </summary>
        private void txtSeparator_Enter(object sender, EventArgs e)
        {
            txtSeparator.SelectAll();
        }

        private void txtSheet_Enter(object sender, EventArgs e)
        {
            txtSheet.SelectAll();
        }
    }
}
