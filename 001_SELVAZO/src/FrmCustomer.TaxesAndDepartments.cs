/*
 * Holds the customer form's handlers for exporting the balance-sheet grid and for editing taxes,
 * departments, manufacturers and attached documents. Three methods copy the visible grid rows into
 * a new Excel sheet, each leaving out its own set of columns. The PDF button turns the whole grid
 * into an iTextSharp table and opens it from the temp folder. The tax and department handlers
 * check the edit boxes, load or build the entity through the form's service fields, save it, and
 * then reload the combo boxes. The document handlers keep _docRef and the list box bound to it in
 * step.
 */
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Microsoft.Office.Interop.Excel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        /// <summary>
        /// Opens a new, visible Excel instance and fills a sheet named GSTR-B2CS: grid column names
        /// go in row 1, and each visible grid row goes in the next sheet row. The workbook is left
        /// open in Excel and is not saved here.
        /// </summary>
        private void B2CSFormat()
        {
            // iRow is the last sheet row written: 1 is the header row. It is increased before each
            // visible grid row, so the first data row lands on row 2 and hidden rows leave no
            // gaps.
            int iRow = 1;
            Microsoft.Office.Interop.Excel.Application excel2;
            excel2 = new Microsoft.Office.Interop.Excel.Application();
            excel2.Visible = true;
            Workbook workbook = excel2.Workbooks.Add(Type.Missing);
            Worksheet sheet1 = (Worksheet)workbook.Worksheets["Sheet1"];
            sheet1.Name = "GSTR-B2CS";
            for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
            {
                // Excel cells are 1-based, so grid column j goes to sheet column j + 1; for
                // example, grid column 0 fills column A.
                Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[1, j + 1];
                myRange.Value2 = grdViewBalanceSheet.Columns[j].Name;
                myRange.Columns.AutoFit();
            }
            for (int i = 0; i < grdViewBalanceSheet.Rows.Count; i++)
            {
                // Only visible rows are exported, so rows hidden by a filter on the grid are left
                // out of the sheet.
                if (grdViewBalanceSheet.Rows[i].Visible)
                {
                    iRow++;
                    for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
                    {
                        Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[iRow, j + 1];
                        try
                        {
                            // Date cells get a day-month-year display format, but the value
                            // written below is still the cell's ToString text.
                            if (grdViewBalanceSheet.Rows[i].Cells[j].ValueType == typeof(DateTime))
                            {
                                myRange.NumberFormat = "d-mmm-yy";
                            }
                            // A null cell value makes ToString throw; the catch below then writes
                            // an empty string, so a missing value gives a blank cell and the
                            // export goes on.
                            string strValue = grdViewBalanceSheet.Rows[i].Cells[j].Value.ToString();
                            myRange.Value2 = strValue;
                        }
                        catch (Exception)
                        {
                            try
                            {
                                myRange.Value2 = "";
                            }
                            catch (Exception)
                            {
                            }
                        }
                        // The orchid header fill covers A1 to F1, six columns, whatever the grid's
                        // column count. It is reapplied for every data cell.
                        sheet1.Range["A1", "F1"].Interior.Color = XlRgbColor.rgbOrchid;
                        sheet1.Range["A1", "F1"].Font.Color = XlRgbColor.rgbWhite;
                        // Each data cell is filled light gray. The same expression also stores
                        // light gray as the grid row's default back colour.
                        myRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(grdViewBalanceSheet.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray);
                        // The font colour comes from the grid cell's own style ForeColor, passed
                        // as its ToArgb integer.
                        myRange.Font.Color = grdViewBalanceSheet.Rows[i].Cells[j].Style.ForeColor.ToArgb();
                        string gta = Convert.ToString(grdViewBalanceSheet.Rows[i].Cells[0].Value);
                    }
                }
            }
        }
        /// <summary>
        /// Works like B2CFormat but names the sheet GSTR-B2CL and leaves out grid columns 8, 9 and
        /// 10, in both the header and the data rows.
        /// </summary>
        private void B2CLFormat()
        {
            int iRow = 1;
            Microsoft.Office.Interop.Excel.Application excel2;
            excel2 = new Microsoft.Office.Interop.Excel.Application();
            excel2.Visible = true;
            Workbook workbook = excel2.Workbooks.Add(Type.Missing);
            Worksheet sheet1 = (Worksheet)workbook.Worksheets["Sheet1"];
            sheet1.Name = "GSTR-B2CL";
            for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
            {
                // Skipped columns keep their place because the target is still j + 1. Sheet
                // columns I, J and K stay empty, and grid column 11 lands in column L.
                if (j != 8 && j != 9 && j != 10)
                {
                    Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[1, j + 1];
                    myRange.Value2 = grdViewBalanceSheet.Columns[j].Name;
                    myRange.Columns.AutoFit();
                }
            }
            for (int i = 0; i < grdViewBalanceSheet.Rows.Count; i++)
            {
                if (grdViewBalanceSheet.Rows[i].Visible)
                {
                    iRow++;
                    for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
                    {
                        if (j != 8 && j != 9 && j != 10)
                        {
                            Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[iRow, j + 1];
                            try
                            {
                                if (grdViewBalanceSheet.Rows[i].Cells[j].ValueType == typeof(DateTime))
                                {
                                    myRange.NumberFormat = "d-mmm-yy";
                                }
                                string strValue = grdViewBalanceSheet.Rows[i].Cells[j].Value.ToString();
                                myRange.Value2 = strValue;
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    myRange.Value2 = "";
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The header fill spans A1 to H1, which matches grid columns 0 to 7,
                            // the columns before the first skipped one.
                            sheet1.Range["A1", "H1"].Interior.Color = XlRgbColor.rgbOrchid;
                            sheet1.Range["A1", "H1"].Font.Color = XlRgbColor.rgbWhite;
                            myRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(grdViewBalanceSheet.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray);
                            myRange.Font.Color = grdViewBalanceSheet.Rows[i].Cells[j].Style.ForeColor.ToArgb();
                            string gta = Convert.ToString(grdViewBalanceSheet.Rows[i].Cells[0].Value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Works like the other two Excel exports, with the sheet named GSTR-CNDR and grid columns
        /// 13, 14 and 15 left out.
        /// </summary>
        private void CNDRFormat()
        {
            int iRow = 1;
            Microsoft.Office.Interop.Excel.Application excel2;
            excel2 = new Microsoft.Office.Interop.Excel.Application();
            excel2.Visible = true;
            Workbook workbook = excel2.Workbooks.Add(Type.Missing);
            Worksheet sheet1 = (Worksheet)workbook.Worksheets["Sheet1"];
            sheet1.Name = "GSTR-CNDR";
            for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
            {
                // Because the target stays j + 1, sheet columns N, O and P are left blank, and
                // grid column 16 lands in column Q.
                if (j != 13 && j != 14 && j != 15)
                {
                    Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[1, j + 1];
                    myRange.Value2 = grdViewBalanceSheet.Columns[j].Name;
                    myRange.Columns.AutoFit();
                }
            }
            for (int i = 0; i < grdViewBalanceSheet.Rows.Count; i++)
            {
                if (grdViewBalanceSheet.Rows[i].Visible)
                {
                    iRow++;
                    for (int j = 0; j < grdViewBalanceSheet.Columns.Count; j++)
                    {
                        if (j != 13 && j != 14 && j != 15)
                        {
                            Microsoft.Office.Interop.Excel.Range myRange = (Microsoft.Office.Interop.Excel.Range)sheet1.Cells[iRow, j + 1];
                            try
                            {
                                if (grdViewBalanceSheet.Rows[i].Cells[j].ValueType == typeof(DateTime))
                                {
                                    myRange.NumberFormat = "d-mmm-yy";
                                }
                                string strValue = grdViewBalanceSheet.Rows[i].Cells[j].Value.ToString();
                                myRange.Value2 = strValue;
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    myRange.Value2 = "";
                                }
                                catch (Exception)
                                {
                                }
                            }
                            // The header fill spans A1 to M1, thirteen columns, which match grid
                            // columns 0 to 12.
                            sheet1.Range["A1", "M1"].Interior.Color = XlRgbColor.rgbOrchid;
                            sheet1.Range["A1", "M1"].Font.Color = XlRgbColor.rgbWhite;
                            myRange.Interior.Color = System.Drawing.ColorTranslator.ToOle(grdViewBalanceSheet.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.LightGray);
                            myRange.Font.Color = grdViewBalanceSheet.Rows[i].Cells[j].Style.ForeColor.ToArgb();
                            // This reads column 3 of the row; an empty row (the grid's new row) gives "".
                            string gta = Convert.ToString(grdViewBalanceSheet.Rows[i].Cells[3].Value);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Builds a PDF table with one column per grid column and opens the file with the program
        /// that handles .pdf. Unlike the Excel exports, this one takes every row, visible or not,
        /// and uses HeaderText rather than Name for the headers.
        /// </summary>
        private void BtnExportToPDF_Click(object sender, EventArgs e)
        {
            //Creating PdfPTable
            PdfPTable pdfTable = new PdfPTable(grdViewBalanceSheet.ColumnCount);
            // These DefaultCell settings apply to the data cells added as strings. The header
            // cells are built as their own PdfPCell objects.
            pdfTable.DefaultCell.Padding = 3;
            pdfTable.WidthPercentage = 100;
            pdfTable.HorizontalAlignment = Element.ALIGN_CENTER;
            pdfTable.DefaultCell.BorderWidth = 1;

            //Adding Header row
            foreach (DataGridViewColumn column in grdViewBalanceSheet.Columns)
            {
                PdfPCell cell = new PdfPCell(new Phrase(column.HeaderText));
                cell.BackgroundColor = new iTextSharp.text.BaseColor(240, 240, 240);
                // Cells fill the table left to right and wrap to a new table row after ColumnCount
                // cells. The header row is therefore complete once every column has been added
                // once.
                pdfTable.AddCell(cell);
            }

            //Adding DataRow
            foreach (DataGridViewRow row in grdViewBalanceSheet.Rows)
            {
                foreach (DataGridViewCell cell in row.Cells)
                {
                    // Convert.ToString turns a null value, such as the grid's blank new row, into
                    // an empty string, so every row still adds exactly ColumnCount cells.
                    pdfTable.AddCell(Convert.ToString(cell.Value));
                }
            }

            //Exporting to PDF
            string folderPath = System.IO.Path.GetTempPath();
            // A new Guid in the name makes each export a separate file in the temp folder, so a
            // PDF still open from an earlier export is not overwritten.
            string strName = string.Format("GridTran_{0}.pdf", Guid.NewGuid());
            string strReportFile = folderPath + strName;
            using (FileStream stream = new FileStream(strReportFile, FileMode.Create))
            {
                // A2 page with 10-point margins on the left, right and top and none at the bottom.
                // WidthPercentage 100 stretches the table across the space between the margins.
                Document pdfDoc = new Document(PageSize.A2, 10f, 10f, 10f, 0f);
                PdfWriter.GetInstance(pdfDoc, stream);
                // The document must be opened after the writer is attached and closed before the
                // stream is disposed, or the file would not be complete.
                pdfDoc.Open();
                pdfDoc.Add(pdfTable);
                pdfDoc.Close();
                stream.Close();
            }
            // Process.Start with a file path opens it with the application registered for .pdf.
            Process.Start(strReportFile);
        }

        private void cmbListOfTaxes_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each selection change in the tax combo calls LoadTaxModule.
            LoadTaxModule();
        }

        /// <summary>
        /// Adds a tax from the edit boxes. Checks run in order: name and main percent, unique name,
        /// names for any cess with a positive percent, and a type. A duplicate check on the whole
        /// entity runs last, before the insert.
        /// </summary>
        private void btnTaxAdd_Click(object sender, EventArgs e)
        {
            bool bValid = true;
            decimal res;
            res = 0;
            string strTax1Name = txtTax1Name.Text;
            string strCess1 = txtCess1.Text;
            string strCess2 = txtCess2.Text;
            if (string.IsNullOrEmpty(strTax1Name))
            {
                bValid = false;
            }
            // The main percent must parse as a decimal; text such as "abc" stops the add with the
            // empty-field message.
            if (!decimal.TryParse(txt1percent.Text, out res))
            {
                bValid = false;
            }
            if (!bValid)
            {
                MessageBox.Show(@"Tax name and % can not be empty");
                return;
            }
            if (_taxServices.TaxNameExist(strTax1Name))
            {
                MessageBox.Show(@"Tax with same name already exist.");
                return;
            }
            decimal res1 = 0;
            // A cess name is needed only when its percent parses and is above zero. For example,
            // "2.5" with an empty name is rejected, while blank or unparsable text leaves res1 at
            // 0 and the cess is saved as 0 with no name.
            if (decimal.TryParse(txtCess1Percent.Text, out res1) && res1 > 0 && string.IsNullOrEmpty(strCess1))
            {
                MessageBox.Show(@"Give proper name to cess1");
                return;
            }
            decimal res2 = 0;
            if (decimal.TryParse(txtCess2Percent.Text, out res2) && res2 > 0 && string.IsNullOrEmpty(strCess2))
            {
                MessageBox.Show(@"Give proper name to cess2");
                return;
            }
            if (string.IsNullOrEmpty(txtTaxType.Text))
            {
                MessageBox.Show(@"Give proper name to Type ");
                return;
            }

            Tax Tx1 = new Tax();
            Tx1.StoreGuid = _StoreGUID;
            Tx1.TypeName = txtTaxType.Text;
            Tx1.Name = strTax1Name;
            Tx1.Percent = res;
            Tx1.Description = richDescriptionTax.Text;
            Tx1.Cess1 = strCess1;
            Tx1.Cess1Percent = res1;
            Tx1.Cess2 = strCess2;
            Tx1.Cess2percent = res2;
            Tx1.OnSale = rbOnSale.Checked;
            Tx1.Default = chkTaxDefault.Checked;
            // This second guard looks for an existing tax that matches on name, default flag,
            // percent, type and on-sale flag, even though the name check above has already passed.
            if (CheckIfTaxExist(Tx1))
            {
                MessageBox.Show(@"Tax already exist and can't be inserted");
                return;
            }
            if (_taxServices.Insert(Tx1))
            {
                MessageBox.Show(@"Tax Saved sucessfully");
                // Both tax combos are reloaded so the new tax shows in the main list and in the
                // optional list.
                LoadTax(cmbListOfTaxes);
                LoadTax(cmbTaxOptional);
                EnableTaxes();
            }
        }

        /// <summary>
        /// Two taxes count as equal when Name, Default, Percent, TypeName and OnSale all match.
        /// Description and the cess fields are not compared. For example, two 18% taxes of the same
        /// name and type differ if only one has OnSale set.
        /// </summary>
        public bool CheckIfTaxAreEqual(Tax Tx1, Tax Tx2)
        {
            bool bAreEqual = false;
            if (Tx1.Name == Tx2.Name && Tx1.Default == Tx2.Default && Tx1.Percent == Tx2.Percent && Tx1.TypeName == Tx2.TypeName && Tx1.OnSale == Tx2.OnSale)
            {
                bAreEqual = true;
            }
            return bAreEqual;
        }

        /// <summary>
        /// Loads the store's taxes with the false flag and reports whether any other tax is equal
        /// to Tx2 under CheckIfTaxAreEqual.
        /// </summary>
        public bool CheckIfTaxExist(Tax Tx2)
        {
            bool bExist = false;
            List<Tax> txs = new List<Tax>(_taxServices.GetTaxes(_StoreGUID, false));
            foreach (Tax Tx in txs)
            {
                // A tax with the same TaxGuid is skipped, so a tax being updated is not reported
                // as a duplicate of its own stored row.
                if (Tx.TaxGuid != Tx2.TaxGuid)
                {
                    if (CheckIfTaxAreEqual(Tx, Tx2))
                    {
                        bExist = true;
                        break;
                    }
                }
            }
            return bExist;
        }

        /// <summary>
        /// Updates the selected tax. Its key is read from the combo's SelectedValue as a positive
        /// integer, and a value that does not parse or is not above zero does nothing, with no
        /// message.
        /// </summary>
        private void btnTaxUpdate_Click(object sender, EventArgs e)
        {
            // A combo entry whose text reads "none" in any case is treated as no selection.
            if (cmbListOfTaxes.SelectedValue == null || cmbListOfTaxes.Text.ToLower() == "none")
            {
                MessageBox.Show(@"No tax has been selected");
                return;
            }
            if (cmbListOfTaxes.SelectedValue != null)
            {
                string strGuid = cmbListOfTaxes.SelectedValue.ToString();
                int res = 0;
                if (int.TryParse(strGuid, out res))
                {
                    if (res > 0)
                    {
                        bool bValid = true;
                        decimal res3;
                        res3 = 0;
                        string strTax1Name = txtTax1Name.Text;
                        string strCess1 = txtCess1.Text;
                        string strCess2 = txtCess2.Text;
                        if (string.IsNullOrEmpty(strTax1Name))
                        {
                            bValid = false;
                        }
                        if (!decimal.TryParse(txt1percent.Text, out res3))
                        {
                            bValid = false;
                        }
                        if (!bValid)
                        {
                            MessageBox.Show(@"Tax name and % can not be empty");
                            return;
                        }
                        // The stored tax is loaded before the cess and type checks, so a missing
                        // tax is reported before any field errors.
                        Tax Tx1 = _taxServices.GetTax(res.ToString());
                        if ((Tx1 == null))
                        {
                            MessageBox.Show(@"Unable to retrive Tax");
                            return;
                        }

                        decimal res1 = 0;
                        if (decimal.TryParse(txtCess1Percent.Text, out res1) && res1 > 0 && string.IsNullOrEmpty(strCess1))
                        {
                            MessageBox.Show(@"Give proper name to cess1");
                            return;
                        }
                        decimal res2 = 0;
                        if (decimal.TryParse(txtCess2Percent.Text, out res2) && res2 > 0 && string.IsNullOrEmpty(strCess2))
                        {
                            MessageBox.Show(@"Give proper name to cess2");
                            return;
                        }
                        if (string.IsNullOrEmpty(txtTaxType.Text))
                        {
                            MessageBox.Show(@"Give proper name to Type ");
                            return;
                        }

                        // The loaded object is changed in place and keeps its key, so
                        // CheckIfTaxExist below skips it. Unlike the add handler, the name is not
                        // checked on its own for uniqueness.
                        Tx1.TypeName = txtTaxType.Text;
                        Tx1.Name = strTax1Name;
                        Tx1.Percent = res3;
                        Tx1.Description = richDescriptionTax.Text;
                        Tx1.Cess1 = strCess1;
                        Tx1.Cess1Percent = res1;
                        Tx1.Cess2 = strCess2;
                        Tx1.Cess2percent = res2;
                        Tx1.OnSale = rbOnSale.Checked;
                        Tx1.Default = chkTaxDefault.Checked;
                        if (CheckIfTaxExist(Tx1))
                        {
                            MessageBox.Show(@"Tax already exist and can't be update");
                            return;
                        }
                        // The changed tax is written back through the same Insert call the add
                        // handler uses.
                        if (_taxServices.Insert(Tx1))
                        {
                            MessageBox.Show(@"Tax Update sucessfully");
                            LoadTax(cmbListOfTaxes);
                            LoadTax(cmbTaxOptional);
                            EnableTaxes();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the selected tax by its integer key and passes it to Insert with a true second
        /// argument. The combos are reloaded whatever that call returns.
        /// </summary>
        private void btnTaxdelete_Click(object sender, EventArgs e)
        {
            if (cmbListOfTaxes.SelectedValue == null || cmbListOfTaxes.Text.ToLower() == "none")
            {
                MessageBox.Show(@"No tax has been selected");
                return;
            }

            if (cmbListOfTaxes.SelectedValue != null)
            {
                string strGuid = cmbListOfTaxes.SelectedValue.ToString();
                int res = 0;
                if (int.TryParse(strGuid, out res))
                {
                    if (res > 0)
                    {
                        Tax Tx1 = _taxServices.GetTax(res.ToString());
                        if ((Tx1 == null))
                        {
                            MessageBox.Show(@"Unable to retrive Tax");
                            return;
                        }
                        _taxServices.Insert(Tx1, true);
                        LoadTax(cmbListOfTaxes);
                        LoadTax(cmbTaxOptional);
                        EnableTaxes();
                    }
                }
            }
        }

        /// <summary>
        /// Updates the selected department. Its key must parse as a non-empty Guid. Both the name
        /// and the head are required, while the contact number may be blank.
        /// </summary>
        private void btnDeptUpdate_Click(object sender, EventArgs e)
        {
            if (cmblistdept.SelectedValue == null || cmblistdept.Text.ToLower() == "none")
            {
                MessageBox.Show(@"No department has been selected");
                return;
            }
            if (cmblistdept.SelectedValue != null)
            {
                string strGuid = cmblistdept.SelectedValue.ToString();
                Guid res2 = Guid.Empty;
                if (Guid.TryParse(strGuid, out res2))
                {
                    if (res2 != Guid.Empty)
                    {
                        bool bValid = true;
                        string strDeptName = txtDeptName.Text;
                        if (string.IsNullOrEmpty(strDeptName))
                        {
                            bValid = false;
                        }
                        string strDeptHead = txtDeptHead.Text;
                        if (string.IsNullOrEmpty(strDeptHead))
                        {
                            bValid = false;
                        }
                        if (!bValid)
                        {
                            MessageBox.Show(@"Department Name and Department Head can not be empty");
                            return;
                        }

                        Department depart = _departmentServices.GetDepartment(res2.ToString());
                        if ((depart == null))
                        {
                            MessageBox.Show(@"Unable to retrive Department");
                            return;
                        }
                        // The name-uniqueness query runs only when the name has changed, using a
                        // trimmed, case-insensitive compare. Saving a department with only its
                        // head or contact changed therefore does not clash with its own name.
                        if (depart.DepartmentName.ToLower().Trim() != strDeptName.ToLower().Trim())
                        {
                            if (_departmentServices.DeptNameExist(strDeptName, _StoreGUID, _Superceded))
                            {
                                MessageBox.Show(@"Department with same name already exist.");
                                return;
                            }
                        }
                        depart.DepartmentName = strDeptName;
                        depart.DepartmentHead = strDeptHead;
                        depart.DepartmentContactNumber = txtDeptContact.Text;

                        // Only a true result from Insert shows the message and reloads the
                        // department list.
                        if (_departmentServices.Insert(depart))
                        {
                            MessageBox.Show(@"Update Success");
                            LoadDepartment();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected entry from _docRef by its key, the value bound as ValueMember, and
        /// rebinds the list.
        /// </summary>
        private void btnRemoveDoc_Click(object sender, EventArgs e)
        {
            if (lstListOfDocument.SelectedValue == null)
            {
                MessageBox.Show(@"No item has been selected to remove");
                return;
            }
            // The list is rebound only when Remove returns true. A new BindingSource is needed
            // because the list does not pick up changes made directly to _docRef.
            if ((lstListOfDocument.Items.Count > 0) &&
                (_docRef.Remove(lstListOfDocument.SelectedValue.ToString())))
            {
                if (_docRef.Count > 0)
                {
                    lstListOfDocument.DataSource = new BindingSource(_docRef, null);
                    lstListOfDocument.DisplayMember = "Value";
                    lstListOfDocument.ValueMember = "Key";
                }
                else
                {
                    // When the last entry is gone, the list is unbound instead of being bound to
                    // an empty collection.
                    lstListOfDocument.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Adds the path in txtFileToUpload to _docRef, with the full path as the key and the bare
        /// file name as the value. The list box shows the names and keeps the paths as values.
        /// </summary>
        private void btnAddDoc_Click(object sender, EventArgs e)
        {
            if (_FileToUpload == null)
            {
                _FileToUpload = new System.Collections.Generic.Dictionary<string, string>();
            }
            if (!string.IsNullOrEmpty(txtFileToUpload.Text))
            {
                // A false result from GeneralHelper.FileLength is reported to the user as the file
                // being too large, and nothing is added.
                if (GeneralHelper.FileLength(txtFileToUpload.Text))
                {
                    string strUrl = txtFileToUpload.Text;
                    string fileName = System.IO.Path.GetFileName(strUrl);
                    // The duplicate test compares file names, trimmed and ignoring case. Two files
                    // with the same name from different folders are therefore rejected, even
                    // though their path keys differ.
                    foreach (KeyValuePair<string, String> pair in _docRef)
                    {
                        if (pair.Value.ToLower().Trim() == fileName.ToLower().Trim())
                        {
                            MessageBox.Show(@"File with same name already exist");
                            return;
                        }
                    }
                    _docRef.Add(strUrl, fileName);
                    if (_docRef.Count > 0)
                    {
                        lstListOfDocument.DataSource = new BindingSource(_docRef, null);
                        lstListOfDocument.DisplayMember = "Value";
                        lstListOfDocument.ValueMember = "Key";
                    }
                    else
                    {
                        lstListOfDocument.DataSource = null;
                    }
                }
                else
                {
                    MessageBox.Show(@"File length is greater than 2MB");
                }
            }
            else
            {
                MessageBox.Show(@"Select file to upload");
            }
        }

        /// <summary>
        /// Opens a stored document on double-click. Only entries whose key parses as a Guid are
        /// fetched. Entries added from disk have a file path as their key, so double-clicking them
        /// does nothing.
        /// </summary>
        private void lstListOfDocument_DoubleClick(object sender, EventArgs e)
        {
            if ((lstListOfDocument != null) && (lstListOfDocument.Items.Count > 0))
            {
                string strGuid = lstListOfDocument.SelectedValue.ToString();
                Guid res;
                if (Guid.TryParse(strGuid, out res))
                {
                    CustomerDocument res1 = _customerDocServices.GetDocument(strGuid);
                    // The document's bytes and extension go to GeneralHelper.ReadFilefromByeArray,
                    // which handles the display.
                    GeneralHelper.ReadFilefromByeArray(res1.DocumentByte, res1.Extension);
                }
            }
        }

        /// <summary>
        /// Lets the user pick a PDF, DOCX or bitmap/JPEG file and only puts its path in
        /// txtFileToUpload. The separate add button puts it in the list.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = @"PDF|*.pdf|DOC|*.docx|Image|*.bmp;*.jpg;*.jpeg";
            openFileDialog1.InitialDirectory = @"C:\";
            openFileDialog1.Title = @"Please select file to upload.";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string strUrl = openFileDialog1.FileName;
                txtFileToUpload.Text = strUrl;
            }
        }

        /// <summary>
        /// Deletes the selected department by loading it by Guid and passing it to Insert with a
        /// true second argument. The list is reloaded only when that call returns true.
        /// </summary>
        private void btnDeptDelete_Click(object sender, EventArgs e)
        {
            if (cmblistdept.SelectedValue == null || cmblistdept.Text.ToLower() == "none")
            {
                MessageBox.Show(@"No department has been selected");
                return;
            }
            if (cmblistdept.SelectedValue != null)
            {
                string strGuid = cmblistdept.SelectedValue.ToString();
                Guid res2 = Guid.Empty;
                if (Guid.TryParse(strGuid, out res2))
                {
                    if (res2 != Guid.Empty)
                    {
                        Department depart = _departmentServices.GetDepartment(res2.ToString());
                        if ((depart == null))
                        {
                            MessageBox.Show(@"Unable to retrive Tax");
                            return;
                        }
                        if(_departmentServices.Insert(depart , true))
                        {
                            MessageBox.Show(@"Delete Success");
                            LoadDepartment();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds a manufacturer for this store once the name is non-empty and the service finds no
        /// manufacturer with that name for the store and _Superceded. LoadMannufacture then
        /// refreshes the display.
        /// </summary>
        private void btnAddManufacturer_Click(object sender, EventArgs e)
        {
            bool bValid = true;
            string strManufacturerName = txtManufacturerName.Text;
            if (string.IsNullOrEmpty(strManufacturerName))
            {
                bValid = false;
            }
            if (!bValid)
            {
                MessageBox.Show(@"Manufacturer name can not be empty");
                return;
            }
            if (_ManufacturerServices.ManufNameExist(strManufacturerName, _StoreGUID, _Superceded))
            {
                MessageBox.Show(@"Manufacturer with same name already exist.");
                return;
            }
            Manufacturer objManufacturer = new Manufacturer();
            objManufacturer.ManufacturerName = strManufacturerName;
            objManufacturer.StoreGuid = _StoreGUID;
            if (_ManufacturerServices.Insert(objManufacturer))
            {
                MessageBox.Show(@"Save Success");
                LoadMannufacture();
            }
        }

        /// <summary>
        /// Each selection change in the department combo refills the three department text boxes.
        /// </summary>
        private void cmblistdept_SelectedIndexChanged(object sender, EventArgs e)
        {
            LoadDeptModule();
        }

        /// <summary>
        /// Clears the department boxes, then fills them from the department whose Guid is the
        /// combo's selected value. If the value is missing, does not parse, is empty or finds no
        /// department, the boxes stay blank.
        /// </summary>
        private void LoadDeptModule(bool bSave = false)
        {
            txtDeptName.Text = "";
            txtDeptHead.Text = "";
            txtDeptContact.Text = "";
            if (cmblistdept.SelectedValue != null)
            {
                string strGuid = cmblistdept.SelectedValue.ToString();
                // Handles a selected value in KeyValuePair ToString form, "[key, value]".
                // Stripping the brackets and splitting on the comma keeps the key, so "[guid,
                // Sales]" becomes "guid". A plain Guid string has no comma and is used as is.
                string[] strGuids = strGuid.Replace("[", "").Replace("]", "").Split(',');
                if (strGuids.Length > 1)
                {
                    strGuid = strGuids[0];
                }
                Guid TaxGuid = Guid.Empty;
                if (Guid.TryParse(strGuid, out TaxGuid))
                {
                    if (TaxGuid != Guid.Empty)
                    {
                        Department Dept = _departmentServices.GetDepartment(strGuid);
                        if (Dept != null)
                        {
                            txtDeptName.Text = Dept.DepartmentName;
                            txtDeptHead.Text = Dept.DepartmentHead;
                            txtDeptContact.Text = Dept.DepartmentContactNumber;
                        }
                        else
                        {
                            txtDeptName.Text = "";
                            txtDeptHead.Text = "";
                            txtDeptContact.Text = "";
                        }
                    }
                    else
                    {
                        txtDeptName.Text = "";
                        txtDeptHead.Text = "";
                        txtDeptContact.Text = "";
                    }
                }
            }
        }

    }
}
