/*
 * Exports store inventory to a new visible Excel workbook, imports products from an Excel file,
 * and holds small UI handlers for the customer form. For the export, an exportfilter dialog
 * supplies supplier and manufacturer choices. The matching varients are fetched from
 * _varientServices and written one row each under a header row, and each row's supplier column is
 * resolved through _customerServices. For the import, the user must confirm a warning and pick a
 * file, and _StorePowerCustomer must have a department. The open stream then goes to ImportManager
 * together with the form's shared services and _ListOfHSNTax. The other handlers link checkboxes,
 * show tooltips, run searches on Enter and refresh the balance sheet grid after binding.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SELVAZO.CORE;
using SELVAZO.SERVICES;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        #region Export
        #region "Export EventHandler"
        /// <summary>
        /// Any exception from the dialog, the service calls or the Excel interop is caught and
        /// shown as one generic message box.
        /// </summary>
        private void btnExportInventory_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog gets both services by ref, plus the store GUID and superceded value.
                // Its Supplier() and Manufacturer() selections are read only when it returns OK.
                var se = new exportfilter(ref this._ManufacturerServices, ref this._customerServices, this._StoreGUID, this._Superceded);
                if (se.ShowDialog() == DialogResult.OK)
                {
                    // The CursorWait object lives for the whole fetch-and-write block and is
                    // disposed when it ends, including when an exception leaves it.
                    using (new CursorWait(this, true, true))
                    {
                        IList<ServiceVarient> l = _varientServices.GetServicesVarients(se.Supplier(), se.Manufacturer(), this._StoreGUID, this._Superceded);
                        // An empty result returns before Excel is started, so no workbook is
                        // opened.
                        if (l.Count < 1)
                        {
                            System.Windows.Forms.MessageBox.Show("No product found to export.Try with different filter");
                            return;
                        }


                        // Excel is made visible at once, so the rows fill in on screen and the
                        // workbook is left open and unsaved; nothing here saves or closes it.
                        Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();
                        excelApp.Visible = true;
                        var excelBook = excelApp.Workbooks.Add();
                        // Picks the new workbook's sheet by the name Sheet1 and renames it
                        // Inventory.
                        Microsoft.Office.Interop.Excel.Worksheet excelWorksheet = excelBook.Worksheets["Sheet1"];
                        excelWorksheet.Name = "Inventory";

                        // The header order must match the per-row write order below, 16 columns in
                        // all. For example, "SKU" is column 7 and receives prod.BarCode, and
                        // "SalesHSN" receives prod.HSN. Changing one list without the other
                        // misaligns headers and data.
                        string[] cArray = { "Name", "MRP", "SP", "MPP", "SalesHSN", "PurchaseHSN", "SKU", "Lot", "Size", "Color", "Attribute", "Quantity", "QuantityUnit", "HasExpiry", "ExpiaryDate", "SupplierID" };
                        for (int i = 0; i < cArray.Length; i++)
                        {
                            // Excel cells are 1-based, hence i + 1: cArray[0] goes to cell A1 and
                            // cArray[15] to P1.
                            excelWorksheet.Cells[1, i + 1].Value = cArray[i];
                           
                        }

                        // Data starts below the header and count advances once per product, so the
                        // n-th product lands on row n + 1.
                        int count = 2; //row ==2
                        foreach (var prod in l)
                        {
                            // counter restarts at column 1 for each product and is increased after
                            // every cell, so it reaches 17 after the sixteenth column.
                            int counter = 1;//// col =1

                            excelWorksheet.Cells[count, counter].Value = prod.SimpleName;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.MRP;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.SP;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.MPP;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.HSN;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.PurchaseHSN;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.BarCode;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.Lot;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.Size;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.Color;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.Attribute;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.Quantity;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.QuantityDesc;
                            counter++;
                            excelWorksheet.Cells[count, counter].Value = prod.IsExpiaryProduct;
                            counter++;
                            // The text format is set on the cell before its value is assigned, so
                            // the string is stored as text when it arrives.
                            excelWorksheet.Cells[count, counter].NumberFormat = "@";
                            // The date is written as a dd-MM-yyyy string into a text cell, so Excel
                            // keeps it as the text the import reads instead of parsing it as a
                            // date, which may swap day and month.
                            string s = prod.ExpiaryDate.ToString("dd-MM-yyyy");
                            excelWorksheet.Cells[count, counter].Value = s;
                            counter++;
                            // Each row makes its own lookup by supplier GUID, so exporting N
                            // products costs N customer lookups.
                            Customer cus = _customerServices.GetCustomerBasic(prod.SupplierGuid.ToString(), "");
                            if (cus != null)
                            {
                                // The SupplierID column holds the supplier's email when one is
                                // set, otherwise its GUID string. A supplier that is not found is
                                // written as "N/A".
                                excelWorksheet.Cells[count, counter].Value = !string.IsNullOrEmpty(cus.Email) ? cus.Email : cus.CustomerGuid.ToString();
                            }
                            else
                            {
                                excelWorksheet.Cells[count, counter].Value = "N/A";
                            }
                            counter++;
                            count++; //row next
                        }

                        // Colours the header row blue with white text once all data rows are
                        // written.
                        Microsoft.Office.Interop.Excel.Range headerRow = (Microsoft.Office.Interop.Excel.Range)excelWorksheet.Range["A1", "R1"];
                        headerRow.Interior.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbBlue;
                        headerRow.Font.Color = Microsoft.Office.Interop.Excel.XlRgbColor.rgbWhite;


                    }

                }
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Something went wrong. Contact support at support@helpdesk.example");
            }
        }
        /// <summary>
        /// The import runs only after the user answers Yes to the warning and then picks a file;
        /// declining or cancelling returns with nothing changed.
        /// </summary>
        private void button16_Click(object sender, EventArgs e)
        {

            if (MessageBox.Show("Import will add fixed asset, but payment used to purchase the item will not be updated resulting in a mismatch of the balance sheet. You can always do this manually on relevant pages", "Warning", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    // The filter limits the picker to .xls, .xlsx and .xlsm files.
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "Excel Files|*.xls;*.xlsx;*.xlsm";
                    if (ofd.ShowDialog() == DialogResult.Cancel)
                    {
                        return;
                    }

                    // New offerings go to the administrator's department; one without takes the store's first.
                    if (_StorePowerCustomer.DepartmentGuid1 == Guid.Empty && _StorePowerCustomer.DepartmentGuid2 == Guid.Empty && _StorePowerCustomer.DepartmentGuid3 == Guid.Empty)
                    {
                        // The first department returned is written into DepartmentGuid1 of the
                        // shared _StorePowerCustomer. That change stays on this form after the
                        // import, and the same object is handed to ImportManager by ref.
                        Department first = _departmentServices.GetDepartments(_StoreGUID, _Superceded).FirstOrDefault();
                        if (first == null)
                        {
                            // With no department at all, the import stops before the file is
                            // opened.
                            MessageBox.Show("Add a department first");
                            return;
                        }
                        _StorePowerCustomer.DepartmentGuid1 = first.DepartmentGuid;
                    }
                    // The file is opened read-only. If another program holds it locked, File.Open
                    // throws and the catch shows the message asking to close the file.
                    using (FileStream stream = File.Open(ofd.FileName, FileMode.Open, FileAccess.Read))
                    {
                        // The power customer and the services are passed by ref, so any
                        // reassignment ImportManager makes replaces this form's own fields.
                        ImportManager imgmloader = new ImportManager(this._StoreGUID, this._Superceded, ref _StorePowerCustomer, ref _adminservice, ref _varientServices, ref _customerServices, ref _ManufacturerServices);
                        using (new CursorWait(this, true, true))
                        {
                            // _ListOfHSNTax is passed by ref as well and may be replaced by the
                            // import. The stream is disposed when the outer using ends.
                            imgmloader.ImportProductsFromXlsxSimple(stream, ref _ListOfHSNTax);
                        }
                    }
                }
                catch
                {
                    // File errors and bad data both end here and get the same combined message.
                    string message = "Make sure to close exiting file if open" + Environment.NewLine + "Or Some import data is not correct";
                    System.Windows.Forms.MessageBox.Show(message);
                }
            }
        }
        #endregion
        #endregion

        private void chkDiscountbySeller_CheckedChanged(object sender, EventArgs e)
        {

            // The exclusion is one-way: checking seller clears manufacturer, and unchecking it
            // changes nothing.
            if (chkDiscountbySeller.Checked) chkDiscountbyManufacturer.Checked = false;
        }

        private void lstTxnDetail_MouseHover(object sender, EventArgs e)
        {
            // The tooltip is set on every hover, so it always shows the list's current Text.
            toolTip1.SetToolTip(lstTxnDetail, lstTxnDetail.Text);
        }

        private void cmbServiceItemList_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter reuses the search button's handler and passes the key event arguments through.
            if (e.KeyCode == Keys.Enter) btnSearchService_Click(sender, e);
        }
        private void cmbServicesDebitCreditCustomer_KeyDown(object sender, KeyEventArgs e)
        {
            // On Return, the combo is refilled with service items whose names match the typed text
            // in the selected department. The selection handler then runs on the new list. The
            // handler exits silently when no department is selected or the selected one is not
            // found.
            if (e.KeyCode == Keys.Return)
            {
                if (cmbDeptSedulDebit.SelectedValue == null) return;
                string ledgername = cmbServicesDebitCreditCustomer.Text;
                Department department = _departmentServices.GetDepartment(cmbDeptSedulDebit.SelectedValue.ToString());
                if (department == null) return;
                var ServiceItemList = _adminservice.GetOnlyServiceByNameDictionary(ledgername, department.DepartmentGuid.ToString(), _StoreGUID, _Superceded);
                // The final false argument is passed to BindCombobox for the newly fetched
                // dictionary.
                BindCombobox(ref cmbServicesDebitCreditCustomer, ServiceItemList, false);
                cmbServicesDebitCreditCustomer_SelectedIndexChanged(sender, e);

            }
        }


        private void grdViewBalanceSheet_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // After binding completes, any pending cell edit is committed and the grid is
            // repainted.
            grdViewBalanceSheet.EndEdit();
            grdViewBalanceSheet.Refresh();
        }

        private void rbDebitNote_MouseHover(object sender, EventArgs e)
        {
            string message = @"When a buyer returns goods to the seller Or buyer ask for refund for faulty and overcharged" + Environment.NewLine +
                               "item, he sends a debit note as an intimation to the seller of the amount and quantity being returned and requesting return of money.";
            // The explanation text is rebuilt and attached each time the pointer hovers over the
            // debit note option.
            toolTip1.SetToolTip(rbDebitNote, message);
        }

        private void rbCreditNote_MouseHover(object sender, EventArgs e)
        {
            string message = @" When a seller receives goods (returned) from the buyer Or if made made payment for faulty " + Environment.NewLine +
                               "and overcharged item, he prepares and sends a credit note as an intimation to the buyer showing that the money for the related goods is being returned in the form of a credit note.";
            // Same pattern as the debit note tooltip, with the credit note explanation.
            toolTip1.SetToolTip(rbCreditNote, message);
        }
    }
}
