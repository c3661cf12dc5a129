/*
 * Reads and writes Transaction rows through one EfRepository, filtered by store and by a
 * Superseded flag. Lookups take an identifier string and try it first as a Guid; some then try it
 * as an integer Id, and all fall back to an invoice number compared after lowercasing and
 * trimming. The filter methods combine a year or date range with business type, pending payment,
 * customer Guid, invoice type and note type, and return rows newest first with their OrderItems
 * loaded. The two insert methods choose between update and insert by whether TransactionGuid is
 * empty, stamp creation dates only on new rows, and return false instead of throwing.
 */
namespace SELVAZO.SERVICES
{
    using SELVAZO.DATA;
    using SELVAZO.CORE;
    using Microsoft.EntityFrameworkCore;
    using System;
    using System.Collections.Generic;
    using System.Linq;


    /// <summary>
    /// Many methods split rows into two groups by eNoteType: the group of CreditNote, DebitNote,
    /// SalesReturn and PurchaseReturn, and every other note type. Some methods take only the first
    /// group and some take only the second, so a change to that set must be made in every query
    /// that lists it.
    /// </summary>
    public class TransactionServices
    {
        private EfRepository<Transaction> _transactionReositery;
        private AdminServices _AdminServices;


        /// <summary>
        /// The context is passed by ref, and both the repository and AdminServices are built from
        /// that same context object, so they work over one instance.
        /// </summary>
        public TransactionServices(ref SelvazoDbContext dbContext)
        {
            _transactionReositery = new EfRepository<Transaction>(dbContext);
            _AdminServices = new AdminServices(ref dbContext);
        }

        /// <summary>
        /// Returns every row of the store with the given Superseded value, with OrderItems loaded.
        /// No ordering is applied, so callers must not rely on row order.
        /// </summary>
        public IList<Transaction> GetTransaction(Guid StoreGuid, bool bSuperseded = false)
        {
            return _transactionReositery.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StoreGuid).Include(x => x.OrderItems).ToList();
        }

        /// <summary>
        /// Resolves Id in a fixed order and stops at the first form that parses. This lookup has no
        /// store filter, so a Guid or Id can match a row from any store.
        /// </summary>
        public Transaction GetTransaction(string Id, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            // Example: "3f2504e0-4f89-11d3-9a0c-0305e82c3301" parses as a Guid and is matched only
            // against TransactionGuid. FirstOrDefault gives null when no row matches.
            if (Guid.TryParse(Id, out gId))
            {

                qy = qy.Where(c => c.Superseded == bSuperseded && c.TransactionGuid == gId).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }

            int iId = 0;

            // Any text that parses as an Int32 ends here. An invoice number made only of digits,
            // such as "1001", is looked up as Id 1001 and never reaches the invoice comparison
            // below.
            if (Int32.TryParse(Id, out iId))
            {
                qy = qy.Where(c => c.Superseded == bSuperseded && c.Id == iId).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }


            // The fallback matches either InvoiceNo or DCInvoiceNo, ignoring case and surrounding
            // spaces, so " inv-7" finds a row stored as "INV-7". When more than one row matches,
            // the first row the query returns wins.
            qy = qy.Where(c => c.Superseded == bSuperseded && (c.InvoiceNo.ToLower().Trim() == Id.ToString().ToLower().Trim() || c.DCInvoiceNo.ToLower().Trim()==Id.ToString().ToLower().Trim())).Include(x => x.OrderItems);
            return qy.FirstOrDefault();
        }


