using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Linq;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// A store's balance sheet, one per financial year.
    /// </summary>
    public class BalancesheetServices
    {
        private EfRepository<Balancesheet> _balancesheetReositery;

        public BalancesheetServices(ref SelvazoDbContext dbContext)
        {
            _balancesheetReositery = new EfRepository<Balancesheet>(dbContext);
        }

        /// <summary>The sheet as stored now, with what was posted meanwhile through another context (the scheduler's).</summary>
        public Balancesheet GetBalancesheet(Guid StoreGuid, bool bSuperseded, int FinancialYear)
        {
            Balancesheet bs = _balancesheetReositery.Table.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.FinanicialYear == FinancialYear).FirstOrDefault();
            if (bs != null)
                _balancesheetReositery.Merge(bs);
            return bs;
        }

        /// <summary>
        /// An empty BalancesheetGuid marks a new sheet; otherwise the sheet is updated.
        /// </summary>
        public bool Insert(Balancesheet bs, bool bSuperseded = false)
        {
            try
            {
                bs.Superseded = bSuperseded;
                if (bs.BalancesheetGuid != Guid.Empty)
                {
                    // Postings saved since the sheet was read are kept; this save adds its own
                    // changes. Assets and capital are valued whole from the stock each time.
                    _balancesheetReositery.Merge(bs, nameof(bs.CurrentAsset), nameof(bs.FixedAsset), nameof(bs.Capital));
                    _balancesheetReositery.Update(bs);
                }
                else
                {
                    bs.BalancesheetGuid = Guid.NewGuid();
                    bs.DateCreated = DateTime.Now.Date;
                    _balancesheetReositery.Insert(bs);
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return true;
        }
    }
}
