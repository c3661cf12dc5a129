/*
 * Reads and saves daily balance sheet copies through one repository built over the caller's
 * context, and that repository saves each insert or update at once. Lookups filter by store,
 * superseded flag and financial year, and optionally by the day-month key.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Linq;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Daily copies of a store's balance sheet, keyed by financial year and day-month ("dM").
    /// </summary>
    public class BalancesheetBackupServices
    {
        private EfRepository<BalancesheetBackup> _backupReositery;

        public BalancesheetBackupServices(ref SelvazoDbContext dbContext)
        {
            _backupReositery = new EfRepository<BalancesheetBackup>(dbContext);
        }

        /// <summary>The earliest copy of the financial year.</summary>
        public BalancesheetBackup GetBalancesheet(Guid StoreGuid, bool bSuperseded, int FinancialYear)
        {
            // When several copies share a year, the one with the lowest Id is returned; null when
            // none match.
            return _backupReositery.Table.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.FinanicialYear == FinancialYear).OrderBy(c => c.Id).FirstOrDefault();
        }

        public BalancesheetBackup GetBalancesheet(Guid StoreGuid, bool bSuperseded, int FinancialYear, string DateMonth)
        {
            return _backupReositery.Table.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.FinanicialYear == FinancialYear && c.DateMonth == DateMonth).FirstOrDefault();
        }

        public bool Insert(BalancesheetBackup bs, bool bSuperseded = false)
        {
            try
            {
                // This runs before either branch, so saving without the flag marks a copy current
                // again.
                bs.Superseded = bSuperseded;
                // An empty guid means a new copy; any other guid is taken as already stored.
                if (bs.BalancesheetGuid != Guid.Empty)
                {
                    _backupReositery.Update(bs);
                }
                else
                {
                    bs.BalancesheetGuid = Guid.NewGuid();
                    bs.DateCreated = DateTime.Now.Date;
                    _backupReositery.Insert(bs);
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                // A failed save gives false, and the repository has already detached the pending
                // changes, so the shared context does not carry them into the next save.
                return false;
            }
            return true;
        }
    }
}