        /// <summary>
        /// Lists rows created in the given calendar year of DateCreated with the given business
        /// type, PaymentPending value, store and Superseded flag. bDebitCredit picks one of the two
        /// note-type groups, and CustomerEmailPanAadhar narrows the list to one customer when it
        /// parses as a Guid.
        /// </summary>
        public IList<Transaction> GetFiletrTransactions(int year, eBusinessType businessType, string CustomerEmailPanAadhar,bool bDebitCredit, bool pendingstatus, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;
            // True keeps only CreditNote, DebitNote, SalesReturn and PurchaseReturn rows. False
            // keeps every other note type, so the two calls split the rows between them.
            if (bDebitCredit)
            {
                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    Guid _ddId = Guid.Empty;
                    // The customer text is compared with CustomerGuid only after it parses as a
                    // Guid. Email, PAN or Aadhaar text adds no customer condition.
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {
                        qy = qy.Where(c => (c.DateCreated.Year == year) && c.PaymentPending == pendingstatus && c.eBusinessType == businessType
                        && c.CustomerGuid == _ddId && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)
                        && c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                    }
                }
                else
                {
                    qy = qy.Where(c => c.DateCreated.Year == year && c.PaymentPending == pendingstatus && c.eBusinessType == businessType && 
                    (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn) 
                    && c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    Guid _ddId = Guid.Empty;
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {
                        qy = qy.Where(c => (c.DateCreated.Year ==year) && c.PaymentPending == pendingstatus && c.eBusinessType == businessType
                        && c.CustomerGuid == _ddId && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)
                        && c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                    }
                }
                else
                {
                    qy = qy.Where(c => (c.DateCreated.Year == year) && c.PaymentPending== pendingstatus && c.eBusinessType == businessType 
                    && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn) 
                    && c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                }
            }

            return qy.ToList();
        }


