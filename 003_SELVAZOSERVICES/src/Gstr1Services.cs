/*
 * Stores and reads GSTR1 rows through an EfRepository built on the caller's SelvazoDbContext. Rows
 * are grouped by a YearMonth key made by appending the current month number to a financial year
 * string. Insert and the GetGSTR lookups therefore agree only when they are called in the same
 * calendar month. Insert both creates and updates rows, using an empty GSTR1Guid as the sign of a
 * new row. The Superseded flag is a soft-delete marker that every query filters on.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    public class Gstr1Services
    {
        private EfRepository<GSTR1> _Gstr1Reositery;

        public Gstr1Services(ref SelvazoDbContext dbContext)
        {
            _Gstr1Reositery = new EfRepository<GSTR1>(dbContext);
        }
        public bool Insert(GSTR1 gstr, string FinancialYear, bool bDelete = false)
        {
            try
            {
                // A non-empty GSTR1Guid means the row already exists. It is updated and its
                // Superseded flag is set to bDelete, so an update with the default false also
                // clears an earlier supersede.
                if (gstr.GSTR1Guid != Guid.Empty)
                {
                    gstr.Superseded = bDelete;
                    _Gstr1Reositery.Update(gstr);
                }
                else
                {
                    gstr.GSTR1Guid = Guid.NewGuid();
                    gstr.DateCreated = DateTime.Now.Date;
                    // YearMonth is set only on creation. The month is not zero-padded, so "FY" in
                    // March gives "FY3" and in October gives "FY10".
                    gstr.YearMonth = FinancialYear + DateTime.Now.Month;
                    _Gstr1Reositery.Insert(gstr);
                }
            }
            catch (Exception es)
            {
                string s = es.Message;
                return false;
            }
            return true;
        }
        public bool Delete(GSTR1 gstr)
        {
            try
            {
                // A row without a GSTR1Guid was never stored, so nothing is deleted and true is
                // returned.
                if (gstr.GSTR1Guid != Guid.Empty)
                {
                    _Gstr1Reositery.Delete(gstr);
                }
            }
            catch (Exception es)
            {
                string s = es.Message;
                return false;
            }
            return true;
        }
        public GSTR1 GetGSTR(string financialYear, bool bSuperseded = false)
        {
            // Builds the same key that Insert writes, so only rows created in the current month
            // are found.
            var YearMonth = financialYear + DateTime.Now.Month;
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.YearMonth == YearMonth).FirstOrDefault();
        
        }
        public GSTR1 GetGSTR(string financialYear, eBusinessType eBType, bool bSuperseded = false)
        {
            var YearMonth = financialYear + DateTime.Now.Month;
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.YearMonth == YearMonth && c.eBusinessType == eBType).FirstOrDefault();

        }

        public GSTR1 GetGSTR(string financialYear, eBusinessType eBType,decimal Tax, bool bSuperseded = false)
        {
            var YearMonth = financialYear + DateTime.Now.Month;
            // Tax matches within an open window of 0.1 on either side. For Tax 18, stored values
            // above 17.9 and below 18.1 match, while exactly 18.1 does not.
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.YearMonth == YearMonth && c.eBusinessType == eBType && c.Tax > Tax - 0.1m && c.Tax < Tax + 0.1m).FirstOrDefault();

        }

        public IList<GSTR1> GetGSTRInvoice(string InvoiceNo, bool bSuperseded = false)
        {
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.InvoiceNO == InvoiceNo).ToList();

        }
        public IList<GSTR1> GetGSTRInvoiceDC(string InvoiceNo, bool bSuperseded = false)
        {
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.DCInvoiceNo == InvoiceNo).ToList();

        }
        public IList<GSTR1> GetGSTRS( DateTime from,  DateTime To,eBusinessType eBType, bool bSuperseded = false)
        {
            var q = _Gstr1Reositery.Table;
            try
            {
               // from is cut to its date but To is used as given. Insert stores DateCreated at
               // midnight, so a To at 15:00 on a day still takes in that day's rows.
               q= q.Where(c => c.Superseded == bSuperseded && c.DateCreated >=from.Date && c.DateCreated <=To && c.eBusinessType==eBType);
            }
            catch (Exception es)
            {
                string s = es.Message;
            }
            return q.ToList();
        }
        /// <summary>
        /// Expects the full YearMonth key as Insert builds it, not just a financial year.
        /// </summary>
        public IList<GSTR1> GetGSTRS(string financialYearmonth , bool bSuperseded = false)
        {
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.YearMonth == financialYearmonth).ToList();

        }
        public IList<GSTR1> GetGSTRS(string financialYearmonth, eBusinessType eBType, bool bSuperseded = false)
        {
            return _Gstr1Reositery.Table.Where(c => c.Superseded == bSuperseded && c.eBusinessType == eBType && c.YearMonth== financialYearmonth).ToList();

        }

    }
}
