#pragma warning disable 219
#region Using directives

using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using SELVAZO.CORE;
using SELVAZO.DATA;
using XL = Microsoft.Office.Interop.Excel;
using HtmlAgilityPack;
using DataTable = System.Data.DataTable;
using System.Management;
using Microsoft.Win32;
using System.Reflection;
using System.Data.SqlClient;

#endregion

namespace SELVAZO
{
    public partial class FrmCustomer : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only the date parts of _From and _To are compared with today. The method returns
        /// nothing; its only output is the Excel window it opens.
        /// </summary>
        private void IncomeAsOn(DateTime _From, DateTime _To, bool bExportXLS = false)
        {
            // Opening figures. If neither snapshot lookup below finds a row, they stay zero and
            // the sheet shows zeros for the opening side.
            decimal Receivables = 0;
            decimal CHQAmount = 0;
            decimal BankBalance = 0;
            decimal Cash = 0;
            decimal Capital = 0;
            decimal Expenses = 0;
            decimal FixedAsset = 0;
            decimal CurrentAsset = 0;
            decimal Libalities = 0;
            decimal SaleExpenses = 0;
            decimal IncomeFromComm = 0;
            decimal Settlement = 0;
            decimal LateFee = 0;
            decimal TLP = 0;
            decimal TLS = 0;
            decimal TLRS = 0;
            decimal CustomerEquity = 0;
            decimal Var1 = 0;
            decimal Var2 = 0;

            // Closing figures, filled the same way as the opening set but from the _To snapshot or
            // the live sheet.
            decimal EReceivables = 0;
            decimal ECHQAmount = 0;
            decimal EBankBalance = 0;
            decimal ECash = 0;
            decimal ECapital = 0;
            decimal EExpenses = 0;
            decimal EFixedAsset = 0;
            decimal ECurrentAsset = 0;
            decimal ELibalities = 0;
            decimal ESaleExpenses = 0;
            decimal EIncomeFromComm = 0;
            decimal ESettlement = 0;
            decimal ELateFee = 0;
            decimal ETLP = 0;
            decimal ETLS = 0;
            decimal ETLRS = 0;
            decimal ECustomerEquity = 0;
            decimal EVar1 = 0;
            decimal EVar2 = 0;

            // The financial year is used only as a fallback key when no snapshot exists for the
            // exact start day.
            int FY = _BalanceSheet.FinanicialYear;
            int FromYear = _From.Year;
            BalancesheetBackup BalancesheetFrom = null;

            // Two-digit day then month, e.g. "0111" for 1 November; the lookup key must match how
            // the snapshots were stored.
            string FromMM_DD = _From.ToString("ddMM");
            // If both opening lookups fail, FromDate keeps this current time, and the header then
            // shows today's date as the start of the range.
            DateTime FromDate = DateTime.Now;
            DateTime ToDate = DateTime.Now;

            // A start date of today reads the in-memory live sheet, and the header date becomes
            // that sheet's DateCreated, which may differ from _From.
            if (_From.Date == DateTime.Now.Date)
            {
                FromDate = _BalanceSheet.DateCreated.Date;
                Receivables = _BalanceSheet.Receivables;
                CHQAmount = _BalanceSheet.CHQAmount;
                BankBalance = _BalanceSheet.BankBalance;
                Cash = _BalanceSheet.Cash;
                Capital = _BalanceSheet.Capital;
                FixedAsset = _BalanceSheet.FixedAsset;
                CurrentAsset = _BalanceSheet.CurrentAsset;
                Libalities = _BalanceSheet.Libalities;
                Expenses = _BalanceSheet.Expenses;
                SaleExpenses = _BalanceSheet.SaleExpenses;
                IncomeFromComm = _BalanceSheet.IncomeFromComm;
                Settlement = _BalanceSheet.Settlement;
                LateFee = _BalanceSheet.LateFee;
                TLP = _BalanceSheet.TLP;
                TLS = _BalanceSheet.TLS;
                TLRS = _BalanceSheet.TLRS;
                CustomerEquity = _BalanceSheet.CustomerEquity;
                // decimal.TryParse sets the out value to 0 when the text does not parse, so an
                // empty or malformed Var1 or Var2 shows as 0. The sheet below labels Var1 as
                // retained earnings and Var2 as the suspense account.
                decimal.TryParse(_BalanceSheet.Var1, out Var1);
                decimal.TryParse(_BalanceSheet.Var2, out Var2);
            }
            else
            {
                // This looks for a snapshot for the exact year and day-month key first. The second
                // lookup matches on the financial year alone.
                BalancesheetFrom = _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, FromYear, FromMM_DD);
                if (BalancesheetFrom == null)
                {
                    BalancesheetFrom = _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, FY);
                }
                if (BalancesheetFrom != null)
                {
                    FromDate = BalancesheetFrom.DateCreated.Date;
                    Receivables = BalancesheetFrom.Receivables;
                    CHQAmount = BalancesheetFrom.CHQAmount;
                    BankBalance = BalancesheetFrom.BankBalance;
                    Cash = BalancesheetFrom.Cash;
                    Capital = BalancesheetFrom.Capital;
                    FixedAsset = BalancesheetFrom.FixedAsset;
                    CurrentAsset = BalancesheetFrom.CurrentAsset;
                    Libalities = BalancesheetFrom.Libalities;
                    Expenses = BalancesheetFrom.Expenses;
                    SaleExpenses = BalancesheetFrom.SaleExpenses;
                    IncomeFromComm = BalancesheetFrom.IncomeFromComm;
                    Settlement = BalancesheetFrom.Settlement;
                    LateFee = BalancesheetFrom.LateFee;
                    TLP = BalancesheetFrom.TLP;
                    TLS = BalancesheetFrom.TLS;
                    TLRS = BalancesheetFrom.TLRS;
                    decimal.TryParse(BalancesheetFrom.Var1, out Var1);
                    decimal.TryParse(BalancesheetFrom.Var2, out Var2);
                    // Snapshot rows carry owner's equity in the Var3 text, while the live sheet
                    // has a CustomerEquity property. Keep this difference when adding fields.
                    decimal.TryParse(BalancesheetFrom.Var3, out CustomerEquity);
                }
            }
            int ToYear = _To.Year;
            string ToMM_DD = _To.ToString("ddMM");

            // The closing side falls back to the live sheet both when _To is today and when no
            // snapshot exists for that day. So a past end date without a backup silently shows
            // current figures.
            BalancesheetBackup BalancesheetTo = _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, ToYear, ToMM_DD);

            if (_To.Date == DateTime.Now.Date || BalancesheetTo == null)
            {
                ToDate = _BalanceSheet.DateCreated.Date;
                EReceivables = _BalanceSheet.Receivables;
                ECHQAmount = _BalanceSheet.CHQAmount;
                EBankBalance = _BalanceSheet.BankBalance;
                ECash = _BalanceSheet.Cash;
                ECapital = _BalanceSheet.Capital;
                EFixedAsset = _BalanceSheet.FixedAsset;
                ECurrentAsset = _BalanceSheet.CurrentAsset;
                ELibalities = _BalanceSheet.Libalities;
                EExpenses = _BalanceSheet.Expenses;
                ESaleExpenses = _BalanceSheet.SaleExpenses;
                EIncomeFromComm = _BalanceSheet.IncomeFromComm;
                ESettlement = _BalanceSheet.Settlement;
                ELateFee = _BalanceSheet.LateFee;
                ETLP = _BalanceSheet.TLP;
                ETLS = _BalanceSheet.TLS;
                ETLRS = _BalanceSheet.TLRS;
                ECustomerEquity = _BalanceSheet.CustomerEquity;
                decimal.TryParse(_BalanceSheet.Var1, out EVar1);
                decimal.TryParse(_BalanceSheet.Var2, out EVar2);
            }
            else
            {
                // This repeats the query above with the same key, so it reaches the same snapshot
                // row.
                BalancesheetTo = _balancesheetServicesbk.GetBalancesheet(_StoreGUID, _Superceded, ToYear, ToMM_DD);
                if (BalancesheetTo != null)
                {
                    ToDate = BalancesheetTo.DateCreated.Date;
                    EReceivables = BalancesheetTo.Receivables;
                    ECHQAmount = BalancesheetTo.CHQAmount;
                    EBankBalance = BalancesheetTo.BankBalance;
                    ECash = BalancesheetTo.Cash;
                    ECapital = BalancesheetTo.Capital;
                    EFixedAsset = BalancesheetTo.FixedAsset;
                    ECurrentAsset = BalancesheetTo.CurrentAsset;
                    ELibalities = BalancesheetTo.Libalities;
                    EExpenses = BalancesheetTo.Expenses;
                    ESaleExpenses = BalancesheetTo.SaleExpenses;
                    EIncomeFromComm = BalancesheetTo.IncomeFromComm;
                    ESettlement = BalancesheetTo.Settlement;
                    ELateFee = BalancesheetTo.LateFee;
                    ETLP = BalancesheetTo.TLP;
                    ETLS = BalancesheetTo.TLS;
                    ETLRS = BalancesheetTo.TLRS;
                    decimal.TryParse(BalancesheetTo.Var1, out EVar1);
                    decimal.TryParse(BalancesheetTo.Var2, out EVar2);
                    decimal.TryParse(BalancesheetTo.Var3, out ECustomerEquity);
                }
            }

            Microsoft.Office.Interop.Excel.Application oXL;
            _Workbook oWB;
            XL._Worksheet oSheet1;
            XL.Range oRng;
            // Setting Visible to true shows the Excel window as soon as it starts. Workbooks.Add
            // with Missing.Value creates a blank default workbook.
            oXL = new Microsoft.Office.Interop.Excel.Application();
            oXL.Visible = true;
            //Get a new workbook.
            oWB = (XL._Workbook)(oXL.Workbooks.Add(System.Reflection.Missing.Value));

            // The worksheet is looked up by the name "Sheet1", so this relies on the new workbook
            // having a sheet with exactly that name.
            oSheet1 = (XL._Worksheet)oWB.Worksheets["Sheet1"];
            oSheet1.Name = "Balance sheet";

            int _row = 1;
            // Row 1 is a title merged across A–L. Row 2 is split into A–F for the opening side and
            // G–L for the closing side.
            Microsoft.Office.Interop.Excel.Range headerRange = oSheet1.Range[oSheet1.Cells[_row, 1], oSheet1.Cells[_row, 12]];
            _row = _row + 1;
            headerRange.Merge();
            // The dates shown are the DateCreated values of the chosen sources, not _From and _To
            // themselves.
            headerRange.Value = "BALANCE SHEET FROM " + FromDate.Date.ToShortDateString() + " TO " + ToDate.Date.ToShortDateString();
            oRng = oSheet1.Range[oSheet1.Cells[_row, 1], oSheet1.Cells[_row, 6]];
            oRng.Merge();
            oRng.Value = "OPENING BALANCE";

            oRng = oSheet1.Range[oSheet1.Cells[_row, 7], oSheet1.Cells[_row, 12]];
            oRng.Merge();
            oRng.Value = "CLOSING BALANCE";

            // Row 3 holds the column captions. Each label is merged over two columns and its
            // amount sits in the third, and this pattern repeats four times across A–L.
            _row = 3;
            oRng = oSheet1.Range[oSheet1.Cells[_row, 1], oSheet1.Cells[_row, 2]];
            oRng.Merge();
            oRng.Value = "Asset";

            oSheet1.Cells[_row, 3] = "Amount";

            oRng = oSheet1.Range[oSheet1.Cells[_row, 4], oSheet1.Cells[_row, 5]];
            oRng.Merge();
            oRng.Value = "Libalities";

            oSheet1.Cells[_row, 6] = "Amount";

            oRng = oSheet1.Range[oSheet1.Cells[_row, 7], oSheet1.Cells[_row, 8]];
            oRng.Merge();
            oRng.Value = "Asset";

            oSheet1.Cells[_row, 9] = "Amount";

            oRng = oSheet1.Range[oSheet1.Cells[_row, 10], oSheet1.Cells[_row, 11]];
            oRng.Merge();
            oRng.Value = "Libalities";

            oSheet1.Cells[_row, 12] = "Amount";

            // Opening assets take rows 4–10, with the label in column A and the amount in column
            // C. Row 11 is reserved for a suspense entry.
            _row = 4;
            oSheet1.Cells[_row, 1] = "Cash";
            oSheet1.Cells[_row, 3] = Cash;
            _row++;

            oSheet1.Cells[_row, 1] = "CHQ Amount";
            oSheet1.Cells[_row, 3] = CHQAmount;
            _row++;

            oSheet1.Cells[_row, 1] = "Bank a/c";
            oSheet1.Cells[_row, 3] = BankBalance;
            _row++;

            oSheet1.Cells[_row, 1] = "Receivable";
            oSheet1.Cells[_row, 3] = Receivables;
            _row++;

            oSheet1.Cells[_row, 1] = "Fixed asset";
            oSheet1.Cells[_row, 3] = FixedAsset;
            _row++;

            oSheet1.Cells[_row, 1] = "Current asset";
            oSheet1.Cells[_row, 3] = CurrentAsset;
            _row++;

            oSheet1.Cells[_row, 1] = "Income from commision";
            oSheet1.Cells[_row, 3] = IncomeFromComm;
            _row++;

            // A negative Var2 is shown as a positive asset, for example Var2 = -250 puts 250 in
            // C11. A zero Var2 adds no row on either side, because neither this test nor the
            // liability test passes.
            if (Var2 < 0 && Math.Abs(Var2) > 0)
            {
                oSheet1.Cells[_row, 1] = "Suspense a/c";
                oSheet1.Cells[_row, 3] = -1 * Var2;
                _row++;
            }

            // C4:C11 covers the seven fixed asset rows plus the optional suspense row. When C11 is
            // blank it adds nothing to the total.
            _row = 13;
            oSheet1.Cells[_row, 2] = "Total asset=";
            oSheet1.Cells[_row, 3].Formula = "=SUM(C4:C11)";

            // Opening liabilities and equity take rows 4–10 in columns D/F, in the same row order
            // as the closing side in J/L.
            _row = 4;
            oSheet1.Cells[_row, 4] = "General libalities";
            oSheet1.Cells[_row, 6] = Libalities;
            _row++;

            oSheet1.Cells[_row, 4] = "Tax Liabilities(Purchase)";
            oSheet1.Cells[_row, 6] = TLP;
            _row++;

            oSheet1.Cells[_row, 4] = "Tax Liabilities(Sale)";
            oSheet1.Cells[_row, 6] = TLS;
            _row++;

            oSheet1.Cells[_row, 4] = "Tax Liabilities(Reverse charges)";
            oSheet1.Cells[_row, 6] = TLRS;
            _row++;

            oSheet1.Cells[_row, 4] = "Owner's equity";
            oSheet1.Cells[_row, 6] = CustomerEquity;
            _row++;

            oSheet1.Cells[_row, 4] = "Retained earning";
            oSheet1.Cells[_row, 6] = Var1;
            _row++;

            oSheet1.Cells[_row, 4] = "Sale expenses";
            oSheet1.Cells[_row, 6] = SaleExpenses;
            _row++;

            // A positive Var2 goes on the liability side in row 11, for example Var2 = 400 puts
            // 400 in F11.
            if (Var2 > 0 && Math.Abs(Var2) > 0)
            {
                oSheet1.Cells[_row, 4] = "Suspense a/c";
                oSheet1.Cells[_row, 6] = Var2;
                _row++;
            }

            _row = 13;
            oSheet1.Cells[_row, 5] = "Total liability = ";
            // The range runs to row 12, one past the last row this method writes in column F, so
            // F12 stays empty and does not change the total.
            oSheet1.Cells[_row, 6].Formula = "=SUM(F4:F12)";

            // The closing asset block mirrors the opening one in columns G/I, with the same row
            // numbers. This keeps the I4:I11 formula aligned with C4:C11.
            _row = 4;
            oSheet1.Cells[_row, 7] = "Cash";
            oSheet1.Cells[_row, 9] = ECash;
            _row++;

            oSheet1.Cells[_row, 7] = "CHQ Amount";
            oSheet1.Cells[_row, 9] = ECHQAmount;
            _row++;

            oSheet1.Cells[_row, 7] = "Bank a/c";
            oSheet1.Cells[_row, 9] = EBankBalance;
            _row++;

            oSheet1.Cells[_row, 7] = "Receivable";
            oSheet1.Cells[_row, 9] = EReceivables;
            _row++;

            oSheet1.Cells[_row, 7] = "Fixed asset";
            oSheet1.Cells[_row, 9] = EFixedAsset;
            _row++;

            oSheet1.Cells[_row, 7] = "Current asset";
            oSheet1.Cells[_row, 9] = ECurrentAsset;
            _row++;

            oSheet1.Cells[_row, 7] = "Income from commision";
            oSheet1.Cells[_row, 9] = EIncomeFromComm;
            _row++;

            // The suspense sign rule is the same as on the opening side, applied to the closing
            // EVar2.
            if (EVar2 < 0 && Math.Abs(EVar2) > 0)
            {
                oSheet1.Cells[_row, 7] = "Suspense a/c";
                oSheet1.Cells[_row, 9] = -1 * EVar2;
                _row++;
            }

            _row = 13;
            oSheet1.Cells[_row, 8] = "Total asset = ";
            oSheet1.Cells[_row, 9].Formula = "=SUM(I4:I11)";

            _row = 4;
            oSheet1.Cells[_row, 10] = "General libalities";
            oSheet1.Cells[_row, 12] = ELibalities;
            _row++;

            oSheet1.Cells[_row, 10] = "Tax Liabilities(Purchase)";
            oSheet1.Cells[_row, 12] = ETLP;
            _row++;

            oSheet1.Cells[_row, 10] = "Tax Liabilities(Sale)";
            oSheet1.Cells[_row, 12] = ETLS;
            _row++;

            oSheet1.Cells[_row, 10] = "Tax Liabilities(Reverse charges)";
            oSheet1.Cells[_row, 12] = ETLRS;
            _row++;

            oSheet1.Cells[_row, 10] = "Owner's equity";
            oSheet1.Cells[_row, 12] = ECustomerEquity;
            _row++;

            oSheet1.Cells[_row, 10] = "Retained earning";
            // EVar1 fills the retained-earning row, just as Var1 does on the opening side.
            oSheet1.Cells[_row, 12] = EVar1;
            _row++;

            oSheet1.Cells[_row, 10] = "Sale expenses";
            oSheet1.Cells[_row, 12] = ESaleExpenses;
            _row++;

            // A positive EVar2 lands in L11, which falls inside the L4:L12 sum below.
            if (EVar2 > 0 && Math.Abs(EVar2) > 0)
            {
                oSheet1.Cells[_row, 10] = "Suspense a/c";
                oSheet1.Cells[_row, 12] = EVar2;
                _row++;
            }

            _row = 13;
            oSheet1.Cells[_row, 11] = "Total liability = ";
            oSheet1.Cells[_row, 12].Formula = "=SUM(L4:L12)";

            // AutoFormat stops at row 12, so the total labels and formulas in row 13 keep the
            // default format. Extending the table means moving both this range and the row-13
            // totals.
            oSheet1.get_Range("A1", "L12").AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatClassic1,
            Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);

            // Row 15 carries an explanatory note merged across A–L, below the totals row.
            _row = 15;
            oRng = oSheet1.Range[oSheet1.Cells[_row, 1], oSheet1.Cells[_row, 12]];
            oRng.Merge();
            oRng.Value = "Opening balance is coming from the backup which software takes when you start application ";

            oSheet1.Cells[_row, 3] = "Amount";
        }

    }
}
