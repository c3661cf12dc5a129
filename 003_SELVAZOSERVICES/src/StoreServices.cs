/*
 * Creates, updates and looks up Store rows through an EfRepository on the caller's
 * SelvazoDbContext. There are two write paths, and both treat an empty StoreGuid as a new row.
 * Insert returns the store's Guid, or Guid.Empty on failure. InsertStore returns success, passes
 * the Guid back through a ref parameter and also tags superseded names.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    public class StoreServices
    {
        private EfRepository<Store> _StoreReositery;

        public StoreServices(ref SelvazoDbContext dbContext)
        {
            _StoreReositery = new EfRepository<Store>(dbContext);
        }
        public Guid Insert(Store bt, bool bSuperseded = false)
        {
            try
            {
                if (bt.StoreGuid != Guid.Empty)
                {

                    // Unlike InsertStore, this path changes only the flag and leaves Name
                    // unchanged.
                    bt.Superseded = bSuperseded;
                    _StoreReositery.Update(bt);
                    return bt.StoreGuid;
                }
                else
                {
                    bt.StoreGuid = Guid.NewGuid();
                    bt.DateCreated = DateTime.Now.Date;
                    _StoreReositery.Insert(bt);
                    return bt.StoreGuid;
                }
            }
            catch (Exception es)
            {
                string s = es.Message;
                return Guid.Empty;
            }
        }
        public bool StorNameExist(string name, Guid StorGuid, bool Superseded)
        {

            // Compares names ignoring case and surrounding spaces, but only against the row whose
            // StoreGuid is StorGuid. It tells whether that store has this name, not whether any
            // store does.
            if (_StoreReositery.Table.Where(c => c.Name.ToLower().Trim() == name.ToString().ToLower().Trim() && c.Superseded == Superseded && c.StoreGuid == StorGuid).FirstOrDefault() == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        public IList<Store> GetStores(bool bSuperseded = false)
        {
            return _StoreReositery.Table.Where(c => c.Superseded == bSuperseded).ToList();
        }
        public bool InsertStore(Store str, ref Guid storeGuid, bool bSuperseded = false)
        {
            try
            {
                if (str.StoreGuid != Guid.Empty)
                {
                    str.Superseded = bSuperseded;
                    if (bSuperseded)
                        str.Name = str.Name + "\\SS";
                    _StoreReositery.Update(str);
                    // storeGuid is written only on success; on failure it keeps the caller's
                    // value.
                    storeGuid = str.StoreGuid;
                }
                else
                {
                    str.StoreGuid = Guid.NewGuid();
                    str.DateCreated = DateTime.Now.Date;
                    _StoreReositery.Insert(str);
                    storeGuid = str.StoreGuid;
                }
            }
            catch (Exception es)
            {
                string s = es.Message;
                return false;
            }
            return true;
        }
        public Store GetStore(string _StoreGuid)
        {
            Guid Gid;
            IQueryable<Store> qu = _StoreReositery.Table;
            if (Guid.TryParse(_StoreGuid, out Gid))
            {
                qu = qu.Where(c => Gid == c.StoreGuid);
            }
            else
            {
                // A string that is neither a Guid nor numeric makes Convert.ToInt32 throw, whereas
                // GetOrderItem returns null in that case. Neither branch filters on Superseded.
                int intId = Convert.ToInt32(_StoreGuid);
                qu = qu.Where(c => intId== c.Id);
            }
            return qu.FirstOrDefault();
        }
    
    }
}
