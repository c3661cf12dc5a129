/*
 * Stores, finds and checks Customer records through one EF repository. Saving is an upsert keyed
 * on CustomerGuid: an empty guid inserts a new row and any other guid updates the existing one.
 * Lookups resolve free-form text to customers and build role-filtered lists of doctors, staff,
 * patients, vendors and administrators. Many lookups test the search text in a fixed order: a
 * guid, then text containing '@', then text containing the lowered initial plus '/', then
 * field-by-field fallbacks. HashPassword writes the 'PBKDF2$salt$hash' string that
 * CheckLoginDetail later splits, and GetOrderItem builds an order line from a service variant
 * without touching stored data.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Cryptography;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Holds a single repository for Customer rows, and every data method reads or writes through
    /// it. GetOrderItem, HashPassword and DerivePassword use no stored data.
    /// </summary>
    public class CustomerServices
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor over the caller's context. Reads go through its Table
        /// query and writes through Insert and Update, so every method on one instance works
        /// against that same context.
        /// </summary>
        private EfRepository<Customer> _customerReositery;

        #endregion

        #region Ctor
        /// <summary>
        /// The context is taken by ref but never reassigned here, so the ref changes only how
        /// callers must pass it, not what gets stored.
        /// </summary>
        public CustomerServices(ref SelvazoDbContext dbContext)
        {
            _customerReositery = new EfRepository<Customer>(dbContext);
        }
        #endregion

        #region Methods
        /// <summary>
        /// Saves a customer and returns its CustomerGuid. A non-empty guid means the row already
        /// exists and is updated; an empty guid means a new row gets a fresh guid and today's date.
        /// Any exception inside the try gives Guid.Empty instead of a throw, so callers must
        /// compare the result with Guid.Empty to detect failure.
        /// </summary>
        public Guid InsertAdmin(Customer cust, bool bSuperseded = false)
        {


            if (cust != null)
            {
                // Email is stored trimmed and lower-cased, which the exact-match email lookups
                // below rely on. This step runs before the try, so an exception raised here
                // reaches the caller instead of becoming Guid.Empty.
                cust.Email = cust.Email.Trim().ToLower();
            }
            try
            {
                // Guid.Empty marks a customer that has not been saved yet; any other value is
                // treated as an existing row to update.
                if (cust.CustomerGuid != Guid.Empty)
                {
                    // Superseded is written only on the update path; a new row keeps whatever
                    // value the caller set on it.
                    cust.Superseded = bSuperseded;
                    if (bSuperseded)
                    {
                        // Appends a backslash and SS to the name, so a name Main becomes Main\SS.
                        // Saving again with true appends the marker a second time.
                        cust.Name = cust.Name + "\\SS";
                    }
                    // The flag mirrors whether any scheduled transactions are attached. This lets
                    // GetCustomersWithSheduledDebitCredit filter on a column instead of loading
                    // the collection.
                    if (cust.SheduledTransaction.Count > 0)
                    {
                        cust.IsSheduledDebitCredit = true;
                    }
                    else
                    {
                        cust.IsSheduledDebitCredit = false;
                    }
                    _customerReositery.Update(cust);
                    // On update, the existing guid is returned unchanged.
                    return cust.CustomerGuid;
                }
                else
                {
                    // A new row gets a fresh random guid, and DateCreated is set to the local date
                    // with the time cut to midnight.
                    cust.CustomerGuid = Guid.NewGuid();
                    cust.DateCreated = DateTime.Now.Date;
                    if (cust.SheduledTransaction.Count > 0)
                    {
                        cust.IsSheduledDebitCredit = true;
                    }
                    else
                    {
                        cust.IsSheduledDebitCredit = false;
                    }
                    // The guid is assigned before Insert, so the value returned below is the one
                    // just stored.
                    _customerReositery.Insert(cust);

                    return cust.CustomerGuid;
                }
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
        }
        /// <summary>
        /// Performs the same upsert as InsertAdmin but reports the outcome as a bool. It returns
        /// true when Update or Insert returns without throwing, and false when anything inside the
        /// try throws. The exception message is read into a local and then dropped, so no detail of
        /// the failure reaches the caller.
        /// </summary>
        public bool Insert(Customer cust, bool bSuperseded = false)
        {


            if (cust != null)
            {
                // Lower-casing here is what allows GetCustomer's '@' branch to compare stored
                // emails without lowering them. Like InsertAdmin, this runs outside the try.
                cust.Email = cust.Email.Trim().ToLower();
            }
            try
            {
                // Takes the same branch rule as InsertAdmin: a non-empty guid updates, an empty
                // guid inserts.
                if (cust.CustomerGuid != Guid.Empty)
                {
                    cust.Superseded = bSuperseded;
                    if (bSuperseded)
                    {
                        cust.Name = cust.Name + "\\SS";
                    }
                    // Recomputed on every save, so removing all scheduled transactions and saving
                    // again clears the flag.
                    if (cust.SheduledTransaction.Count > 0)
                    {
                        cust.IsSheduledDebitCredit = true;
                    }
                    else
                    {
                        cust.IsSheduledDebitCredit = false;
                    }
                    _customerReositery.Update(cust);

                }
                else
                {
                    // Only new rows get a guid and a creation date; updates leave both as they
                    // are.
                    cust.CustomerGuid = Guid.NewGuid();
                    cust.DateCreated = DateTime.Now.Date;
                    if (cust.SheduledTransaction.Count > 0)
                    {
                        cust.IsSheduledDebitCredit = true;
                    }
                    else
                    {
                        cust.IsSheduledDebitCredit = false;
                    }
                    _customerReositery.Insert(cust);
                }
            }
            catch (Exception ex)
            {
                string str = ex.Message;
                return false;
            }
            // Reached only when neither branch threw.
            return true;
        }

        /// <summary>
        /// Returns at most 100 customers of one store that have the given Superseded flag, with
        /// addresses and bank details loaded. No ordering is applied, so when more rows match, the
        /// database decides which 100 come back.
        /// </summary>
        public IList<Customer> GetCustomers(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid)
                .Include(x => x.Adresses)
                .Include(x => x.BankDeatails)
                .Take(100).ToList();
        }
        /// <summary>
        /// Returns the first customer of the store whose GSTN equals the given text exactly, or
        /// null. No related collections are loaded.
        /// </summary>
        public Customer GetCustomersOfGSTN(string GSTN, Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.GSTN == GSTN).FirstOrDefault();

        }
        /// <summary>
        /// Maps Id to Name for staff, doctors, administrators or power administrators linked to a
        /// department through any of the three department slots. The department text is lowered and
        /// trimmed, then compared with each slot's guid string, so casing and surrounding spaces in
        /// the input do not matter. This first query has no store filter; only the fallback below
        /// has one.
        /// </summary>
        public Dictionary<int, string> GetProviderOfDepartment(string departmentGuiId, Guid StorGuid, bool bSuperseded)
        {
            var list = _customerReositery
                      .Table.Where(c => (departmentGuiId.ToLower().Trim() == (c.DepartmentGuid1.ToString().ToLower().Trim() ?? string.Empty) ||
                      departmentGuiId.ToLower().Trim() == (c.DepartmentGuid2.ToString().ToLower().Trim() ?? string.Empty) ||
                      departmentGuiId.ToLower().Trim() == (c.DepartmentGuid3.ToString().ToLower().Trim() ?? string.Empty)) &&
                      c.Superseded == bSuperseded && (c.IsStaff == true || c.IsDoctor == true || c.IsAdministrator == true || c.IsPowerAdministrator == true))
                     .Select(p => new { p.Id, p.Name }).ToList();
            // When no provider is linked to the department, falls back to the store's power
            // administrators. The result is empty only when the store has none of those either.
            if (list == null || list.Count() < 1)
            {
                // The fallback ignores the department and keeps only the store, Superseded and
                // power-administrator conditions.
                list = _customerReositery
                      .Table.Where(c => (c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsPowerAdministrator == true))
                     .Select(p => new { p.Id, p.Name }).ToList();
            }
            // Keys are the rows' int Id values, so the caller gets ids rather than guids.
            return list.ToDictionary(c => c.Id, c => c.Name);
        }

        /// <summary>
        /// Builds an unsaved order line with quantity 1 from a service variant, copying prices,
        /// codes, inventory and prescription flags. bSale selects the sale HSN or the purchase HSN.
        /// The provider guid comes from the supplier for products and from the provider for any
        /// other service type. Nothing is read from or written to the repository.
        /// </summary>
        public OrderItems GetOrderItem(bool bSale, ServiceVarient Sv, decimal SaleCommision, bool SaleCommIsIncome, decimal Discount)
        {
            OrderItems retVal = new OrderItems
            {
                OrderItemGuid = Guid.NewGuid(),
                DateCreated = System.DateTime.Now.Date,
                Quantity = 1.0m,
                QuantityDesc = Sv.QuantityDesc == null ? "" : Sv.QuantityDesc,
                ServiceName = Sv.SimpleName,
                MRP = Sv.MRP,
                MPP = Sv.MPP,
                SP = Sv.SP,
                HSN = (bSale == true)? Sv.HSN : Sv.PurchaseHSN,
                TrackInventory = Sv.TrackInventory,
                LewyTaxOnByNGetN = Sv.LewyTaxOnByNGetN,
                StoreGuid = Sv.StoreGuid,
                DiscountByseller = Sv.DiscountByseller,
                ServiceSKUOrBarCode = Sv.BarCode,
                ServiceVarientGuid = Sv.ServiceVarientGuid,
                DepartmentGuid = Sv.DepartmentGuid,
                eServiceId = Sv.eServiceId,
                eServiceCategoryId = Sv.eServiceCategoryId,
                IsDoctorPrescriptionRequired = Sv.RequirePrescription,
                IsLabPrescriptionRequired = Sv.RequireLabPrescription,

                //helper values to calculate the final amounts
                GetN = Sv.GetN,
                BuyN = Sv.BuyN,
                // supplier or provider guid value based on the product type.
                ProviderGuid = (Sv.eServiceId == eServiceType.Product) ? Sv.SupplierGuid : Sv.ProviderGuid,
                BarCode = Sv.BarCode,
                Attribute = Sv.Attribute,
                Color = Sv.Color,
                Size = Sv.Size,
                Lot = Sv.Lot,
                SaleCommision = SaleCommision,
                SaleCommisionIsIncome = SaleCommIsIncome
            };
            // A purchase keeps only a positive explicit discount, while a sale falls back to the
            // variant's own discount. For example, a sale with Discount 0 and Sv.Discount 5 gets
            // 5, and a sale with Discount 3 gets 3. A purchase with Discount 0 leaves Discount as
            // the initializer left it.
            if (bSale == false)
            {
                if (Discount > 0)
                    retVal.Discount = Discount;
            }
            else
            {
                retVal.Discount = (Discount > 0) ? Discount : Sv.Discount;
            }
            return retVal;
        }
        /// <summary>
        /// Returns the store's first row flagged as both power administrator and administrator, or
        /// null.
        /// </summary>
        public Customer GetPowerCustomer(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsPowerAdministrator == true && c.IsAdministrator == true).FirstOrDefault();

        }
        /// <summary>
        /// Returns the first power administrator across all stores, ignoring Superseded and
        /// StoreGuid. When there are several, the database decides which one comes first.
        /// </summary>
        public Customer GetPowerCustomer()
        {
            return _customerReositery
                .Table.Where(c => c.IsPowerAdministrator == true).FirstOrDefault();

        }
        /// <summary>
        /// Maps Id to Name for the store's administrators. Unlike GetPowerCustomer, this tests only
        /// IsAdministrator.
        /// </summary>
        public Dictionary<int, string> GetPowerCustomerDic(Guid StorGuid, bool bSuperseded)
        {
            var list = _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsAdministrator == true)
                .Select(p => new { p.Id, p.Name }).ToList();
            return list.ToDictionary(c => c.Id, c => c.Name);
        }

        /// <summary>
        /// Looks up a customer by its int key and loads addresses and bank details; returns null
        /// when no row has that key.
        /// </summary>
        public Customer GetCustomerByID(int ID)
        {
            return _customerReositery
               .Table.Where(c => c.Id == ID)
               .Include(x => x.Adresses)
               .Include(x => x.BankDeatails).FirstOrDefault();
        }

        /// <summary>
        /// Resolves a free-form identifier to one customer, loading addresses, bank details,
        /// document references and scheduled transactions where the branch includes them. The text
        /// is tried as a guid, then as an email if it contains '@', then as a CustomerUID if it
        /// contains the initial marker. Otherwise it is tried as a case-insensitive email, then
        /// PAN, then Aadhar, stopping at the first hit. There is no store or Superseded filter, and
        /// the result is null for an empty Id or no match.
        /// </summary>
        public Customer GetCustomer(string Id, string initial)
        {
            // initial must not be null. With initial AB the marker is ab/, so Id ab/105 or AB/105
            // takes the CustomerUID branch and is compared as AB/105. An empty initial leaves the
            // marker as just /, so any Id containing a slash goes there.
            initial = initial.ToLower() + "/";
            // Fixed to true, so each lookup below takes the branch that also loads DocumentRef.
            bool bShuduledTxn = true;

            if (string.IsNullOrEmpty(Id))
                return null;

            Customer retCust = null;
            var Cust = _customerReositery.Table;

            Guid gId;
            // A parsable guid always wins, even when the same text could also match another field.
            if (Guid.TryParse(Id, out gId))
            {
                //findall the customer by customerGuid
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.CustomerGuid == gId)
                      .Include(x => x.Adresses)
                      .Include(x => x.BankDeatails)
                      .Include(x => x.SheduledTransaction);

                }
                else
                {
                    // Includes only shape what is loaded with the row; the guid condition alone
                    // decides which row matches.
                    Cust = Cust.Where(c => c.CustomerGuid == gId)
                      .Include(x => x.Adresses)
                      .Include(x => x.BankDeatails)
                      .Include(x => x.DocumentRef)
                      .Include(x => x.SheduledTransaction);

                }
                // FirstOrDefault returns a single row even if several share the guid.
                retCust = Cust.FirstOrDefault();
            }
            else if (Id.ToLower().Contains("@"))
            {
                //find all  the customer by email  
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower())
                      .Include(x => x.Adresses)
                      .Include(x => x.BankDeatails).Include(x => x.SheduledTransaction);
                }
                else
                {
                    // Only the input is trimmed and lowered here; the stored email is compared as
                    // it is, which matches what the save methods write.
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails)
                     .Include(x => x.DocumentRef)
                     .Include(x => x.SheduledTransaction);
                }
                retCust = Cust.FirstOrDefault();
            }
            else if (Id.ToLower().Contains(initial))
            {
                //find all the customer by customerId it is department/swipid                
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper());
                }
                else
                {
                    // Compares CustomerUID with the trimmed, upper-cased input and loads no
                    // related collections, unlike the guid and email branches.
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper());
                }
                retCust = Cust.FirstOrDefault();
            }
            else
            {
                // Each fallback starts again from the full table. In this branch both sides are
                // lowered, so stored emails with capitals still match, but the input is not
                // trimmed.
                Cust = _customerReositery.Table;
                //check if this item is Email id?
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower())
                       .Include(x => x.Adresses)
                       .Include(x => x.BankDeatails).Include(x => x.SheduledTransaction);
                }
                else
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower())
                    .Include(x => x.Adresses)
                    .Include(x => x.BankDeatails)
                    .Include(x => x.DocumentRef)
                    .Include(x => x.SheduledTransaction);
                }
                retCust = Cust.FirstOrDefault();

                // PAN is tried only when no email matched.
                if (retCust == null)
                {
                    //Check if id is pan ?
                    Cust = _customerReositery.Table;
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower())
                      .Include(x => x.Adresses)
                      .Include(x => x.BankDeatails).Include(x => x.SheduledTransaction);
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower())
                      .Include(x => x.Adresses)
                      .Include(x => x.BankDeatails)
                      .Include(x => x.DocumentRef)
                      .Include(x => x.SheduledTransaction);
                    }
                    retCust = Cust.FirstOrDefault();
                }
                // Aadhar is the last fallback here. GetCustomer has no mobile fallback, unlike
                // GetCustomerBasic and GetCustomerBasicList.
                if (retCust == null)
                {
                    Cust = _customerReositery.Table;
                    //Check if id is adhar card ?
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails).Include(x => x.SheduledTransaction);
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails)
                     .Include(x => x.DocumentRef)
                     .Include(x => x.SheduledTransaction);
                    }
                    retCust = Cust.FirstOrDefault();
                }


            }
            // Null here means either that the UID, guid or '@' branch found nothing, or that every
            // fallback failed.
            return retCust;

        }

        /// <summary>
        /// Uses the same identifier dispatch as GetCustomer but returns every matching row, loads
        /// no related collections, and adds a mobile-number fallback after Aadhar. An empty Id
        /// gives null, while a search that finds nothing gives an empty list.
        /// </summary>
        public IList<Customer> GetCustomerBasicList(string Id, string initial)
        {
            initial = initial.ToLower() + "/";
            // Fixed to false; in this method both arms of each lookup build the same query.
            bool bShuduledTxn = false;

            if (string.IsNullOrEmpty(Id))
                return null;

            IList<Customer> retCust = null;
            var Cust = _customerReositery.Table;

            Guid gId;
            if (Guid.TryParse(Id, out gId))
            {
                //findall the customer by customerGuid
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.CustomerGuid == gId);

                }
                else
                {
                    Cust = Cust.Where(c => c.CustomerGuid == gId);

                }
                // Returns every row sharing the guid, not just the first.
                retCust = Cust.ToList();
            }
            else if (Id.ToLower().Contains("@"))
            {
                //find all  the customer by email  
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower());
                }
                else
                {
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower());
                }
                // The '@' branch returns all rows whose stored email equals the trimmed, lowered
                // input.
                retCust = Cust.ToList();
            }
            else if (Id.ToLower().Contains(initial))
            {
                //find all the customer by customerId it is department/swipid                
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper());
                }
                else
                {
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper());
                }
                // The CustomerUID branch returns every row with that upper-cased UID, so
                // duplicates across stores all appear.
                retCust = Cust.ToList();
            }
            else
            {
                Cust = _customerReositery.Table;
                //check if this item is Email id?
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower());
                }
                else
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower());
                }
                retCust = Cust.ToList();

                // Each fallback runs only while the previous one found nothing, so an email match
                // hides any PAN, Aadhar or mobile matches.
                if (retCust == null || retCust.Count == 0)
                {
                    //Check if id is pan ?
                    Cust = _customerReositery.Table;
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower());
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower());
                    }
                    retCust = Cust.ToList();
                }
                if (retCust == null || retCust.Count == 0)
                {
                    Cust = _customerReositery.Table;
                    //Check if id is adhar card ?
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower());
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower());
                    }
                    retCust = Cust.ToList();
                }
                // Mobile is lowered on both sides, so the input must match the stored text exactly
                // apart from letter case and is not trimmed.
                if (retCust == null || retCust.Count == 0)
                {
                    Cust = _customerReositery.Table;
                    //Check if mobile
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.Mobile.ToLower() == Id.ToString().ToLower());
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.Mobile.ToLower() == Id.ToString().ToLower());
                    }
                    retCust = Cust.ToList();
                }

            }
            // A non-empty Id always yields a list here, possibly empty.
            return retCust;

        }
        /// <summary>
        /// Single-result form of GetCustomerBasicList: it uses the same dispatch and mobile
        /// fallback and returns the first match with addresses and bank details only. initial
        /// defaults to empty, which sends any Id containing a slash to the CustomerUID branch.
        /// </summary>
        public Customer GetCustomerBasic(string Id, string initial = "")
        {
            initial = initial.ToLower() + "/";
            bool bShuduledTxn = false;
            if (string.IsNullOrEmpty(Id))
                return null;

            Customer retCust = null;
            var Cust = _customerReositery.Table;

            Guid gId;
            if (Guid.TryParse(Id, out gId))
            {
                //findall the customer by customerGuid
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.CustomerGuid == gId)
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);

                }
                else
                {
                    Cust = Cust.Where(c => c.CustomerGuid == gId)
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);

                }
                retCust = Cust.FirstOrDefault();
            }
            else if (Id.ToLower().Contains("@"))
            {
                //find all  the customer by email  
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                }
                else
                {
                    Cust = Cust.Where(c => c.Email == Id.ToString().Trim().ToLower())
                     .Include(x => x.Adresses)
                    .Include(x => x.BankDeatails);
                }
                retCust = Cust.FirstOrDefault();
            }
            else if (Id.ToLower().Contains(initial))
            {
                //find all the customer by customerId it is department/swipid                
                if (bShuduledTxn == false)
                {
                    // Unlike GetCustomer's UID branch, this one also loads addresses and bank
                    // details.
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                }
                else
                {
                    Cust = Cust.Where(c => c.CustomerUID == Id.ToString().Trim().ToUpper())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                }
                retCust = Cust.FirstOrDefault();
            }
            else
            {
                Cust = _customerReositery.Table;
                //check if this item is Email id?
                if (bShuduledTxn == false)
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                }
                else
                {
                    Cust = Cust.Where(c => c.Email.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                }
                retCust = Cust.FirstOrDefault();

                // PAN is tried only after the case-insensitive email search fails.
                if (retCust == null)
                {
                    //Check if id is pan ?
                    Cust = _customerReositery.Table;
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.PAN.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                    }
                    retCust = Cust.FirstOrDefault();
                }
                if (retCust == null)
                {
                    Cust = _customerReositery.Table;
                    //Check if id is adhar card ?
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.Aadhar.ToLower() == Id.ToString().ToLower())
                       .Include(x => x.Adresses)
                       .Include(x => x.BankDeatails);
                    }
                    retCust = Cust.FirstOrDefault();
                }
                // Mobile is the last fallback; null after it means no field matched.
                if (retCust == null)
                {
                    Cust = _customerReositery.Table;
                    //Check if mobile
                    if (bShuduledTxn == false)
                    {
                        Cust = Cust.Where(c => c.Mobile.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                    }
                    else
                    {
                        Cust = Cust.Where(c => c.Mobile.ToLower() == Id.ToString().ToLower())
                     .Include(x => x.Adresses)
                     .Include(x => x.BankDeatails);
                    }
                    retCust = Cust.FirstOrDefault();
                }

            }
            return retCust;

        }
        /// <summary>
        /// Returns true only when GetCustomer finds a customer whose Password is neither null nor
        /// empty. An unknown id gives false through the null-conditional. Because it uses
        /// GetCustomer's full lookup, the id may be a guid, email, UID, PAN or Aadhar.
        /// </summary>
        public bool CheckIfPasswordExist(string Id, string initial)
        {
            //check password existance
            if (string.IsNullOrEmpty(GetCustomer(Id, initial)?.Password))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks a login by email only: UserId is trimmed and lowered and must equal the stored
        /// email, and only Email and Password are fetched. A stored value of the form
        /// PBKDF2$salt$hash is checked by re-deriving a hash with that salt. Any other stored value
        /// is compared as plain text with both sides trimmed. An unknown email gives false.
        /// </summary>
        public bool CheckLoginDetail(string UserId, string pwd)
        {
            var login = _customerReositery.Table
                .Where(c => c.Email == UserId.ToString().Trim().ToLower())
                .Select(p => new { p.Email, p.Password }).FirstOrDefault();
            // No row with that email means the login fails without any password check.
            if (login == null)
                return false;
            // A hashed value splits into exactly three parts: PBKDF2, a 24-character base64 salt
            // from 16 bytes, and a 44-character base64 hash from 32 bytes. A salt that is not
            // valid base64 makes FromBase64String throw to the caller.
            string[] stored = login.Password.Split('$');
            if (stored.Length == 3 && stored[0] == "PBKDF2")
            {
                // The strings are equal only when the same trimmed password, salt, iteration count
                // and output length were used. Changing DerivePassword's parameters therefore
                // makes every stored hash fail to match.
                return DerivePassword(pwd, Convert.FromBase64String(stored[1])) == stored[2];
            }
            // A password saved before hashing is compared as it is stored, case and all.
            if (login.Password.Trim() == pwd.Trim())
            {
                // A plain stored value matches when it equals the input after trimming, with case
                // kept on both sides.
                return true;
            }
            return false;
        }

        /// <summary>The salted PBKDF2 hash that is stored in place of a password.</summary>
        public static string HashPassword(string pwd)
        {
            // A fresh 16-byte salt from the system cryptographic generator on each call makes two
            // hashes of the same password differ. CheckLoginDetail reads the salt back from the
            // middle part.
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create())
                rng.GetBytes(salt);
            // Joins PBKDF2, the base64 salt and the base64 hash with dollar signs. Base64 never
            // contains a dollar sign, so CheckLoginDetail's split yields exactly three parts.
            return "PBKDF2$" + Convert.ToBase64String(salt) + "$" + DerivePassword(pwd, salt);
        }

        /// <summary>
        /// Derives 32 bytes with PBKDF2 over HMAC-SHA256 at 10000 iterations and returns them as
        /// base64. The password is trimmed first, so leading or trailing spaces never change the
        /// hash, matching the trimmed plain-text comparison.
        /// </summary>
        private static string DerivePassword(string pwd, byte[] salt)
        {
            using (var kdf = new Rfc2898DeriveBytes(pwd.Trim(), salt, 10000, HashAlgorithmName.SHA256))
                return Convert.ToBase64String(kdf.GetBytes(32));
        }

        /// <summary>
        /// Returns true when GetCustomer resolves the id. That lookup ignores store and Superseded,
        /// so a superseded row or a row from another store counts as existing.
        /// </summary>
        public bool CustomerExist(string Id, string initial = "")
        {
            if (GetCustomer(Id, initial) != null)
                return true;
            return false;
        }

        /// <summary>
        /// Maps CustomerGuid to Name for doctors of one store and department, matched through any
        /// of the three department slots. Text with '@' is matched as an exact lowered email, and
        /// text containing the initial marker as an exact upper-cased CustomerUID. Anything else is
        /// a case-insensitive name substring, so an empty name matches every such doctor with a
        /// name. ToDictionary throws if two rows share a CustomerGuid.
        /// </summary>
        public Dictionary<Guid, string> GetDoctor(Guid StorGuid, Guid DeptGuid, string initial, string name, bool bSuperseded)
        {
            initial = initial.ToLower() + "/";
            if (name.ToLower().Contains("@"))
            {
                // The email input is lowered but not trimmed, so surrounding spaces prevent a
                // match.
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) && c.Email == name.ToLower())
                           .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
            }
            if (name.ToLower().Contains(initial))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) &&
                           c.CustomerUID == (name.Trim().ToUpper()))
                           .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
            }
            // Reached when the text has neither '@' nor the initial marker; a guid is not treated
            // specially here.
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) &&
                         (c.Name.ToLower().Contains(name.ToLower())))
                         .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
        }
        /// <summary>
        /// Store-wide form of the overload above, without the department filter; the '@',
        /// initial-marker and name-substring dispatch is the same.
        /// </summary>
        public Dictionary<Guid, string> GetDoctor(Guid StorGuid, string initial, string name, bool bSuperseded)
        {
            initial = initial.ToLower() + "/";
            if (name.ToLower().Contains("@"))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true && c.Email == name.ToLower())
                           .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
            }
            if (name.ToLower().Contains(initial))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true && c.CustomerUID == (name.Trim().ToUpper()))
                           .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsDoctor == true &&
                         (c.Name.ToLower().Contains(name.ToLower())))
                         .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
        }

        /// <summary>
        /// Returns the store's customers whose name contains the text, ignoring case. There is no
        /// role filter and no related collection is loaded.
        /// </summary>
        public IList<Customer> GetCustomerByName(Guid StorGuid, bool bSuperseded, string name)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.Name.ToLower().Contains(name.ToLower())))
                .ToList();
        }
        /// <summary>
        /// Runs the same name search across all stores.
        /// </summary>
        public IList<Customer> GetCustomerByName_All(bool bSuperseded, string name)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && (c.Name.ToLower().Contains(name.ToLower())))
                .ToList();
        }
        /// <summary>
        /// Finds staff, administrators, operators or doctors across all stores. A non-empty guid in
        /// name matches CustomerGuid, '@' matches email, and the initial marker matches
        /// CustomerUID. Otherwise the text may equal the email, PAN, mobile, Aadhar or guid string,
        /// or appear in the name. When GIDExclude parses to a non-empty guid, that customer is left
        /// out of the result.
        /// </summary>
        public IList<Customer> GetStaff_All(bool bSuperseded, string initial, string name, string GIDExclude = "")
        {
            initial = initial.ToLower() + "/";
            Guid exclude = Guid.Empty;
            // TryParse leaves exclude as Guid.Empty when GIDExclude is empty or not a guid, and
            // the branches below read that as no exclusion.
            Guid.TryParse(GIDExclude, out exclude);

            Guid _Gid = Guid.Empty;
            // Only a parsed, non-empty guid takes this branch; any other text falls through to the
            // text searches.
            if (Guid.TryParse(name, out _Gid) && _Gid != Guid.Empty)
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.CustomerGuid == _Gid &&
                            (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.CustomerGuid != exclude && c.CustomerGuid == _Gid &&
                           (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            // The stored email is compared with the lowered, trimmed input, relying on emails
            // being saved in lower case.
            if (name.ToLower().Contains("@"))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.Email == name.ToLower().Trim() &&
                            (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.CustomerGuid != exclude && c.Email == name.ToLower().Trim() &&
                           (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            // The initial marker sends the text to an exact CustomerUID match after trimming and
            // upper-casing.
            if (name.ToLower().Contains(initial))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded &&
                           c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.CustomerGuid != exclude &&
                           c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            // The fallback compares trimmed, lowered values on both sides for the exact fields,
            // while the name test is a substring match. For example, name 9876 matches a mobile of
            // exactly 9876 or any name containing 9876.
            if (exclude == Guid.Empty)
            {
                return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded &&
                         (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.CustomerGuid != exclude &&
                         (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();
        }
        /// <summary>
        /// Store-scoped form of GetStaff_All, with the same dispatch order and exclusion rules.
        /// </summary>
        public IList<Customer> GetStaff(Guid StorGuid, bool bSuperseded, string initial, string name, string GIDExclude = "")
        {
            initial = initial.ToLower() + "/";
            Guid exclude = Guid.Empty;
            Guid.TryParse(GIDExclude, out exclude);

            Guid _Gid = Guid.Empty;
            if (Guid.TryParse(name, out _Gid) && _Gid != Guid.Empty)
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.CustomerGuid == _Gid &&
                            (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.CustomerGuid != exclude && c.CustomerGuid == _Gid &&
                           (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            if (name.ToLower().Contains("@"))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.Email == name.ToLower().Trim() &&
                            (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.CustomerGuid != exclude && c.Email == name.ToLower().Trim() &&
                           (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            if (name.ToLower().Contains(initial))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid &&
                           c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.CustomerGuid != exclude &&
                           c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            if (exclude == Guid.Empty)
            {
                return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid &&
                         (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.CustomerGuid != exclude &&
                         (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();
        }
        /// <summary>
        /// Staff search scoped to a store and department, with the same dispatch as GetStaff. Here
        /// exclude arrives as a Guid whose default equals Guid.Empty, meaning no exclusion. The
        /// guid branch does not reject Guid.Empty the way the two methods above do.
        /// </summary>
        public IList<Customer> GetStaffOfDepartment(Guid StorGuid, Guid DeptGuid, bool bSuperseded,
            string initial, string name, Guid exclude = new Guid())
        {
            initial = initial.ToLower() + "/";
            Guid _Gid = Guid.Empty;
            if (Guid.TryParse(name, out _Gid))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                            && c.CustomerGuid == _Gid && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                           && c.CustomerGuid != exclude && c.CustomerGuid == _Gid && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            // Email matching here follows the same lowered, trimmed exact comparison as GetStaff.
            if (name.ToLower().Contains("@"))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                            .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                            && c.Email == name.ToLower().Trim() && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                            .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                           && c.CustomerGuid != exclude && c.Email == name.ToLower().Trim() && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            if (name.ToLower().Contains(initial))
            {
                if (exclude == Guid.Empty)
                {
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                           && c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
                }
                else
                    return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                           && c.CustomerGuid != exclude && c.CustomerUID == (name.Trim().ToUpper()) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                           .ToList();
            }
            // Without an exclusion, this fallback matches the same exact fields and name substring
            // as GetStaff, limited to the department.
            if (exclude == Guid.Empty)
            {
                return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) &&
                         (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) &&
                         c.CustomerGuid != exclude && (c.Email.ToLower().Trim() == name.ToLower().Trim() || c.PAN.ToLower().Trim() == name.ToLower().Trim() ||
                         c.Mobile.ToLower().Trim() == name.ToLower().Trim() || c.Aadhar.ToLower().Trim() == name.ToLower().Trim() ||
                         c.CustomerGuid.ToString().ToLower().Trim() == name.ToLower().Trim() ||
                         (c.Name.ToLower().Contains(name.ToLower()))) && (c.IsStaff == true || c.IsAdministrator == true || c.IsOperator == true || c.IsDoctor == true))
                         .ToList();

        }

        /// <summary>
        /// Maps CustomerGuid to CompanyName for the store's e-commerce customers whose GSTN is not
        /// the empty string.
        /// </summary>
        public Dictionary<Guid, string> GetEcommerceVendorDict(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IseCommerce == true && (c.GSTN != ""))
                         .Select(p => new { p.CustomerGuid, p.CompanyName }).ToDictionary(c => c.CustomerGuid, c => c.CompanyName);
        }
        /// <summary>
        /// Maps CustomerGuid to CompanyName for all vendors of the store; ToDictionary throws on a
        /// repeated CustomerGuid.
        /// </summary>
        public Dictionary<Guid, string> GetAllVendor(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsVendor == true)
                         .Select(p => new { p.CustomerGuid, p.CompanyName }).ToDictionary(c => c.CustomerGuid, c => c.CompanyName);
        }


        /// <summary>
        /// Returns the first e-commerce customer with a non-empty GSTN, or null, using the same
        /// filter as GetEcommerceVendorDict.
        /// </summary>
        public Customer GetEcommerceVendor(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
               .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IseCommerce == true && c.GSTN != "").FirstOrDefault();

        }
        /// <summary>
        /// Maps CustomerGuid to Name for people in the store whose name contains the text, ignoring
        /// case, and who hold at least one of the staff, other, doctor, patient, administrator or
        /// operator flags.
        /// </summary>
        public Dictionary<Guid, string> GetCustomerGuidList(Guid StorGuid, bool bSuperseded, string name)
        {
            return _customerReositery
                .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && (c.Name.ToLower().Contains(name.ToLower())) &&
                (c.IsStaff == true || c.IsOther == true || c.IsDoctor == true || c.IsPatient == true || c.IsAdministrator == true || c.IsOperator == true))
                .Select(p => new { p.CustomerGuid, p.Name })
                .ToDictionary(c => c.CustomerGuid, c => c.Name);
        }

        /// <summary>
        /// Maps int Id to Name for the store's patients. Text with '@' is an exact email match,
        /// text with the initial marker a CustomerUID match, and anything else a name substring.
        /// </summary>
        public Dictionary<int, string> GetPatient(Guid StorGuid, bool bSuperseded, string initial, string name)
        {
            initial = initial.ToLower() + "/";
            if (name.ToLower().Contains("@"))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.Email == name.ToLower().Trim() &&
                           c.IsPatient == true)
                           .Select(p => new { p.Id, p.Name }).ToDictionary(c => c.Id, c => c.Name);
            }
            if (name.ToLower().Contains(initial))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                           && c.CustomerUID == (name.Trim().ToUpper()) && c.IsPatient == true)
                           .Select(p => new { p.Id, p.Name }).ToDictionary(c => c.Id, c => c.Name);
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid &&
                         (c.Name.ToLower().Contains(name.ToLower())) && c.IsPatient == true)
                         .Select(p => new { p.Id, p.Name }).ToDictionary(c => c.Id, c => c.Name);
        }
        /// <summary>
        /// Returns full patient rows for one store and department. In the email branch the stored
        /// email is lowered but name is compared as passed, so name must already be lower case to
        /// match.
        /// </summary>
        public List<Customer> GetPatient(Guid StorGuid, Guid DeptGuid, string initial, string name, bool bSuperseded)
        {
            initial = initial.ToLower() + "/";
            if (name.ToLower().Contains("@"))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsPatient == true
                           && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid) && c.Email.ToLower() == name)
                           .ToList();
            }
            // The CustomerUID branch trims and upper-cases the input, as in the other dispatchers.
            if (name.ToLower().Contains(initial))
            {
                return _customerReositery
                           .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsPatient == true
                           && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                           && c.CustomerUID == (name.Trim().ToUpper()))
                           .ToList();
            }
            return _customerReositery
                         .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsPatient == true
                         && (c.DepartmentGuid1 == DeptGuid || c.DepartmentGuid2 == DeptGuid || c.DepartmentGuid3 == DeptGuid)
                         && c.Name.ToLower().Contains(name.ToLower()))
                         .ToList();
        }


        /// <summary>
        /// Maps CustomerGuid to Name for customers whose IsSheduledDebitCredit flag is set. In this
        /// class that flag is written by Insert and InsertAdmin from the SheduledTransaction count
        /// at save time.
        /// </summary>
        public Dictionary<Guid, string> GetCustomersWithSheduledDebitCredit(Guid StorGuid, bool bSuperseded)
        {
            return _customerReositery
                        .Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.IsSheduledDebitCredit == true)
                        .Select(p => new { p.CustomerGuid, p.Name }).ToDictionary(c => c.CustomerGuid, c => c.Name);
        }
        #endregion



    }
}
