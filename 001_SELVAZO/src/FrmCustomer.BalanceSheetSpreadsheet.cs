/*
 * Writes a two-sided balance sheet into a given Excel worksheet from the values held in
 * _BalanceSheet. Assets go in columns A and C and liabilities in columns D and F, both starting at
 * row 3. Fixed rows 14 and 15 then hold the suspense and total formulas, so Excel computes those
 * figures rather than this code.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;

namespace SELVAZO
{
    public partial class FrmCustomer : Form
    {
              /// <summary>
              /// The caller supplies the worksheet. Only cells A1 to F15 are written, and row
              /// positions are counted by hand, so each label and value pair relies on the row
              /// increments around it.
              /// </summary>
              private void BSforFYXLS(Worksheet workSheet)
        {
            int row = 1;

            // The title merges columns 1 to 6, the full width of both sides.
            workSheet.Range[workSheet.Cells[row, 1], workSheet.Cells[row, 6]].Merge();
            workSheet.Cells[row, 1].Value = "BALANCE SHEET";
            row++;

            workSheet.Range[workSheet.Cells[row, 1], workSheet.Cells[row, 2]].Merge();
            workSheet.Cells[row, 1].Value = "Asset";
            workSheet.Cells[row, 3] = "Amount";

            // Assets start at row 3, directly under the header, and end at row 9 with "Income from
            // commision".
            row = 3;
            workSheet.Cells[row, 1] = "Cash";
            workSheet.Cells[row, 3] = _BalanceSheet.Cash;
            row++;
           
            
            workSheet.Cells[row, 1] = "Cash in Bank";
            workSheet.Cells[row, 3] = _BalanceSheet.BankBalance;
            row++;
            workSheet.Cells[row, 1] = "CHQ Amount";
            workSheet.Cells[row, 3] = _BalanceSheet.CHQAmount;

            row++;
            workSheet.Cells[row, 1] = "Fixed Assets";
            workSheet.Cells[row, 3] = _BalanceSheet.FixedAsset;
            row++;

            workSheet.Cells[row, 1] = "Current Assets";
            workSheet.Cells[row, 3] = _BalanceSheet.CurrentAsset;
            row++;

            workSheet.Cells[row, 1] = "Receivable(Including Sundary Debtor)";
            workSheet.Cells[row, 3] = _BalanceSheet.Receivables;
            row++;

            workSheet.Cells[row, 1] = "Income from commision";
            workSheet.Cells[row, 3] = _BalanceSheet.IncomeFromComm;

            // Going back to row 2 puts the liabilities header beside the assets header. The
            // liabilities then run from row 3 to row 8, so F9 stays empty.
            row = 2;

            workSheet.Range[workSheet.Cells[row, 4], workSheet.Cells[row, 5]].Merge();
            workSheet.Cells[row, 4].Value = "Liabilities";
            workSheet.Cells[row, 6] = "Amount";


            row = 3;
            workSheet.Cells[row, 4] = "General Libalities";
            workSheet.Cells[row, 6] = _BalanceSheet.Libalities;
            row++;

            workSheet.Cells[row, 4] = "General expenses";
            workSheet.Cells[row, 6] = _BalanceSheet.Expenses;
            row++;


            workSheet.Cells[row, 4] = "Tax Liabilities(Purchase)";
            workSheet.Cells[row, 6] = _BalanceSheet.TLP;
            
            row++;
            workSheet.Cells[row, 4] = "Tax Liabilities(Sale)";
            workSheet.Cells[row, 6] = _BalanceSheet.TLS;

            row++;
            workSheet.Cells[row, 4] = "Tax Liabilities(Reverse charges)";
            workSheet.Cells[row, 6] = _BalanceSheet.TLRS;

            row++;
            workSheet.Cells[row, 4] = "Sale expenses";
            workSheet.Cells[row, 6] = _BalanceSheet.SaleExpenses;

            workSheet.Range[workSheet.Cells[15, 1], workSheet.Cells[15, 2]].Merge();
            workSheet.Cells[15, 1].Value="Total";
            // The sum covers rows 3 to 9, which are exactly the seven asset rows. An asset written
            // below row 9 would be left out.
            workSheet.Cells[15, 3].Formula = "=SUM(C3:C9)";

            // The suspense sits in C14, outside C3:C9, so it is not part of the asset total it is
            // computed from.
            workSheet.Range[workSheet.Cells[14, 1], workSheet.Cells[14, 2]].Merge();
            workSheet.Cells[14, 1].Value = "Suspense A/c";
            // The suspense is what the asset total exceeds the liabilities total by.
            workSheet.Cells[14, 3].Formula = "=C15-F15";

            workSheet.Range[workSheet.Cells[15, 4], workSheet.Cells[15, 5]].Merge();
            workSheet.Cells[15, 4].Value = "Total";
            // SUM(F3:F9) adds the liabilities from General Libalities down.
            workSheet.Cells[15, 6].Formula = "=SUM(F3:F9)";


            // AutoFormat runs last so its style covers every label, value and formula written
            // above.
            workSheet.Range["A1", "F15"].AutoFormat(XlRangeAutoFormat.xlRangeAutoFormatClassic1);

          
        }
    }
}
