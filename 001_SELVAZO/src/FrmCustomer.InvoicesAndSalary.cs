/*
 * Handles the invoice, salary-slip, barcode-scanner and keyboard-shortcut parts of the customer
 * form. Invoices and salary slips are rendered by PdfService into memory, written to a temporary
 * PDF, optionally watermarked into a second temporary file, and then opened by the shell. Payroll
 * transactions are built by AddEmpSalary, which calls TotalSalary and SalaryPart to turn an
 * employee's salary settings into one order item. EmpSalary and _price hold the listed salary
 * lines and the running total, and LoadSalaryTranscation also fills them. Scanner input sets
 * _BarCode and txtQuantity just before AddItems runs, and both are cleared afterwards.
 */
using SELVAZO.CORE;
using SELVAZO.SERVICES;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Collections;
using System.Diagnostics;
using WebCam_Capture;
using iTextSharp.text.pdf;
using iTextSharp.text;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
        private void btnSearchTransaction_Click(object sender, EventArgs e)
        {
            // Shows the wait cursor for the whole search and restores it when the using block is
            // disposed, even if the search throws.
            using (new CursorWait(this, true, true))
            {
                SerachAllTransactions();
            }
        }

        /// <summary>
        /// Renders the GST layout of a sale or purchase transaction and returns the path of the PDF
        /// it wrote. It returns an empty string after a message for payroll transactions. When
        /// startProcess is false, the file is only written and its path returned, so the caller can
        /// use it without the file being opened.
        /// </summary>
        public string InvoiceGST(ref Transaction TIn, ref CustomerServices _cServ, ref GlobalSettings _gs, bool startProcess = true)
        {
            // Two separate GUID-named paths are needed because the watermark step reads the first
            // file and writes the second.
            string tempFile = Path.GetTempPath() + $"Invoice_{Guid.NewGuid()}.pdf";
            string tempFileWater = Path.GetTempPath() + $"Invoice_{Guid.NewGuid()}.pdf";
            PdfService pdf = new PdfService(_gs);

            byte[] bytesInStream = null;
            if (TIn.eBusinessType == eBusinessType.Payroll)
            {
                MessageBox.Show("Only Sale/Purchase invoice can be printed");
                return "";
            }
            using (MemoryStream outStream = new MemoryStream())
            {
                // The debit/credit layout is used only when a DC invoice number exists and the
                // note type is credit or debit. Every other combination falls through to the
                // ordinary GST invoice.
                if (!string.IsNullOrEmpty(TIn.DCInvoiceNo))
                {
                    if (TIn.eNoteType == eNoteType.CreditNote || TIn.eNoteType == eNoteType.DebitNote)
                    {
                        pdf.PrintInvoiceDebitCreditGST(TIn, ref _cServ, outStream);
                    }
                    else
                    {
                        pdf.PrintInvoiceGST(TIn, ref _cServ, outStream);
                    }
                }
                else
                {
                    pdf.PrintInvoiceGST(TIn, ref _cServ, outStream);
                }
                // The bytes are copied out before the stream is disposed, so the file writes below
                // do not depend on the stream.
                bytesInStream = outStream.ToArray();
            }
            if (_gs.IsImageWaterMark || _gs.IsTextWaterMark)
            {
                File.WriteAllBytes(tempFile, bytesInStream);
                // The image watermark needs both the flag and a logo. If IsImageWaterMark is set
                // but Logo is null, the text watermark is applied instead, even when
                // IsTextWaterMark is false.
                if (_gs.IsImageWaterMark && _gs.Logo != null)
                {
                    pdf.AddImageWatermark(tempFile, tempFileWater);
                }
                else
                {
                    pdf.AddTextWatermark(tempFile, tempFileWater);
                }
                if (startProcess)
                {
                    Process.Start(tempFileWater);
                }
                // With a watermark, the returned path is the watermarked copy; the unwatermarked
                // file stays in the temp folder.
                return tempFileWater;
            }
            else
            {
                File.WriteAllBytes(tempFile, bytesInStream);
                if (startProcess)
                {
                    Process.Start(tempFile);
                }
                return tempFile;
            }
        }
        /// <summary>
        /// Same flow as InvoiceGST, using the non-GST layouts. For payroll transactions, it
        /// produces one employee's salary slip instead of rejecting the transaction.
        /// </summary>
        public string Invoice(ref Transaction TIn, ref CustomerServices _cServ, ref GlobalSettings _gs, bool startProcess = true)
        {
            string tempFile = Path.GetTempPath() + $"Invoice_{Guid.NewGuid()}.pdf";
            string tempFileWater = Path.GetTempPath() + $"Invoice_{Guid.NewGuid()}.pdf";
            PdfService pdf = new PdfService(_gs);
            
            byte[] bytesInStream = null;
            if (TIn.eBusinessType == eBusinessType.Payroll)
            {
                // In payroll transactions, each order item's ServiceVarientGuid holds an
                // employee's customer GUID, as TotalSalary sets it. Items with an empty GUID or an
                // employee that can no longer be found are skipped.
                List<Customer> cs = new List<Customer>();

                using (new CursorWait(this, true, true))
                {
                    foreach (OrderItems d in TIn.OrderItems)
                    {
                        if (d.ServiceVarientGuid != Guid.Empty)
                        {
                            Customer dx = _cServ.GetCustomerBasic(d.ServiceVarientGuid.ToString());
                            if (dx != null)
                            {
                                cs.Add(dx);
                            }
                        }
                    }
                }
                if (cs.Count > 0)
                {
                    OrderItems o = null;
                    Customer customer = null;
                    customerfilter fs = new customerfilter(cs);

                    // If the dialog is cancelled, o stays null and the code falls through to the
                    // "No employee found" message below.
                    if (fs.ShowDialog() == DialogResult.OK)
                    {
                        customer = _cServ.GetCustomerByID(fs.CustomerUID());

                        foreach (OrderItems d in TIn.OrderItems)
                        {
                            // GUIDs are compared as lower-cased strings, so only the first order
                            // item for the chosen employee is used for the slip.
                            if (d.ServiceVarientGuid.ToString().ToLower() == customer.CustomerGuid.ToString().ToLower())
                            {
                                o = d;
                                break;
                            }
                        }
                    }
                    if (o != null && customer != null)
                    {
                        using (MemoryStream outStream = new MemoryStream())
                        {
                            pdf.Salary_Slip(outStream, o, customer, _gs, TIn.SalaryMonth, TIn.POS);
                            bytesInStream = outStream.ToArray();
                        }
                    }
                    else
                    {
                        MessageBox.Show("No employee found");
                        return "";
                    }
                }
                else
                {
                    MessageBox.Show("No employee found");
                    return "";
                }
            }
            else
            {
                using (MemoryStream outStream = new MemoryStream())
                {
                    if (!string.IsNullOrEmpty(TIn.DCInvoiceNo))
                    {
                        if (TIn.eNoteType == eNoteType.CreditNote || TIn.eNoteType == eNoteType.DebitNote)
                        {
                            pdf.PrintInvoiceDebitCredit(TIn, ref _cServ, outStream);
                        }
                        else
                        {
                            pdf.PrintInvoice(TIn, ref _cServ, outStream);
                        }
                    }
                    else
                    {
                        pdf.PrintInvoice(TIn, ref _cServ, outStream);
                    }
                    bytesInStream = outStream.ToArray();
                }
            }
            if (_gs.IsImageWaterMark || _gs.IsTextWaterMark)
            {
                File.WriteAllBytes(tempFile, bytesInStream);
                if (_gs.IsImageWaterMark && _gs.Logo != null)
                {
                    pdf.AddImageWatermark(tempFile, tempFileWater);
                }
                else
                {
                    pdf.AddTextWatermark(tempFile, tempFileWater);
                }
                if (startProcess)
                {
                    Process.Start(tempFileWater);
                }
                return tempFileWater;
            }
            else
            {
                File.WriteAllBytes(tempFile, bytesInStream);
                if (startProcess)
                {
                    Process.Start(tempFile);
                }
                return tempFile;
            }
        }

        private void btnPrintInvoice_Click(object sender, EventArgs e)
        {
            // Passes the form's current transaction and services, with startProcess left true, so
            // the PDF opens as soon as it is written.
            Invoice(ref _trasaction, ref _customerServices, ref _globalSettings);
        }
        private void btnAutoGenerate_Click(object sender, EventArgs e)
        {
            // The button's caption is the toggle state. "Clear" means a reference has been
            // generated and the text box is locked. Any other caption generates a new upper-case
            // GUID reference.
            if (btnAutoGenerate.Text.ToString().ToLower().Equals("clear"))
            {
                txtTxnRefNo.Text = "";
                btnAutoGenerate.Text = "Auto Generate";

                txtTxnRefNo.Enabled = true;
            }
            else
            {
                txtTxnRefNo.Text = Guid.NewGuid().ToString().ToUpper();
                txtTxnRefNo.Enabled = false;
                btnAutoGenerate.Text = "Clear";
            }
        }

        /// <summary>
        /// Shortcuts are handled only while tabControl1 is enabled. Returning true marks the key as
        /// consumed. Keys not matched here go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message message, Keys keys)
        {
            if (tabControl1.Enabled)
            {
                // This combination is swallowed with no action, so it never reaches the base
                // handler or a focused control.
                if (keys == (Keys.Shift | Keys.Control | Keys.Alt | Keys.B))
                {
                    return true;
                }
                if (keys == (Keys.Control | Keys.S))
                {
                    // Ctrl+S and Ctrl+P both save; they differ only in the flag passed to
                    // SaveTransaction.
                    SaveTransaction(false);
                    return true;
                }
                if (keys == (Keys.Control | Keys.F))
                {
                    SearchCustomerForTransaction();
                    SerachAllTransactions();
                    return true;
                }
                if (keys == (Keys.Control | Keys.P))
                {
                    SaveTransaction(true);
                    return true;
                }
                if (keys == (Keys.Control | Keys.B))
                {
                    txtScanner.Focus();
                    return true;
                }
                if (keys == (Keys.Control | Keys.U))
                {
                    InitServices();
                    return true;
                }
                if (keys == (Keys.Control | Keys.N))
                {
                    // If BsFyMsg refuses, false is returned without calling the base handler, and
                    // no new transaction is started.
                    if (!BsFyMsg())
                    {
                        return false;
                    }
                    SearchCustomerForTransaction();
                    EnterNewTransaction();
                    return true;
                }
                if (keys == (Keys.Control | Keys.O))
                {
                    // Disabling the tab control also switches off every shortcut in this method,
                    // because the enabled check above then fails. Ctrl+O therefore cannot undo
                    // itself.
                    tabControl1.Enabled = false;
                    return true;
                }
                if (keys == Keys.F1)
                {
                    try
                    {
                        // Help.pdf is expected beside the application. Any failure to open it is
                        // ignored, and F1 is still treated as handled.
                        Process.Start(GeneralHelper.AppPath() + @"\Help.pdf");
                    }
                    catch
                    {

                    }
                    return true;
                }
            }
            return base.ProcessCmdKey(ref message, keys);
        }

        private void txtScanner_KeyDown(object sender, KeyEventArgs e)
        {
            // The scanner is expected to end each code with Enter. Only then is the text parsed
            // into _BarCode and an optional quantity, and AddItems is called.
            if (e.KeyCode == Keys.Return)
            {
                string BarCodeString = txtScanner.Text.ToString();
                _BarCode = BarCodeString;
                // When the Var3 setting contains "essae", codes longer than 10 characters carry an
                // item code and a weight. For example, "0012300012500" gives item code "123" (the
                // first five characters with leading zeros removed). Characters 7 to 11, "01250",
                // give a weight of 1250 / 1000 = 1.25 before GeneralHelper.Round. Codes of 10
                // characters or fewer are used unchanged.
                if (_globalSettings.Var3.ToLower().Contains("essae"))
                {
                    if (BarCodeString.Length > 10)
                    {
                        txtQuantity.Text = "";
                        string weight = "";
                        if (BarCodeString.Length >= 5)
                        {
                            _BarCode = BarCodeString.Substring(0, 5).TrimStart(new char[] { '0' });
                        }

                        // An 11-character code passes the length > 10 test but is too short for
                        // the weight field. The weight then stays empty, TryParse fails, and the
                        // quantity is left blank.
                        if (BarCodeString.Length >= 12)
                        {
                            weight = BarCodeString.Substring(7, 5);
                        }

                        decimal hd = 0;
                        if (decimal.TryParse(weight, out hd))
                        {
                            hd = hd / 1000;
                            hd = GeneralHelper.Round(hd);
                            txtQuantity.Text = hd.ToString();
                        }
                    }
                    else
                    {
                        _BarCode = BarCodeString;
                    }
                }
                else
                {
                    txtQuantity.Text = "";
                    // Other codes may carry a quantity after a lower-case 'x', or after '-' if no
                    // 'x' is present. For example, "ABC12x3" gives item "ABC12" and quantity "3".
                    // Any count of parts other than two, such as "AxBxC", uses the whole text as
                    // the code.
                    string[] levels = BarCodeString.Split('x');
                    if (levels.Length < 2)
                        levels = BarCodeString.Split('-');
                    if (levels.Length == 2)
                    {
                        _BarCode = levels[0];
                        txtQuantity.Text = levels[1];
                    }
                    else
                    {
                        _BarCode = txtScanner.Text;
                    }
                }
                AddItems();
                // _BarCode and the quantity are reset after AddItems, so a later manual add does
                // not reuse the scanned values.
                txtScanner.Clear();
                txtQuantity.Text = "";
                _BarCode = "";
            }
        }

        /// <summary>
        /// Turns one salary setting into an amount. A '%' makes it a percentage of basic, and a '-'
        /// anywhere in the text makes the result negative. For a basic of 20000: "10%" gives 2000,
        /// "-12%" gives -2400, and "500" gives 500. Empty or unparsable text gives 0.
        /// </summary>
        private decimal SalaryPart(string _value, decimal basic)
        {
            if (string.IsNullOrEmpty(_value)) return 0;

            if (_value.Contains("-"))
            {
                if (_value.Contains("%"))
                {
                    decimal penPercet = 0;

                    if (decimal.TryParse(_value.Replace("%", "").Replace("-", ""), out penPercet))
                    {
                        return -(basic * penPercet / 100);
                    }
                }
                else
                {
                    decimal pen = 0;
                    if (decimal.TryParse(_value.Replace("%", "").Replace("-", ""), out pen))
                    {
                        return -pen;
                    }
                }
            }
            else
            {
                if (_value.Contains("%"))
                {
                    decimal penPercet = 0;

                    if (decimal.TryParse(_value.Replace("%", "").Replace("-", ""), out penPercet))
                    {
                        return (basic * penPercet / 100);
                    }
                }
                else
                {
                    decimal pen = 0;
                    if (decimal.TryParse(_value.Replace("%", "").Replace("-", ""), out pen))
                    {
                        return pen;
                    }
                }
            }


            return 0;
        }

        /// <summary>
        /// Replaces whatever item the caller passed with a new salary order item for the employee
        /// and returns the total pay. Deductions reduce the total because their settings give
        /// negative parts. For example, a basic of 20000 with HouseRent "40%" and EPF "-12%" gives
        /// 20000 + 8000 - 2400 = 25600.
        /// </summary>
        private decimal TotalSalary(Customer cus, ref OrderItems item)
        {
            decimal basic = cus.BasicSalary;

            item = new OrderItems();

            item.DateCreated = DateTime.Now.Date;
            item.OrderItemGuid = Guid.NewGuid();

            item.VPF = SalaryPart(cus.VPF, basic);
            item.Dearness = SalaryPart(cus.Dearness, basic);
            item.HouseRent = SalaryPart(cus.HouseRent, basic);
            item.Conveyancet = SalaryPart(cus.Conveyancet, basic);
            item.Medical = SalaryPart(cus.Medical, basic);
            item.Sepecial = SalaryPart(cus.Sepecial, basic);
            item.PFT = SalaryPart(cus.PFT, basic);
            item.TDS = SalaryPart(cus.TDS, basic);
            item.EPF = SalaryPart(cus.EPF, basic);
            item.VPF = SalaryPart(cus.VPF, basic);
            item.ESI = SalaryPart(cus.ESI, basic);
            item.OA = SalaryPart(cus.OA, basic);
            item.ServiceName = "SALARY";
            item.StoreGuid = this._StoreGUID;
            item.ServiceVarientGuid = cus.CustomerGuid;
            item.ProviderGuid = _StorePowerCustomer.CustomerGuid;
            // ActiveDepartment must already be set; AddEmpSalary loads it from the department
            // combo box before calling this method.
            item.DepartmentGuid = ActiveDepartment.DepartmentGuid;
            item.ServiceSKUOrBarCode = "SALARY";
            item.eServiceCategoryId = eServiceCategory.Salaried;
            item.eServiceId = eServiceType.PRODUCT;

            decimal pay = basic + item.Dearness + item.HouseRent + item.Conveyancet +
            item.Medical + item.Sepecial + item.PFT + item.TDS + item.EPF + item.VPF + item.ESI + item.OA;
            item.TP = pay;


            return pay;
        }
        /// <summary>
        /// Rebuilds the running total and the employee list from a saved payroll transaction.
        /// _price is reset, but EmpSalary is only created when it is null, never emptied here.
        /// </summary>
        private void LoadSalaryTranscation(Transaction _trn)
        {
            if (_trn == null) return;

            _price = 0;

            foreach (OrderItems d in _trn.OrderItems)
            {
                // A line whose employee no longer exists is counted in the total but not listed.
                Customer Emp = _customerServices.GetCustomerBasic(d.ServiceVarientGuid.ToString());


                if (EmpSalary == null) EmpSalary = new Dictionary<Guid, string>();

                _price += d.TP;
                if (Emp == null)
                    continue;

                string salaryLine = "Employee ID >" + Emp.CustomerUID + " > Total Pay > " + d.TP.ToString();
                EmpSalary.Add(Emp.CustomerGuid, salaryLine.ToUpper());

            }
            if (EmpSalary.Count > 0)
            {
                // The dictionary is bound through a BindingSource, so the list shows each salary
                // line and exposes the employee GUID as the selected value.
                lstTxnDetail.DataSource = new BindingSource(EmpSalary, null);
                lstTxnDetail.DisplayMember = "Value";
                lstTxnDetail.ValueMember = "Key";
            }
            else
                lstTxnDetail.DataSource = null;

            // The pending amount starts equal to the full total.
            txtAmount.Text = _price.ToString();
            txtPendingAmt.Text = txtAmount.Text;
        }

        /// <summary>
        /// Adds one employee's salary line to the current transaction. This needs a loaded
        /// transaction and a real department, and stops quietly when the transaction is null.
        /// </summary>
        private void AddEmpSalary()
        {

            if (_trasaction != null)
            {
                if (cmbTxnDepartment.SelectedValue == null || cmbTxnDepartment.Text == "None")
                {
                    MessageBox.Show("Select department for this transaction");
                    return;
                }
                ActiveDepartment = _departmentServices.GetDepartment(cmbTxnDepartment.SelectedValue.ToString());
                if (ActiveDepartment == null)
                {
                    MessageBox.Show("Select department for this transaction");
                    return;
                }
                IList<Customer> allemp = null;
                Customer Emp = null;
                // An operator who is the power customer picks from staff across all stores; anyone
                // else sees only this store's staff. Both queries are narrowed by the current
                // _BarCode.
                if (_Operator.CustomerGuid == _PowerCustomer.CustomerGuid)
                {
                    allemp = _customerServices.GetStaff_All(_Superceded, _globalSettings.Initial, _BarCode);
                }
                else
                {
                    allemp = _customerServices.GetStaff(this._StoreGUID, _Superceded, _globalSettings.Initial, _BarCode);
                }

                if (allemp.Count > 0)
                {
                    customerfilter fs = new customerfilter(allemp);
                    if (fs.ShowDialog() == DialogResult.OK)
                    {
                        Emp = _customerServices.GetCustomerByID(fs.CustomerUID());
                        if (EmpSalary == null) EmpSalary = new Dictionary<Guid, string>();
                        // EmpSalary is keyed by employee GUID, so an employee can be added only
                        // once per transaction.
                        if (EmpSalary.ContainsKey(Emp.CustomerGuid))
                        {
                            MessageBox.Show("Employee already added");
                        }
                        else
                        {
                            OrderItems item = null;
                            decimal _totalpay = TotalSalary(Emp, ref item);
                            // Employees whose total pay comes out zero or negative are rejected
                            // before anything is added, leaving the list and the total unchanged.
                            if (_totalpay <= 0)
                            {
                                MessageBox.Show("Employee salary has not been fixed yet");
                                return;
                            }
                            string salaryLine = "Employee ID >" + Emp.CustomerUID + " > Total Pay > " + _totalpay.ToString();
                            EmpSalary.Add(Emp.CustomerGuid, salaryLine.ToUpper());
                            // The list entry, the running total and the transaction's order items
                            // are updated together, so the displayed amount matches the items that
                            // will be saved.
                            _price += _totalpay;
                            _trasaction.OrderItems.Add(item);
                        }
                        if (EmpSalary.Count > 0)
                        {
                            lstTxnDetail.DataSource = new BindingSource(EmpSalary, null);
                            lstTxnDetail.DisplayMember = "Value";
                            lstTxnDetail.ValueMember = "Key";
                        }
                        else
                            lstTxnDetail.DataSource = null;

                        txtAmount.Text = _price.ToString();
                        txtPendingAmt.Text = txtAmount.Text;


                        if (EmpSalary.Count > 0)
                        {
                            // Removing entries is enabled once the list holds at least one
                            // employee.
                            btnRemovelab.Enabled = true;
                        }
                    }
                }
            }

        }
    }
}