        /// <summary>
        /// The same four-way split as the year overload, but over a range. The lower bound is
        /// from.Date, so a from value of 15:30 still admits rows created at 09:00 that day. To is
        /// used as given, so a To value of midnight admits nothing later on that day.
        /// </summary>
        public IList<Transaction> GetFiletrTransactions(DateTime from, DateTime To, SELVAZO.CORE.eBusinessType businessType, string CustomerEmailPanAadhar, bool bDebitCredit, bool pendingstatus, Guid storeGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;
            if(bDebitCredit)
            {
                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    Guid _ddId = Guid.Empty;
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {
                        qy = qy.Where(c => c.DateCreated >= from.Date && c.DateCreated <= To && c.eBusinessType == businessType && c.CustomerGuid == _ddId && c.PaymentPending == pendingstatus
                        && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)
                        && c.StoreGuid == storeGuid).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                    }
                }
                else
                {
                    qy = qy.Where(c => c.DateCreated >= from.Date && c.DateCreated <= To && c.eBusinessType == businessType && c.PaymentPending == pendingstatus
                    && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn) 
                    && c.StoreGuid == storeGuid).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                }
            }else
            {
                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    Guid _ddId = Guid.Empty;
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {
                        qy = qy.Where(c => c.DateCreated >= from.Date && c.DateCreated <= To && c.eBusinessType == businessType && c.CustomerGuid == _ddId && c.PaymentPending == pendingstatus
                        && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)
                        && c.StoreGuid == storeGuid).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                    }
                }
                else
                {
                    qy = qy.Where(c => c.DateCreated >= from.Date && c.DateCreated <= To && c.eBusinessType == businessType && c.PaymentPending==pendingstatus 
                    && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn) 
                    && c.StoreGuid == storeGuid).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated);
                }
            }
            
            return qy.ToList();
        }


        /// <summary>
        /// InvType selects "regular" or "proforma" rows, compared after trimming and lowercasing on
        /// both sides. saleType chooses whether IsSales is filtered. It must not be null, because
        /// ToLower runs before any check.
        /// </summary>
        public IList<Transaction> GetFiletrTransactionsAll(int year, string CustomerEmailPanAadhar, Guid StoreGuid,
            bool bCanceled, bool bProforma, bool bSuperseded = false, string saleType = "")
        {
            string InvType = "regular";
            if (bProforma)
            {
                InvType = "proforma";
            }

            // "all" in any case is cleared to empty, so it takes the same path as an empty
            // saleType and adds no IsSales condition.
            if (saleType.ToLower() == "all")
            {
                saleType = "";
            }


            if (!string.IsNullOrEmpty(saleType))
            {
                bool bSale = false;

                // Only "sale" in any case sets IsSales true. Any other non-empty value, such as
                // "purchase", filters to IsSales false.
                if(saleType.ToLower()=="sale")
                {
                    bSale = true;
                }

                var pp = _transactionReositery.Table;
                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    Guid _ddId = Guid.Empty;
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {
                        pp = pp.Where(c => c.DateCreated.Year == year && c.CustomerGuid == _ddId && c.StoreGuid == StoreGuid && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.Superseded == bSuperseded && c.IsSales==bSale).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);
                    }
                }
                else
                {
                    pp = pp.Where(c => c.DateCreated.Year == year && c.StoreGuid == StoreGuid && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.IsSales == bSale && c.Superseded == bSuperseded).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);
                }


                return pp.ToList();
            }


            var gf = _transactionReositery.Table;
            if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
            {
                Guid _ddId = Guid.Empty;
                if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                {
                    gf = gf.Where(c => c.DateCreated.Year == year && c.CustomerGuid == _ddId && c.StoreGuid == StoreGuid && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.Superseded == bSuperseded).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);
                }
            }
            else
            {
                gf = gf.Where(c => c.DateCreated.Year == year && c.StoreGuid == StoreGuid && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.Superseded == bSuperseded).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);
            }


            return gf.ToList();
        }

        /// <summary>
        /// Range form of the year overload. Both sides of the lower bound are truncated to dates,
        /// while the upper bound compares the row's date at midnight against To as given. A To of
        /// midnight therefore still includes rows from that whole day.
        /// </summary>
        public IList<Transaction> GetFiletrTransactionsAll(DateTime from, DateTime To, string CustomerEmailPanAadhar,
            Guid storeGuid, bool bCanceled, bool bProforma, bool bSuperseded = false, string saleType = "")
        {
            string InvType = "regular";
            if (bProforma)
            {
                InvType = "proforma";
            }

            if (saleType.ToLower() == "all")
            {
                saleType = "";
            }


            if (!string.IsNullOrEmpty(saleType))
            {
                bool bSale = false;

                if (saleType.ToLower() == "sale")
                {
                    bSale = true;
                }

                if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
                {
                    var pp = _transactionReositery.Table;
                    Guid _ddId = Guid.Empty;
                    if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                    {

                        // Ordering is applied to the query built here, and the rows are fetched
                        // only at ToList.
                        pp = pp.Where(c => c.DateCreated.Date >= from.Date && c.DateCreated.Date <= To && c.CustomerGuid == _ddId && c.StoreGuid == storeGuid && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.IsSales==bSale).Include(x => x.OrderItems);


                        pp = pp.OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);

                        return pp.ToList();
                    }
                }
                else
                {
                    return _transactionReositery.Table.Where(c => c.DateCreated.Date >= from.Date && c.DateCreated.Date <= To && c.StoreGuid == storeGuid && c.Cancel == bCanceled
                    && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.IsSales==bSale).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems).ToList();
                }

                // Reached only when the customer text is non-empty but does not parse as a Guid.
                // The caller gets an empty list instead of an unfiltered one.
                return new List<Transaction>();
            }


            if (!string.IsNullOrEmpty(CustomerEmailPanAadhar))
            {
                var gf = _transactionReositery.Table;
                Guid _ddId = Guid.Empty;
                if (Guid.TryParse(CustomerEmailPanAadhar, out _ddId))
                {
                    gf = gf.Where(c => c.DateCreated.Date >= from.Date && c.DateCreated.Date <= To && c.CustomerGuid == _ddId && c.Cancel == bCanceled && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.StoreGuid == storeGuid).Include(x => x.OrderItems);


                    gf = gf.OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems);

                    return gf.ToList();
                }
            }
            else
            {
                return _transactionReositery.Table.Where(c => c.DateCreated.Date >= from.Date && c.DateCreated.Date <= To && c.Cancel == bCanceled 
                 && c.eInvoiceType.Trim().ToLower() == InvType.Trim().ToLower() && c.StoreGuid == storeGuid).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems).ToList();
            }

            // As above, a customer text that is not a Guid gives an empty list.
            return new List<Transaction>();
        }


        /// <summary>
        /// Both bounds are compared as exact instants, with no truncation to dates.
        /// </summary>
        public IList<Transaction> GetFiletrTransactions(DateTime from, DateTime To, Guid StoreGuid, bool bSuperseded = false)
        {
            return _transactionReositery.Table.Where(c => c.DateCreated >= from && c.DateCreated <= To && c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).Include(x => x.OrderItems).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems).ToList();
        }


        /// <summary>
        /// All rows of one customer in one store, newest DateCreated first.
        /// </summary>
        public IList<Transaction> GetCustomerTransactions(Guid CustomerGuid, Guid StoreGuid, bool bSuperseded = false)
        {
            return _transactionReositery.Table.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.CustomerGuid == CustomerGuid).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems).ToList();
        }


        /// <summary>
        /// All rows of a store regardless of customer, newest first.
        /// </summary>
        public IList<Transaction> GetCustomerTransactions(Guid StoreGuid, bool bSuperseded = false)
        {
            return _transactionReositery.Table.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded).OrderByDescending(l => l.DateCreated).Include(x => x.OrderItems).ToList();
        }

        /// <summary>
        /// Looks for a row with the same SaleOrPurchaseGuid and the same SheduledDate text,
        /// compared after lowercasing and trimming. Returns null when none exists.
        /// </summary>
        public Transaction SheduledTransactionExist(string SaleOrPurchaseGuid, string SheduledDate, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(SaleOrPurchaseGuid, out gId))
            {

                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.SaleOrPurchaseGuid == gId && c.SheduledDate.ToLower().Trim() == SheduledDate.ToLower().Trim());
            }
            return qy.FirstOrDefault();
        }


        /// <summary>
        /// Returns a map from TransactionGuid to InvoiceNo for the matches. There is no Id step, so
        /// a digits-only text is compared as an invoice number. ToDictionary throws
        /// ArgumentException if two matched rows share a TransactionGuid.
        /// </summary>
        public Dictionary<Guid,string> GetTransactionDict(string GuidIdOrInvoice, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(GuidIdOrInvoice, out gId))
            {

                return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid==gId).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid,c => c.InvoiceNo);
            }

            // Matching by invoice can return several rows, one dictionary entry each. A text that
            // matches nothing gives an empty dictionary.
            return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.Trim().ToLower()==GuidIdOrInvoice.Trim().ToLower()).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid, c => c.InvoiceNo);
        }

        /// <summary>
        /// Same as GetTransactionDict, limited to rows outside the credit, debit and return note
        /// types.
        /// </summary>
        public Dictionary<Guid, string> GetTransactionDictExcludingDebitCredit(string GuidIdOrInvoice, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(GuidIdOrInvoice, out gId))
            {

                return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid == gId && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid, c => c.InvoiceNo);
            }

            return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.Trim().ToLower() == GuidIdOrInvoice.Trim().ToLower() && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid, c => c.InvoiceNo);
        }

        /// <summary>
        /// Same as GetTransactionDict, limited to CreditNote, DebitNote, SalesReturn and
        /// PurchaseReturn rows.
        /// </summary>
        public Dictionary<Guid, string> GetTransactionDictOnlyDebitCredit(string GuidIdOrInvoice, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(GuidIdOrInvoice, out gId))
            {

                return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid == gId && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid, c => c.InvoiceNo);
            }

            return qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.Trim().ToLower() == GuidIdOrInvoice.Trim().ToLower() && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Select(p => new { p.TransactionGuid, p.InvoiceNo }).ToDictionary(c => c.TransactionGuid, c => c.InvoiceNo);
        }


        /// <summary>
        /// Scoped to the store and to non-note rows, using the Guid, then Id, then invoice order of
        /// GetTransaction.
        /// </summary>
        public Transaction GetTransactionExcludingDebitCredit(string Id, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(Id, out gId))
            {

                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid == gId && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }

            int iId = 0;

            if (Int32.TryParse(Id, out iId))
            {
                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.Id == iId && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }


            // Unlike GetTransaction, this fallback compares InvoiceNo only, not DCInvoiceNo.
            qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.ToLower().Trim() == Id.ToString().ToLower().Trim() && (c.eNoteType != eNoteType.CreditNote && c.eNoteType != eNoteType.DebitNote && c.eNoteType != eNoteType.SalesReturn && c.eNoteType != eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
            return qy.FirstOrDefault();
        }


        /// <summary>
        /// Mirror of the method above, limited to the four note types. The invoice fallback also
        /// checks InvoiceNo only.
        /// </summary>
        public Transaction GetTransactionIncludingDebitCredit(string Id, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(Id, out gId))
            {

                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid == gId && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }

            int iId = 0;

            if (Int32.TryParse(Id, out iId))
            {
                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.Id == iId  && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
                return qy.FirstOrDefault();
            }


            qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.ToLower().Trim() == Id.ToString().ToLower().Trim() && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
            return qy.FirstOrDefault();
        }

        /// <summary>
        /// Returns a list instead of one row. A Guid or Id gives at most one row in practice, while
        /// the invoice fallback can return several notes.
        /// </summary>
        public IList<Transaction> GetTransactionIncludeOnlyDebitCredit(string Id, Guid StoreGuid, bool bSuperseded = false)
        {
            var qy = _transactionReositery.Table;

            Guid gId;

            if (Guid.TryParse(Id, out gId))
            {

                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && 
                (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)
                && c.TransactionGuid == gId).Include(x => x.OrderItems);
                return qy.ToList();
            }

            int iId = 0;

            if (Int32.TryParse(Id, out iId))
            {
                qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && 
                (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)
                && c.Id == iId).Include(x => x.OrderItems);
                return qy.ToList();
            }


            // Matches a note by its own InvoiceNo or by DCInvoiceNo, ignoring case and surrounding
            // spaces.
            qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && (c.InvoiceNo.ToLower().Trim() == Id.ToString().ToLower().Trim() || c.DCInvoiceNo.ToLower().Trim() == Id.ToString().ToLower().Trim())
            && (c.eNoteType == eNoteType.CreditNote || c.eNoteType == eNoteType.DebitNote || c.eNoteType == eNoteType.SalesReturn || c.eNoteType == eNoteType.PurchaseReturn)).Include(x => x.OrderItems);
            return qy.ToList();
        }

        /// <summary>
        /// Resolves the transaction by Guid, then Id, then InvoiceNo within the store, and maps
        /// each OrderItemGuid to its ServiceName.
        /// </summary>
        public Dictionary<Guid, string> GetTransactionOrderItems(string GuidIdOrInvoice, Guid StoreGuid, bool bSuperseded = false)
        {
            Transaction iTtransaction = null;


            var qy = _transactionReositery.Table;
           

            Guid gId;

            if (Guid.TryParse(GuidIdOrInvoice, out gId))
            {

                qy = qy.Where(c => c.StoreGuid== StoreGuid && c.Superseded == bSuperseded && c.TransactionGuid==gId).Include(x => x.OrderItems);
                iTtransaction= qy.FirstOrDefault();
            }
            else
            {
                int iId = 0;

                if (int.TryParse(GuidIdOrInvoice, out iId))
                {
                    qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.Id == iId).Include(x => x.OrderItems);
                    iTtransaction = qy.FirstOrDefault();
                }
                else
                {
                    qy = qy.Where(c => c.StoreGuid == StoreGuid && c.Superseded == bSuperseded && c.InvoiceNo.ToLower().Trim() == GuidIdOrInvoice.ToString().ToLower().Trim()).Include(x => x.OrderItems);
                    iTtransaction = qy.FirstOrDefault();
                }
            }


            // When nothing matches, the result is one entry with a freshly generated Guid and the
            // text "None", so a caller gets a non-empty dictionary either way. The key differs on
            // every call and matches no order item.
            if (iTtransaction== null)
            {
                return new Dictionary<Guid, string>() { { Guid.NewGuid(), "None" } };
            }


            // A transaction that is found but has no items gives an empty dictionary, not the
            // "None" entry. Two items with the same OrderItemGuid make ToDictionary throw.
            return iTtransaction.OrderItems.Select(p => new { p.OrderItemGuid, p.ServiceName }).ToDictionary(c => c.OrderItemGuid, c => c.ServiceName);
        }

        /// <summary>
        /// Despite the parameter name, any Guid, integer Id or invoice text works, because
        /// resolution goes through GetTransaction(string).
        /// </summary>
        public bool IsLabPrescriptionRequired(string Transactionguid)
        {
            // This uses the default bSuperseded of false, so superseded rows are never examined.
            // There is also no store filter.
            var iTxn= GetTransaction(Transactionguid);

            if(iTxn != null)
            {
                // Returns true on the first item that needs a lab prescription. It returns false
                // when the transaction is missing or none of its items needs one.
                foreach (var y in iTxn.OrderItems)
                {
                    if (y.IsLabPrescriptionRequired)
                    {
                        return true;
                    }
                }
            }
            return false;
        }



        /// <summary>
        /// Saves Trns and reports through insert whether a new row was added. The result is true on
        /// success and false if the repository call throws. The exception is caught and not
        /// rethrown.
        /// </summary>
        public bool Insert(Transaction Trns, ref bool insert, bool bDelete = false)
        {
            try
            {
                

                // A non-empty TransactionGuid means the row already exists, so it is updated.
                // Creation, cancel and payment dates are not touched on this path.
                if (Trns.TransactionGuid != Guid.Empty)
                {
                    insert = false;
                    // bDelete sets Superseded, but a cancelled transaction is always marked
                    // superseded. Example: bDelete false and Cancel true give Superseded true.
                    Trns.Superseded = bDelete;

                    if(Trns.Cancel)
                    {
                        Trns.Superseded = true;
                    }
                    _transactionReositery.Update(Trns);
                }
                else
                {
                    // New rows get their Guid and DateCreated here, so values the caller set on
                    // those fields are overwritten.
                    Trns.TransactionGuid = Guid.NewGuid();
                    Trns.DateCreated = DateTime.Now;
                    if(Trns.Cancel)
                    {
                        Trns.DateCanceled = DateTime.Now;
                    }

                    // A row saved as already paid records the current time as DatePaymentReceived.
                    if (!Trns.PaymentPending)
                    {
                        Trns.DatePaymentReceived = DateTime.Now;
                    }
                    // insert is set before the repository call so that, if the call throws, the
                    // catch knows this was a new row and clears the Guid.
                    insert = true;
                    _transactionReositery.Insert(Trns);
                }


            }
            catch (Exception ex)
            {
                // The message is only read into a local. Callers see just the false result.
                string iMsg = ex.Message;
                // A refused new row is new again when the user saves once more.
                if (insert)
                    Trns.TransactionGuid = Guid.Empty;
                return false;
            }
            return true;

        }

        /// <summary>
        /// Same update-or-insert rule and Superseded handling as Insert. A new note is stamped with
        /// DCDateCreated instead of DateCreated, and it gets no cancel or payment dates.
        /// </summary>
        public bool InsertDebitCreditNote(Transaction Trns, ref bool insert, bool bDelete = false)
        {
            try
            {


                if (Trns.TransactionGuid != Guid.Empty)
                {
                    insert = false;
                    Trns.Superseded = bDelete;
                    if (Trns.Cancel)
                    {
                        Trns.Superseded = true;
                    }
                    _transactionReositery.Update(Trns);
                }
                else
                {
                    Trns.TransactionGuid = Guid.NewGuid();
                    Trns.DCDateCreated = DateTime.Now;
                    insert = true;
                    _transactionReositery.Insert(Trns);
                }


            }
            catch (Exception ex)
            {
                string iMsg = ex.Message;
                return false;
            }
            return true;

        }

    }

}
