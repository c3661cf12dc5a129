/*
 * Manages Tax rows for stores through an EfRepository on the caller's SelvazoDbContext. Lookups go
 * by Guid or integer Id, by name within one store, or over all stores as a list or a Guid-to-label
 * dictionary. Insert creates or updates rows, with an empty TaxGuid marking a new row and
 * superseded names tagged by a suffix.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    public class TaxServices
    {
        private EfRepository<Tax> _departmentReositery;

        public TaxServices(ref SelvazoDbContext dbContext)
        {
            _departmentReositery = new EfRepository<Tax>(dbContext);
        }
        public Tax GetTax(string Id)
        {
            Guid gId;
            IQueryable<Tax> qu = _departmentReositery.Table;
            Tax p = null;
            // A Guid lookup returns the row whether or not it is superseded, while an integer Id
            // finds only active rows. A string that is neither gives null.
            if (Guid.TryParse(Id, out gId))
            {
                qu = qu.Where(c => c.TaxGuid == gId);
                p= qu.FirstOrDefault();
            }
            else
            {
                int _Id = 0;
                if (int.TryParse(Id, out _Id))
                {
                    qu = qu.Where(c => c.Id == _Id && c.Superseded == false);
                    p= qu.FirstOrDefault();
                }
                
            }

            return p;
        }
        public IList<Tax> GetTaxes(Guid StorGuid, bool Superseded = false)
        {
            return _departmentReositery.Table.Where(c => c.Superseded == Superseded && c.StoreGuid==StorGuid).ToList();
        }

        public Tax GetTaxByName(Guid StorGuid,string Name, bool Superseded = false)
        {
          // Name matching ignores case and surrounding spaces and is limited to one store.
          return _departmentReositery.Table.Where(c => c.Superseded == Superseded && c.StoreGuid == StorGuid && c.Name.ToLower().Trim() ==Name.ToLower().Trim()).FirstOrDefault();
        }

        public Dictionary<Guid,string> GetTaxesDictionary(bool Superseded = false)
        {
            // Covers every store. Each value is the name plus the direction, so a tax named GST18
            // with OnSale true reads "GST18 On Sale". ToDictionary throws if two rows share a
            // TaxGuid.
            return _departmentReositery.Table.Where(c => c.Superseded == Superseded).ToDictionary(c =>c.TaxGuid,c=>c.Name + (c.OnSale?" On Sale":" On Purchase"));
        }
        public bool TaxNameExist(string name, bool Superseded = false)
        {

            // Unlike GetTaxByName, this check spans all stores.
            if (_departmentReositery.Table.Where(c => c.Name.ToLower().Trim() == name.ToString().ToLower().Trim() && c.Superseded == Superseded).FirstOrDefault() == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
        public bool Insert(Tax tx, bool bSuperseded = false)
        {
            try
            {
                if (tx.TaxGuid != Guid.Empty)
                {
                    var t = _departmentReositery.Table;
                    tx.Superseded = bSuperseded;
                    // Each superseding call appends the backslash and "SS" to Name again.
                    if (bSuperseded)
                        tx.Name = tx.Name + "\\SS";
                    _departmentReositery.Update(tx);
                }
                else
                {
                    var t = _departmentReositery.Table;
                    tx.TaxGuid = Guid.NewGuid();
                    tx.DateCreated = DateTime.Now.Date;
                    _departmentReositery.Insert(tx);
                }
            }
            catch (Exception es)
            {
                // Any failure is reported as false.
                string s = es.Message;
                return false;
            }
            return true;
        }
    }
}
