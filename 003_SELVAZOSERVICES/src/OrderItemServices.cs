/*
 * Reads and writes OrderItems rows through an EfRepository on the caller's SelvazoDbContext,
 * scoping most reads to a store and a Superseded flag. Lists come back either capped at 200 rows,
 * or filtered by a date range or calendar year and sorted newest first. Insert creates a row when
 * OrderItemGuid is empty and otherwise updates it, tagging superseded items with a suffix on
 * ServiceName.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    public class OrderItemServices
    {
        private EfRepository<OrderItems> _OrderItemReositery;

        public OrderItemServices(ref SelvazoDbContext dbContext)
        {
            _OrderItemReositery = new EfRepository<OrderItems>(dbContext);
        }

        public IList<OrderItems> GetOrderItems(bool bSuperseded = false)
        {
            // Returns at most 200 rows, taken across all stores.
            return _OrderItemReositery.Table.Where(c => c.Superseded == bSuperseded).Take(200).ToList();
        }
        public IList<OrderItems> GetOrderItems(eServiceCategory eCat, Guid StoreGuid, bool bSuperseded = false)
        {
            return _OrderItemReositery.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StoreGuid && c.eServiceCategoryId == eCat).Take(200).ToList();
        }

         /// <summary>
         /// If Id is neither a Guid nor an integer, no item is looked up and null is returned.
         /// </summary>
         public OrderItems GetOrderItem(string Id)
        {
var Prod= _OrderItemReositery.Table;
                Guid gId;
            // A Guid string is tried first, then an integer Id. The lookup does not filter on
            // Superseded, so a superseded item can be returned.
            if(Guid.TryParse(Id,out gId))
            {
                Prod = Prod.Where(c => c.OrderItemGuid == gId);
            }
            else
            {
                int iId = 0;
            
                    if(int.TryParse(Id,out iId))
                    Prod = Prod.Where(c => c.Id == iId);
                    else
                    return null;

            }

            return Prod.FirstOrDefault();
        }
        public IList<OrderItems> GetFilteredOrderItem(DateTime from , DateTime To, Department dept, Guid StoreGuid, bool bSuperseded = false)
        {
            // A null dept drops the department filter and returns items from every department in
            // the store. from and To are compared as given, including their time parts.
            if (dept == null)
                return _OrderItemReositery.Table.Where(c => c.DateCreated >= from && c.DateCreated <= To  && c.Superseded == bSuperseded && c.StoreGuid == StoreGuid).OrderByDescending(c => c.DateCreated).ToList();
            else
                return _OrderItemReositery.Table.Where(c => c.DateCreated >= from && c.DateCreated <= To && c.DepartmentGuid == dept.DepartmentGuid && c.Superseded == bSuperseded && c.StoreGuid == StoreGuid).OrderByDescending(c => c.DateCreated).ToList();
        
        }
        public IList<OrderItems> GetFilteredOrderItem(int year,  Department dept, Guid StoreGuid, bool bSuperseded = false)
        {
            // Matches on the year of DateCreated, so 2023 covers 1 January to 31 December 2023.
            if (dept == null)
                return _OrderItemReositery.Table.Where(c => c.DateCreated.Year == year && c.Superseded == bSuperseded && c.StoreGuid == StoreGuid).OrderByDescending(c => c.DateCreated).ToList();
            else
                return _OrderItemReositery.Table.Where(c => c.DateCreated.Year == year &&  c.DepartmentGuid == dept.DepartmentGuid && c.Superseded == bSuperseded && c.StoreGuid == StoreGuid).OrderByDescending(c => c.DateCreated).ToList();

        } 
        public bool Insert(OrderItems OI, bool bSuperseded = false)
        {
            try
            {
                if (OI.OrderItemGuid != Guid.Empty)
                {
                    // Setting bSuperseded appends a literal backslash and "SS" to ServiceName.
                    // Each superseding call appends it again, and clearing the flag leaves any
                    // earlier suffix in place.
                    OI.Superseded = bSuperseded;
                    if (bSuperseded)
                        OI.ServiceName = OI.ServiceName + "\\SS";
                    _OrderItemReositery.Update(OI);
                }
                else
                {
                    OI.OrderItemGuid = Guid.NewGuid();
                    // DateCreated keeps only the date, and the date-range filters above compare
                    // against that value.
                    OI.DateCreated = DateTime.Now.Date;
                    _OrderItemReositery.Insert(OI);
                }
            }
            catch (Exception es)
            {
                string s = es.Message;
                return false;
            }
            return true;
        }
    }
}
