/*
 * Posts sales and purchase transactions into a store's books and prices their order lines.
 * UpdateBalanceSheet moves the balance-sheet totals for a new, updated or cancelled transaction.
 * Except for Hawkers, it then calls AdjustStock and UpdateGstr, and it ends by rebuilding the
 * asset totals and Var1 from the stored variants. TaxOnOrderItem fills each line's rates, unit
 * amounts and totals, which the posting methods later add up. IsStockAvailable compares line
 * quantities with stored stock, and SendMail sends queued mail under one static lock. The balance
 * sheet and bank record change in memory only, while variants, GSTR1 rows and mails are written
 * through their services.
 */
namespace SELVAZO
{
    using SELVAZO.CORE;
    using SELVAZO.SERVICES;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using System.Threading;
    using System.Windows.Forms;

    /// <summary>
    /// All members are static, and the only state they share is _mailLock. Every other object is
    /// passed in by the caller and changed in place.
    /// </summary>
    public class TransactionHelper
    {
        /// <summary>
        /// Writes a transaction's tax-summary rows in one of three ways. For e-commerce, line
        /// groups are merged into the rows already stored for the current period, and added or
        /// subtracted when cancelling. For other types, a cancel deletes the invoice's rows.
        /// Otherwise one new row per group is inserted, with the extras folded into the first
        /// group. The extras are PreviousPending, latefee and settlement. UpdateBalanceSheet passes
        /// the transaction's own values for these.
        /// </summary>
        public static void UpdateGstr(ref Gstr1Services _gstrService, ref Transaction Trn, ref GlobalSettings _gs, bool bTransactionStatus, decimal latefee = 0M, decimal settlement = 0M, decimal PreviousPending = 0M)
        {
            // Nothing is written only when the payment is still pending and bTransactionStatus is
            // true. A pending payment with a false status, or any paid transaction, goes through.
            if (!Trn.PaymentPending || !bTransactionStatus)
            {
                bool cancel = Trn.Cancel;
                // financialYear is passed to every Insert as the year. s, built next, is the
                // lookup key for the stored rows: the year's digits followed by the current month
                // without padding, so March appends "3" and November "11".
                int financialYear = GeneralHelper.GetFinancialYear(_gs.FinancialYearStartMMDD, _gs.FinancialYearEndMMDD);
                string s = financialYear.ToString() + DateTime.Now.Month.ToString();
                if (Trn.eBusinessType == eBusinessType.ECommerce)
                {
                    // Groups order lines by rate, place of supply, sale type and the e-commerce
                    // suffix. Only the first line of each key builds a GSTR1 row; later lines with
                    // the same key add their values into it.
                    Dictionary<string, GSTR1> groups = new Dictionary<string, GSTR1>();
                    foreach (OrderItems items in Trn.OrderItems)
                    {
                        string eComSuffix = ((Trn.GSTN != null) && (Trn.GSTN != "")) ? ("-" + Trn.eComGSTN) : "";
                        // The rate is written with the "F" format, so a line taxed at 18 and one
                        // at 18.000 both give "18.00" and fall into the same group. The rest of
                        // the key is the same for every line of the transaction, so the rate alone
                        // splits the groups.
                        string key = items.Tax.ToString("F") + "-" + Trn.POS + Trn.SaleType + eComSuffix;
                        if (groups.ContainsKey(key))
                        {
                            GSTR1 group = groups[key];
                            // Cess is added without rounding, while TaxableValue and InvoiceValue
                            // are rounded after each addition. TTV and TP are the line values set
                            // by TaxOnOrderItem.
                            group.Cess += items.GSTCess;
                            group.TaxableValue = GeneralHelper.Round(group.TaxableValue + items.TTV);
                            group.InvoiceValue = GeneralHelper.Round(group.InvoiceValue + items.TP);
                        }
                        else
                        {
                            GSTR1 item = new GSTR1(items, Trn);
                            groups.Add(key, item);
                        }
                    }
                    // Loads the rows already saved for period s and this business type. Matching
                    // rows are changed in place and saved back one at a time below.
                    IList<GSTR1> source = _gstrService.GetGSTRS(s, Trn.eBusinessType, false);
                    foreach (KeyValuePair<string, GSTR1> pair in groups)
                    {
                        bool extrasApplied = false;
                        foreach (GSTR1 stored in source)
                        {
                            // An existing summary row matches on approximate rate, sale type,
                            // e-commerce GSTIN and POS. Extra charges are applied only to the
                            // first matching row (extrasApplied).
                            if ((GeneralHelper.IsApproxEqual(pair.Value.Tax, stored.Tax) && (pair.Value.SaleType == stored.SaleType)) && ((pair.Value.eGSTIN == stored.eGSTIN) && (pair.Value.POS == stored.POS)))
                            {
                                // The extras are split by the group's taxable share. For example,
                                // a group with TaxableValue 100 and InvoiceValue 118, with extras
                                // of 59, gets 100 / 118 × 59 = 50 of extra taxable value. A group
                                // with no invoice value gets none.
                                decimal extras = (PreviousPending + latefee) + settlement;
                                decimal extraTaxable = 0M;
                                if (pair.Value.InvoiceValue > 0M)
                                {
                                    extraTaxable = (pair.Value.TaxableValue / pair.Value.InvoiceValue) * extras;
                                }
                                extraTaxable = GeneralHelper.Round(extraTaxable);
                                decimal extraCess = 0M;
                                // The extra cess follows the group's cess ratio. With Cess 12 on
                                // TaxableValue 100, the 50 from above gives 0.12 × 50 = 6. A zero
                                // taxable value leaves the extra cess at 0.
                                if (pair.Value.TaxableValue > 0M)
                                {
                                    extraCess = (pair.Value.Cess / pair.Value.TaxableValue) * extraTaxable;
                                }
                                extraCess = GeneralHelper.Round(extraCess);
                                // A cancel subtracts the group and its extras from the stored row,
                                // and a posting adds them. Each matching row is saved at once, and
                                // extrasApplied keeps later matches from taking the extras again.
                                // Only TaxableValue and Cess are changed on a stored row.
                                if (cancel)
                                {
                                    stored.TaxableValue = GeneralHelper.Round((stored.TaxableValue - pair.Value.TaxableValue) - (!extrasApplied ? extraTaxable : 0M));
                                    stored.Cess = GeneralHelper.Round((stored.Cess - pair.Value.Cess) - (!extrasApplied ? extraCess : 0M));
                                    _gstrService.Insert(stored, financialYear.ToString(), false);
                                    extrasApplied = true;
                                }
                                else
                                {
                                    stored.TaxableValue = GeneralHelper.Round((stored.TaxableValue + pair.Value.TaxableValue) + (!extrasApplied ? extraTaxable : 0M));
                                    stored.Cess = GeneralHelper.Round((stored.Cess + pair.Value.Cess) + (!extrasApplied ? extraCess : 0M));
                                    _gstrService.Insert(stored, financialYear.ToString(), false);
                                    extrasApplied = true;
                                }
                            }
                        }
                        // A group that matched no stored row is inserted just as it was built from
                        // its lines. Cancelling a group that matched nothing writes nothing.
                        if (!(cancel || extrasApplied))
                        {
                            _gstrService.Insert(pair.Value, financialYear.ToString(), false);
                        }
                    }
                }
                else if (cancel)
                {
                    // Transport and KisanBazar transactions find their rows by DCInvoiceNo, and
                    // every other type by InvoiceNo. Each row found is deleted, so the cancel
                    // removes the invoice's whole contribution instead of subtracting amounts.
                    IList<GSTR1> rows = null;
                    if ((Trn.eBusinessType == eBusinessType.Transport) || (Trn.eBusinessType == eBusinessType.KisanBazar))
                    {
                        rows = _gstrService.GetGSTRInvoiceDC(Trn.DCInvoiceNo, false);
                    }
                    else
                    {
                        rows = _gstrService.GetGSTRInvoice(Trn.InvoiceNo, false);
                    }
                    foreach (GSTR1 row in rows)
                    {
                        _gstrService.Delete(row);
                    }
                }
                else
                {
                    Dictionary<string, GSTR1> groups = new Dictionary<string, GSTR1>();
                    // This flag is shared across all groups of the transaction, so the extras are
                    // added to one group only: the group whose key appears first in line order.
                    bool extrasApplied = false;
                    foreach (OrderItems items in Trn.OrderItems)
                    {
                        string eComSuffix = ((Trn.GSTN != null) && (Trn.GSTN != "")) ? ("-" + Trn.eComGSTN) : "";
                        string key = items.Tax.ToString("F") + "-" + Trn.POS + Trn.SaleType + eComSuffix;
                        if (groups.ContainsKey(key))
                        {
                            GSTR1 group = groups[key];
                            group.Cess += items.GSTCess;
                            group.TaxableValue = GeneralHelper.Round(group.TaxableValue + items.TTV);
                            group.InvoiceValue = GeneralHelper.Round(group.InvoiceValue + items.TP);
                        }
                        else
                        {
                            GSTR1 summary = new GSTR1(items, Trn);
                            // Only the first group gets the extras, split by its first line's
                            // own taxable/invoice ratio. Lines added later do not change it.
                            decimal extras = extrasApplied ? 0M : (PreviousPending + latefee) + settlement;
                            extrasApplied = true;
                            // For example, a first line with TaxableValue 100 and InvoiceValue
                            // 118, with extras of 59, gets 50 extra taxable value. Its row then
                            // holds TaxableValue 150 and InvoiceValue 177, and any cess grows in
                            // the same ratio as above.
                            decimal extraTaxable = 0M;
                            if (summary.InvoiceValue > 0M)
                            {
                                extraTaxable = (summary.TaxableValue / summary.InvoiceValue) * extras;
                            }
                            extraTaxable = GeneralHelper.Round(extraTaxable);
                            decimal extraCess = 0M;
                            if (summary.TaxableValue > 0M)
                            {
                                extraCess = (summary.Cess / summary.TaxableValue) * extraTaxable;
                            }
                            extraCess = GeneralHelper.Round(extraCess);
                            summary.Cess += extraCess;
                            summary.TaxableValue = GeneralHelper.Round(summary.TaxableValue + extraTaxable);
                            // Unlike the e-commerce branch, the whole extras amount is also added
                            // to InvoiceValue, so the row's invoice value includes previous
                            // pending, late fee and settlement.
                            summary.InvoiceValue = GeneralHelper.Round(summary.InvoiceValue + extras);
                            groups.Add(key, summary);
                        }
                    }
                    // Each group becomes its own row, tagged with the financial year. Nothing is
                    // merged with rows stored earlier in this branch.
                    foreach (KeyValuePair<string, GSTR1> pair in groups)
                    {
                        _gstrService.Insert(pair.Value, financialYear.ToString(), false);
                    }
                }
            }
        }

        /// <summary>
        /// Fills ItemOutOfStock with the variant guid of each inventory-tracked line whose quantity
        /// exceeds the stored quantity. It returns true only when that list is empty, so an order
        /// with no tracked lines is always reported as available. The list is replaced on every
        /// call, and each line is compared with the stored quantity on its own.
        /// </summary>
        public static bool IsStockAvailable(ServiceVarientServices _varientServices, Transaction _transaction, Guid StoreGuid, bool _Superceded, ref List<string> ItemOutOfStock)
        {
            ItemOutOfStock = new List<string>();
            foreach (OrderItems items in _transaction.OrderItems)
            {
                if (items.TrackInventory)
                {
                    ServiceVarient varient = _varientServices.GetServicesVarient(items.ServiceVarientGuid.ToString(), StoreGuid, _Superceded);
                    // Variants of service type Tax are never reported, whatever the quantity.
                    // Otherwise a line of 6 against a stored 5 is listed, and a line of exactly 5
                    // passes.
                    if ((varient.eServiceId != eServiceType.Tax) && (items.Quantity > varient.Quantity))
                    {
                        ItemOutOfStock.Add(items.ServiceVarientGuid.ToString());
                    }
                }
            }
            return (ItemOutOfStock.Count <= 0);
        }

        /// <summary>
        /// Shared by every caller in the process. SendMail holds it for a whole pass over the
        /// queue, including the waits for a connection, so a second caller blocks until that pass
        /// ends.
        /// </summary>
        private static readonly object _mailLock = new object();

        /// <summary>Sends the queue; the window and the scheduler never send it at once, so no mail goes twice.</summary>
        public static void SendMail(ref QueuedEmailService _QueuedEmailService, ref GlobalSettingsServices _globalSettingsServices, Guid storeGuid)
        {
            lock (_mailLock)
                SendQueuedMail(ref _QueuedEmailService, ref _globalSettingsServices, storeGuid);
        }

        /// <summary>
        /// Makes one pass over the store's queue. It removes mails that have failed too often,
        /// reads the SMTP settings, and then tries each remaining mail once. A success sets
        /// SendSuccesfull and resets SentTries to 0, and a failure adds one to SentTries. Both
        /// results are saved through Insert.
        /// </summary>
        private static void SendQueuedMail(ref QueuedEmailService _QueuedEmailService, ref GlobalSettingsServices _globalSettingsServices, Guid storeGuid)
        {
            IList<QueuedEmail> queuedEmails = _QueuedEmailService.GetQueuedEmails(storeGuid);
            if (queuedEmails.Count >= 0)
            {
                foreach (QueuedEmail email in queuedEmails)
                {
                    // Only an exact count of 6 is removed. Failures add one per pass, so a mail
                    // that fails six passes reaches 6 and is deleted at the start of the seventh
                    // pass, before any send.
                    if (email.SentTries == 6)
                    {
                        _QueuedEmailService.Delete(email);
                    }
                }
                // The list is read again so that the mails just deleted are not tried in this
                // pass.
                queuedEmails = _QueuedEmailService.GetQueuedEmails(storeGuid);
                GlobalSettings settings = _globalSettingsServices.GetSettings(storeGuid);
                string subject = "";
                string body = "";
                string from = "";
                string fromName = "";
                string to = "";
                string toName = "";
                string replyTo = null;
                string replyToName = null;
                string attachmentPath = null;
                string attachmentName = null;
                bool useDefaultCredentials = false;
                string smtp_Port = settings.Smtp_Port;
                bool enableSsl = true;
                string smtp_UserID = settings.Smtp_UserID;
                string smtp_Password = settings.Smtp_Password;
                string smtp_Client = settings.Smtp_Client;
                // Host, port, user and password must all be non-empty. If any is missing, the pass
                // ends without trying a mail or changing any counter.
                if (!(string.IsNullOrEmpty(smtp_Port) || (string.IsNullOrEmpty(smtp_UserID) || (string.IsNullOrEmpty(smtp_Password) || string.IsNullOrEmpty(smtp_Client)))))
                {
                    int result = 0;
                    // The parsed port is used for every client below. A port that is not a whole
                    // number also ends the pass without sends.
                    if (int.TryParse(settings.Smtp_Port, out result))
                    {
                        foreach (QueuedEmail email in queuedEmails)
                        {
                            try
                            {
                                int checks = 0;
                                // Waits for a connection before each mail. checks runs from 0 to
                                // 10 with a 2-second sleep each time, so after 11 sleeps (22
                                // seconds) and a twelfth failed check the method returns. That
                                // return leaves this and all later mails unsent, with their
                                // counters unchanged.
                                for (bool connected = InternetConnection.IsConnectedToInternet(); !connected; connected = InternetConnection.IsConnectedToInternet())
                                {
                                    if (checks > 10)
                                    {
                                        return;
                                    }
                                    Thread.Sleep(2000);
                                    checks++;
                                }
                                subject = email.Subject;
                                // An empty subject falls back to the store's Mail_Subject, and an
                                // empty display name falls back to Display_Name. The other fields
                                // are used as stored.
                                if (string.IsNullOrEmpty(subject))
                                {
                                    subject = settings.Mail_Subject;
                                }
                                body = email.Body;
                                from = email.From;
                                fromName = email.FromName;
                                if (string.IsNullOrEmpty(fromName))
                                {
                                    fromName = settings.Display_Name;
                                }
                                to = email.To;
                                toName = email.ToName;
                                replyTo = email.ReplyTo;
                                replyToName = email.ReplyToName;
                                attachmentPath = email.AttachmentFilePath;
                                attachmentName = email.AttachmentFileName;
                                MailMessage message = new MailMessage();
                                // MailAddress throws on an empty or malformed address. The catch
                                // below counts that as a failed try, the same as an SMTP error.
                                message.From = new MailAddress(from, fromName);
                                message.To.Add(new MailAddress(to, toName));
                                if (!string.IsNullOrEmpty(replyTo))
                                {
                                    message.ReplyToList.Add(new MailAddress(replyTo, replyToName));
                                }
                                message.Subject = subject;
                                message.Body = body;
                                // The stored body is always sent as HTML.
                                message.IsBodyHtml = true;
                                // The attachment's creation, write and access times are copied
                                // from the file. A stored AttachmentFileName replaces the name the
                                // file would otherwise carry.
                                if (!string.IsNullOrEmpty(attachmentPath) && File.Exists(attachmentPath))
                                {
                                    Attachment attachment = new Attachment(attachmentPath);
                                    attachment.ContentDisposition.CreationDate = File.GetCreationTime(attachmentPath);
                                    attachment.ContentDisposition.ModificationDate = File.GetLastWriteTime(attachmentPath);
                                    attachment.ContentDisposition.ReadDate = File.GetLastAccessTime(attachmentPath);
                                    if (!string.IsNullOrEmpty(attachmentName))
                                    {
                                        attachment.Name = attachmentName;
                                    }
                                    message.Attachments.Add(attachment);
                                }
                                else
                                {
                                    // A mail with an empty or missing attachment path is passed
                                    // over. It is not sent, and SentTries is not changed.
                                    continue;
                                }
                                // A new client is built and disposed for each mail, using the
                                // host, parsed port, SSL and the stored user credentials.
                                using (SmtpClient client = new SmtpClient())
                                {
                                    client.UseDefaultCredentials = useDefaultCredentials;
                                    client.Host = smtp_Client;
                                    client.Port = result;
                                    client.EnableSsl = enableSsl;
                                    if (useDefaultCredentials)
                                    {
                                        client.Credentials = CredentialCache.DefaultNetworkCredentials;
                                    }
                                    else
                                    {
                                        client.Credentials = new NetworkCredential(smtp_UserID, smtp_Password);
                                    }
                                    client.Send(message);
                                    email.SendSuccesfull = true;
                                    email.SentTries = 0;
                                    // Insert is how the changed queue record is saved, both here
                                    // and in the catch.
                                    _QueuedEmailService.Insert(email);
                                }
                            }
                            catch (Exception)
                            {
                                // Any exception while building or sending counts as one try, and
                                // the loop moves on to the next mail.
                                email.SendSuccesfull = false;
                                email.SentTries++;
                                _QueuedEmailService.Insert(email);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Posts a transaction into the balance sheet. binsert true books a new transaction.
        /// Otherwise, a cancel first reverses its sales figures, and then the cash side is moved
        /// for the cancel or for a payment made against it. Sales and purchases mirror each other.
        /// Credit notes reverse a sale's sign, and debit notes reverse a purchase's. After the
        /// books, stock and tax rows are updated, and then the asset totals and Var1 are rebuilt.
        /// </summary>
        public static void UpdateBalanceSheet(ref Customer _Store_PowerCustomer, ref Transaction _trasaction, ref Balancesheet _BalanceSheet, ref AdminServices offeringservice, ref ServiceVarientServices _varientServices, Gstr1Services _gstrService, GlobalSettings _gs, bool binsert, Guid StoreGuid, bool _Superceded, bool TransactionUpdateStatus, decimal PartialAmount)
        {
            BankDeatail bank = null;
            bool nonCash = false;
            // settled is the full amount settled including extras. extras is the extras alone,
            // spread later in proportion.
            decimal settled = ((_trasaction.Amount + _trasaction.PreviousPending) + _trasaction.Latefee) + _trasaction.Settlement;
            // For example, Amount 1000, PreviousPending 200, Latefee 50 and Settlement -30 give
            // settled = 1220 and extras = 220.
            decimal extras = (_trasaction.PreviousPending + _trasaction.Latefee) + _trasaction.Settlement;
            // Electronic and cheque payments are treated as non-cash. They use the bank record when one
            // is found and the cheque amount when not.
            if ((_trasaction.PaymentMethod == (int)ePaymentMethod.Electronic) || (_trasaction.PaymentMethod == (int)ePaymentMethod.Cheque))
            {
                nonCash = true;
                // When no bank record is found, bank stays null and the money goes to CHQAmount
                // instead. Cash is used only for other payment methods.
                bank = GeneralHelper.GetBankDetail(ref _Store_PowerCustomer);
            }
            bool isCreditNote = false;
            // Both Credit and CreditP count as credit notes here, and Debit and DebitP as debit
            // notes. AdjustStock tells the P kinds apart.
            if (_trasaction.eNoteType== eNoteType.Credit || _trasaction.eNoteType== eNoteType.CreditP)
            {
                isCreditNote = true;
            }
            bool isDebitNote = false;
            if (_trasaction.eNoteType == eNoteType.Debit || _trasaction.eNoteType == eNoteType.DebitP)
            {
                isDebitNote = true;
            }
            decimal commission = 0M;
            decimal saleExpense = 0M;
            decimal lineTotal = 0M;
            decimal serviceExpense = 0M;
            if (_trasaction.IsSales != true)
            {
                // serviceExpense is built only for purchases, from lines of this store and
                // superseded flag in the service category. It sums their TP, so lines of 300 and
                // 200 give 500. For a Debit or Credit note, the first such line instead adds the
                // whole Amount once and stops the loop.
                foreach (OrderItems items in _trasaction.OrderItems)
                {
                    if (((items.StoreGuid == StoreGuid) && (items.Superseded == _Superceded)) && (items.eServiceCategoryId == eServiceCategory.Service))
                    {
                        if ((_trasaction.eNoteType == eNoteType.Debit) || (_trasaction.eNoteType == eNoteType.Credit))
                        {
                            serviceExpense += _trasaction.Amount;
                            break;
                        }
                        serviceExpense += items.TP;
                    }
                }
            }
            decimal expenseExtras = 0M;
            if (_trasaction.Amount > 0M)
            {
                // The expense share of the extras uses PE when it is positive and serviceExpense
                // otherwise. For example, 500 / 1000 × 220 = 110. A zero Amount leaves it at 0.
                expenseExtras = GeneralHelper.Round((((_trasaction.PE > 0M) ? _trasaction.PE : serviceExpense) / _trasaction.Amount) * extras);
            }
            // These three totals cover every line, whatever its store or category, unlike
            // serviceExpense above.
            foreach (OrderItems items in _trasaction.OrderItems)
            {
                saleExpense += items.TE;
                commission += items.TISC;
                lineTotal += items.TTTP;
            }
            if (!binsert)
            {
                if (_trasaction.Cancel)
                {
                    decimal lineExtras = 0M;
                    if (_trasaction.Amount > 0M)
                    {
                        // The line-total share of the extras uses PTL when positive and the summed
                        // TTTP otherwise. With lineTotal 600, Amount 1000 and extras 220, it is
                        // 132. The sale-expense share below works the same way with PSE or the
                        // summed TE.
                        lineExtras = GeneralHelper.Round((((_trasaction.PTL > 0M) ? _trasaction.PTL : lineTotal) / _trasaction.Amount) * extras);
                    }
                    decimal saleExpenseExtras = 0M;
                    if (_trasaction.Amount > 0M)
                    {
                        saleExpenseExtras = GeneralHelper.Round((((_trasaction.PSE > 0M) ? _trasaction.PSE : saleExpense) / _trasaction.Amount) * extras);
                    }
                    // Settlement and late fee leave the balance-sheet totals on a cancel. The
                    // insert branch adds them back the same way.
                    _BalanceSheet.Settlement -= _trasaction.Settlement;
                    _BalanceSheet.LateFee -= _trasaction.Latefee;
                    if (_trasaction.IsSales)
                    {
                        // On a cancelled sale, a credit note adds back to TLRS, TLS or TLP,
                        // because booking it subtracted them. Any other sale subtracts what its
                        // booking added.
                        if (isCreditNote)
                        {
                            if (_trasaction.ReverseCharges)
                            {
                                _BalanceSheet.TLRS += lineTotal + lineExtras;
                                _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                                _BalanceSheet.IncomeFromComm += commission;
                            }
                            else if (_trasaction.IsSales)
                            {
                                _BalanceSheet.TLS += lineTotal + lineExtras;
                                _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                                _BalanceSheet.IncomeFromComm += commission;
                            }
                            else
                            {
                                _BalanceSheet.TLP += lineTotal + lineExtras;
                                _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                                _BalanceSheet.IncomeFromComm += commission;
                            }
                        }
                        else if (_trasaction.ReverseCharges)
                        {
                            _BalanceSheet.TLRS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else if (_trasaction.IsSales)
                        {
                            _BalanceSheet.TLS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else
                        {
                            _BalanceSheet.TLP -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                    }
                    else if (isDebitNote)
                    {
                        if (_trasaction.ReverseCharges)
                        {
                            _BalanceSheet.TLRS += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                        else if (_trasaction.IsSales)
                        {
                            _BalanceSheet.TLS += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                        else
                        {
                            _BalanceSheet.TLP += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                    }
                    else if (_trasaction.ReverseCharges)
                    {
                        _BalanceSheet.TLRS -= lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm -= commission;
                    }
                    else if (_trasaction.IsSales)
                    {
                        _BalanceSheet.TLS -= lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm -= commission;
                    }
                    else
                    {
                        _BalanceSheet.TLP -= lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm -= commission;
                    }
                }
                // This cash-side block runs on every non-insert call, whether or not the
                // transaction is cancelled. Only the branches for a cancelled sale are guarded by
                // Cancel.
                if (_trasaction.IsSales)
                {
                    if (_trasaction.Cancel)
                    {
                        // A cancelled sale that was still pending drops its PendingAmount from
                        // receivables, or from liabilities for a credit note. It also removes the
                        // part already paid. With settled 1220 and PendingAmount 400, 820 leaves
                        // cash, cheques or bank.
                        if (_trasaction.PaymentPending)
                        {
                            if (isCreditNote)
                            {
                                _BalanceSheet.Libalities -= _trasaction.PendingAmount;
                            }
                            else
                            {
                                _BalanceSheet.Receivables -= _trasaction.PendingAmount;
                            }
                            if (bank == null)
                            {
                                if (nonCash)
                                {
                                    _BalanceSheet.CHQAmount -= settled - _trasaction.PendingAmount;
                                }
                                else
                                {
                                    _BalanceSheet.Cash -= settled - _trasaction.PendingAmount;
                                }
                            }
                            else
                            {
                                bank.BankBalance -= settled - _trasaction.PendingAmount;
                                _BalanceSheet.BankBalance = bank.BankBalance;
                            }
                        }
                        else
                        {
                            // A cancelled paid sale takes settled back out, and a credit note
                            // (direction -1) puts it back in. For example, cash falls by 1220 for
                            // a sale and rises by 1220 for a credit note. The bank path subtracts
                            // settled less PartialAmount instead.
                            int direction = 1;
                            if (isCreditNote)
                            {
                                direction = -1;
                            }
                            if (bank == null)
                            {
                                if (nonCash)
                                {
                                    _BalanceSheet.CHQAmount -= settled * direction;
                                }
                                else
                                {
                                    _BalanceSheet.Cash -= settled * direction;
                                }
                            }
                            else
                            {
                                bank.BankBalance -= (settled - PartialAmount) * direction;
                                _BalanceSheet.BankBalance = bank.BankBalance;
                            }
                        }
                    }
                    else
                    {
                        // Records a payment against an existing sale. When pending with a
                        // PartialAmount, moved is negative, so receivables fall and cash rises by
                        // that amount: a partial of 300 gives Receivables -300 and Cash +300. When
                        // pending with no partial, receivables rise by settled and cash falls by
                        // it.
                        int direction = 1;
                        int unit = 1;
                        decimal moved = settled;
                        if (_trasaction.PaymentPending)
                        {
                            if (PartialAmount > 0M)
                            {
                                moved = -PartialAmount;
                            }
                            if (isCreditNote)
                            {
                                _BalanceSheet.Libalities += moved;
                                direction = unit;
                            }
                            else
                            {
                                _BalanceSheet.Receivables += moved;
                                direction = -1 * unit;
                            }
                        }
                        else
                        {
                            // When the sale is no longer pending, receivables fall by
                            // PartialAmount, or by settled when there is no partial, and cash
                            // rises by the same amount. A credit note moves liabilities and cash
                            // the other way round.
                            if (PartialAmount > 0M)
                            {
                                moved = PartialAmount;
                            }
                            if (isCreditNote)
                            {
                                _BalanceSheet.Libalities -= moved;
                                direction = -1 * unit;
                            }
                            else
                            {
                                _BalanceSheet.Receivables -= moved;
                                direction = unit;
                            }
                        }
                        if (bank == null)
                        {
                            if (nonCash)
                            {
                                _BalanceSheet.CHQAmount += moved * direction;
                            }
                            else
                            {
                                _BalanceSheet.Cash += moved * direction;
                            }
                        }
                        else
                        {
                            bank.BankBalance += moved * direction;
                            _BalanceSheet.BankBalance = bank.BankBalance;
                        }
                    }
                }
                else if (_trasaction.Cancel)
                {
                    // A purchase cancel works out the expense share again from serviceExpense
                    // alone, without PE. A debit note adds it back to expenses, and any other
                    // purchase removes it.
                    expenseExtras = GeneralHelper.Round((serviceExpense / _trasaction.Amount) * extras);
                    if (isDebitNote)
                    {
                        _BalanceSheet.Expenses += serviceExpense + expenseExtras;
                    }
                    else
                    {
                        _BalanceSheet.Expenses -= serviceExpense + expenseExtras;
                    }
                    // A cancelled pending purchase drops PendingAmount from liabilities, or from
                    // receivables for a debit note. The part already paid comes back: settled 1220
                    // with 400 pending returns 820 to cash, cheques or bank.
                    if (_trasaction.PaymentPending)
                    {
                        if (isDebitNote)
                        {
                            _BalanceSheet.Receivables -= _trasaction.PendingAmount;
                        }
                        else
                        {
                            _BalanceSheet.Libalities -= _trasaction.PendingAmount;
                        }
                        if (bank == null)
                        {
                            if (nonCash)
                            {
                                _BalanceSheet.CHQAmount += settled - _trasaction.PendingAmount;
                            }
                            else
                            {
                                _BalanceSheet.Cash += settled - _trasaction.PendingAmount;
                            }
                        }
                        else
                        {
                            bank.BankBalance += settled - _trasaction.PendingAmount;
                            _BalanceSheet.BankBalance = bank.BankBalance;
                        }
                    }
                    else
                    {
                        // A cancelled paid purchase returns settled to the money account. For a
                        // debit note, direction -1 takes it out instead.
                        int direction = 1;
                        if (isDebitNote)
                        {
                            direction = -1;
                        }
                        if (bank == null)
                        {
                            if (nonCash)
                            {
                                _BalanceSheet.CHQAmount += settled * direction;
                            }
                            else
                            {
                                _BalanceSheet.Cash += settled * direction;
                            }
                        }
                        else
                        {
                            bank.BankBalance += settled * direction;
                            _BalanceSheet.BankBalance = bank.BankBalance;
                        }
                    }
                }
                else
                {
                    // Records a payment against an existing purchase, mirroring the sale branch
                    // with liabilities and receivables swapped. For example, a pending purchase
                    // with a partial of 300 gives Libalities -300 and Cash -300. A debit note
                    // moves receivables and brings the money in.
                    int direction = 1;
                    int unit = 1;
                    decimal moved = settled;
                    if (_trasaction.PaymentPending)
                    {
                        if (PartialAmount > 0M)
                        {
                            moved = -PartialAmount;
                        }
                        if (isDebitNote)
                        {
                            _BalanceSheet.Receivables += moved;
                            direction = -1 * unit;
                        }
                        else
                        {
                            _BalanceSheet.Libalities += moved;
                            direction = unit;
                        }
                    }
                    else
                    {
                        if (PartialAmount > 0M)
                        {
                            moved = PartialAmount;
                        }
                        if (isDebitNote)
                        {
                            _BalanceSheet.Receivables -= moved;
                            direction = unit;
                        }
                        else
                        {
                            _BalanceSheet.Libalities -= moved;
                            direction = -1 * unit;
                        }
                    }
                    if (bank == null)
                    {
                        if (nonCash)
                        {
                            _BalanceSheet.CHQAmount += moved * direction;
                        }
                        else
                        {
                            _BalanceSheet.Cash += moved * direction;
                        }
                    }
                    else
                    {
                        bank.BankBalance += moved * direction;
                        _BalanceSheet.BankBalance = bank.BankBalance;
                    }
                }
            }
            else
            {
                decimal lineExtras = 0M;
                if (_trasaction.Amount > 0M)
                {
                    // Extras on a new transaction are split exactly as in the cancel branch, so a
                    // later cancel subtracts the same shares that this posting adds, provided PTL,
                    // PSE, Amount and the lines are unchanged.
                    lineExtras = GeneralHelper.Round((((_trasaction.PTL > 0M) ? _trasaction.PTL : lineTotal) / _trasaction.Amount) * extras);
                }
                decimal saleExpenseExtras = 0M;
                if (_trasaction.Amount > 0M)
                {
                    saleExpenseExtras = GeneralHelper.Round((((_trasaction.PSE > 0M) ? _trasaction.PSE : saleExpense) / _trasaction.Amount) * extras);
                }
                // Settlement and late fee are added here and removed on cancel, so the two calls
                // offset each other.
                _BalanceSheet.Settlement += _trasaction.Settlement;
                _BalanceSheet.LateFee += _trasaction.Latefee;
                if (_trasaction.IsSales)
                {
                    // A new sale adds its line total, sale expense and commission to TLRS for
                    // reverse charge, and to TLS otherwise. A credit note subtracts the same
                    // amounts.
                    if (isCreditNote)
                    {
                        if (_trasaction.ReverseCharges)
                        {
                            _BalanceSheet.TLRS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else if (_trasaction.IsSales)
                        {
                            _BalanceSheet.TLS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else
                        {
                            _BalanceSheet.TLP -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                    }
                    else if (_trasaction.ReverseCharges)
                    {
                        _BalanceSheet.TLRS += lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm += commission;
                    }
                    else if (_trasaction.IsSales)
                    {
                        _BalanceSheet.TLS += lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm += commission;
                    }
                    else
                    {
                        _BalanceSheet.TLP += lineTotal + lineExtras;
                        _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                        _BalanceSheet.IncomeFromComm += commission;
                    }
                    // Unpaid sales are booked to receivables (liabilities for credit notes) less
                    // any partial payment, which moves cash at once: in for sales, out for credit
                    // notes.
                    if (_trasaction.PaymentPending)
                    {
                        // For example, settled 1220 with a partial of 300 adds 920 to receivables
                        // and 300 to the money account. A credit note adds 920 to liabilities and
                        // pays out 300.
                        decimal paid = PartialAmount;
                        if (isCreditNote)
                        {
                            _BalanceSheet.Libalities += settled - PartialAmount;
                            paid = -PartialAmount;
                        }
                        else
                        {
                            _BalanceSheet.Receivables += settled - PartialAmount;
                        }
                        if (bank != null)
                        {
                            bank.BankBalance += paid;
                            _BalanceSheet.BankBalance = bank.BankBalance;
                        }
                        else if (nonCash)
                        {
                            _BalanceSheet.CHQAmount += paid;
                        }
                        else
                        {
                            _BalanceSheet.Cash += paid;
                        }
                    }
                    else if (bank == null)
                    {
                        if (isCreditNote)
                        {
                            if (nonCash)
                            {
                                _BalanceSheet.CHQAmount -= settled;
                            }
                            else
                            {
                                _BalanceSheet.Cash -= settled;
                            }
                        }
                        else if (nonCash)
                        {
                            _BalanceSheet.CHQAmount += settled;
                        }
                        else
                        {
                            _BalanceSheet.Cash += settled;
                        }
                    }
                    else if (isCreditNote)
                    {
                        bank.BankBalance -= settled;
                        _BalanceSheet.BankBalance = bank.BankBalance;
                    }
                    else
                    {
                        bank.BankBalance += settled;
                        _BalanceSheet.BankBalance = bank.BankBalance;
                    }
                }
                else
                {
                    // A new purchase adds its service expense (with its share of extras) to
                    // Expenses and its line figures to TLRS, TLS or TLP. A debit note subtracts
                    // all of them.
                    if (isDebitNote)
                    {
                        _BalanceSheet.Expenses -= serviceExpense + expenseExtras;
                        if (_trasaction.ReverseCharges)
                        {
                            _BalanceSheet.TLRS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else if (_trasaction.IsSales)
                        {
                            _BalanceSheet.TLS -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                        else
                        {
                            _BalanceSheet.TLP -= lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses -= saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm -= commission;
                        }
                    }
                    else
                    {
                        _BalanceSheet.Expenses += serviceExpense + expenseExtras;
                        if (_trasaction.ReverseCharges)
                        {
                            _BalanceSheet.TLRS += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                        else if (_trasaction.IsSales)
                        {
                            _BalanceSheet.TLS += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                        else
                        {
                            _BalanceSheet.TLP += lineTotal + lineExtras;
                            _BalanceSheet.SaleExpenses += saleExpense + saleExpenseExtras;
                            _BalanceSheet.IncomeFromComm += commission;
                        }
                    }
                    // A pending purchase books the unpaid part to liabilities, or to receivables
                    // for a debit note. The partial moves at once: with settled 1220 and a partial
                    // of 300, Libalities rises by 920 and 300 is paid out. A debit note brings the
                    // 300 in.
                    if (_trasaction.PaymentPending)
                    {
                        if (isDebitNote)
                        {
                            _BalanceSheet.Receivables += settled - PartialAmount;
                        }
                        else
                        {
                            _BalanceSheet.Libalities += settled - PartialAmount;
                        }
                        if (PartialAmount > 0M)
                        {
                            if (isDebitNote)
                            {
                                if (bank == null)
                                {
                                    if (nonCash)
                                    {
                                        _BalanceSheet.CHQAmount += PartialAmount;
                                    }
                                    else
                                    {
                                        _BalanceSheet.Cash += PartialAmount;
                                    }
                                }
                                else
                                {
                                    bank.BankBalance += PartialAmount;
                                    _BalanceSheet.BankBalance = bank.BankBalance;
                                }
                            }
                            else if (bank == null)
                            {
                                if (nonCash)
                                {
                                    _BalanceSheet.CHQAmount += -PartialAmount;
                                }
                                else
                                {
                                    _BalanceSheet.Cash += -PartialAmount;
                                }
                            }
                            else
                            {
                                bank.BankBalance += -PartialAmount;
                                _BalanceSheet.BankBalance = bank.BankBalance;
                            }
                        }
                    }
                    else if (isDebitNote)
                    {
                        if (bank == null)
                        {
                            if (nonCash)
                            {
                                _BalanceSheet.CHQAmount += settled;
                            }
                            else
                            {
                                _BalanceSheet.Cash += settled;
                            }
                        }
                        else
                        {
                            bank.BankBalance += settled;
                            _BalanceSheet.BankBalance = bank.BankBalance;
                        }
                    }
                    else if (bank == null)
                    {
                        if (nonCash)
                        {
                            _BalanceSheet.CHQAmount -= settled;
                        }
                        else
                        {
                            _BalanceSheet.Cash -= settled;
                        }
                    }
                    else
                    {
                        bank.BankBalance -= settled;
                        _BalanceSheet.BankBalance = bank.BankBalance;
                    }
                }
            }
            // Stock is adjusted when any line tracks inventory; AdjustStock moves only those lines.
            bool tracksStock = false;
            foreach (OrderItems items in _trasaction.OrderItems)
            {
                tracksStock |= items.TrackInventory;
            }
            // Hawkers transactions skip both stock and tax rows. Stock moves only on a new posting
            // or a cancel, so a plain payment update leaves quantities alone. On a cancel,
            // AdjustStock reverses its own direction.
            if (_trasaction.eBusinessType != eBusinessType.Hawkers)
            {
                if (tracksStock && (binsert || _trasaction.Cancel))
                {
                    AdjustStock(ref _trasaction, ref offeringservice, ref _varientServices, StoreGuid, _Superceded);
                }
                if (_trasaction.PushInGSTR)
                {
                    // The GSTR1 rows are updated only when PushInGSTR is set. The transaction's
                    // own late fee, settlement and previous pending are passed as the extras.
                    UpdateGstr(ref _gstrService, ref _trasaction, ref _gs, TransactionUpdateStatus, _trasaction.Latefee, _trasaction.Settlement, _trasaction.PreviousPending);
                }
            }
            decimal currentAsset = 0M;
            decimal fixedAsset = 0M;
            // The asset totals are rebuilt on every call from all of the store's variants, read
            // after AdjustStock has saved its changes. A Product adds Quantity × MPP. A FixedAsset
            // adds Quantity × the largest of MPP, AP and DP, so 2 units at 100, 120 and 90 add
            // 240.
            foreach (ServiceVarient varient in _varientServices.GetServicesVarients(StoreGuid, _Superceded))
            {
                if (varient.eServiceCategoryId == eServiceCategory.Product)
                {
                    currentAsset += varient.Quantity * varient.MPP;
                }
                if (varient.eServiceCategoryId == eServiceCategory.FixedAsset)
                {
                    fixedAsset += varient.Quantity * Math.Max(varient.MPP, Math.Max(varient.AP, varient.DP));
                }
            }
            _BalanceSheet.FixedAsset = fixedAsset;
            _BalanceSheet.CurrentAsset = currentAsset;
            decimal result = 0M;
            // A Var2 that does not parse leaves result at 0, so it subtracts nothing below.
            decimal.TryParse(_BalanceSheet.Var2, out result);
            // Var1 is the money and assets less everything booked against them. For example,
            // assets 5000, bank 2000, cash 1000, receivables 500, liabilities 800, line totals
            // 3000, sale expenses 200 and equity 2000 give 2500 before Var2 is subtracted.
            decimal retainedEarning = ((((((((_BalanceSheet.FixedAsset + _BalanceSheet.CurrentAsset) + _BalanceSheet.BankBalance) + _BalanceSheet.Cash) + _BalanceSheet.CHQAmount) + _BalanceSheet.Receivables) - _BalanceSheet.Libalities) - _BalanceSheet.TLP) - _BalanceSheet.TLRS - _BalanceSheet.TLS - _BalanceSheet.SaleExpenses - _BalanceSheet.CustomerEquity - result);
            _BalanceSheet.Var1 = retainedEarning.ToString();
        }

        /// <summary>
        /// Moves stock for each line. Sales lower it and purchases raise it. CreditP and DebitP
        /// reverse the direction, and cancelling reverses it again. Each variant is saved after its
        /// change, and lines with no variant or that track no inventory are skipped.
        /// </summary>
        public static void AdjustStock(ref Transaction _trasaction, ref AdminServices _OfferingService, ref ServiceVarientServices _varientServices, Guid StoreGUID, bool _Superceded)
        {
            foreach (OrderItems items in _trasaction.OrderItems)
            {
                // The variant is looked up for every line, even untracked ones, and a line whose
                // variant is not found is skipped.
                ServiceVarient varient = _varientServices.GetServicesVarient(items.ServiceVarientGuid.ToString(), StoreGUID, _Superceded);
                if (varient != null && items.TrackInventory)
                {
                    if (_trasaction.IsSales)
                    {
                        if (_trasaction.Cancel)
                        {
                            // For example, a sale of 3 lowers stock by 3 and its cancel raises it
                            // by 3. A CreditP raises stock by 3 and its cancel lowers it by 3.
                            // Quantities are not checked against zero, so stock can go below zero.
                            if (_trasaction.eNoteType == eNoteType.CreditP)
                            {
                                varient.Quantity -= items.Quantity;
                            }
                            else
                            {
                                varient.Quantity += items.Quantity;
                            }
                        }
                        else if (_trasaction.eNoteType == eNoteType.CreditP)
                        {
                            varient.Quantity += items.Quantity;
                        }
                        else
                        {
                            varient.Quantity -= items.Quantity;
                        }
                    }
                    else if (_trasaction.Cancel)
                    {
                        if (_trasaction.eNoteType == eNoteType.DebitP)
                        {
                            varient.Quantity += items.Quantity;
                        }
                        else
                        {
                            varient.Quantity -= items.Quantity;
                        }
                    }
                    else if (_trasaction.eNoteType == eNoteType.DebitP)
                    {
                        varient.Quantity -= items.Quantity;
                    }
                    else
                    {
                        varient.Quantity += items.Quantity;
                    }
                    // Each changed variant is saved before the next line is read.
                    _varientServices.Insert(varient, false);
                }
            }
        }

        /// <summary>
        /// Prices one order line and writes its tax fields. Rates come from the HSN table when the
        /// line has an HSN code, and otherwise from the variant's tax records. Listed codes add a
        /// per-unit cess, turned into a percent. Then the unit price, per-unit tax amounts, line
        /// totals and commission follow in that order, because each step reads the values set
        /// before it. UpdateGstr and UpdateBalanceSheet later add up TTV, TP, GSTCess, TE, TISC and
        /// TTTP.
        /// </summary>
        public static void TaxOnOrderItem(bool IsIGSTApplicable, ref List<HSNTax> _ListHSN, ref Transaction _trasaction, ref ServiceVarient sv, ref OrderItems oitem, ref TaxServices _taxService)
        {
            decimal taxRate = 0M;
            decimal iGST = 0M;
            decimal sGST = 0M;
            decimal cGST = 0M;
            decimal taxOnCess = 0M;
            decimal hsnCess = 0M;
            decimal cessPercent = 0M;
            // For sales, the priced count comes from GeneralHelper.QuantityBuyNGetN on Quantity,
            // BuyN and GetN. Purchases price and tax the full quantity, so all free-unit terms
            // below are zero for them.
            decimal pricedQuantity = _trasaction.IsSales ? GeneralHelper.QuantityBuyNGetN(oitem.Quantity, oitem.BuyN, oitem.GetN) : oitem.Quantity;
            decimal taxedQuantity = pricedQuantity;
            oitem.TaxableQuantity = taxedQuantity;
            if (_trasaction.IsSales)
            {
                // When tax is levied on free units, tax is counted on the full quantity while the
                // price is still counted on the paid units only. pricedQuantity is the priced count
                // and taxedQuantity the taxed count.
                if (oitem.LewyTaxOnByNGetN)
                {
                    taxedQuantity = oitem.Quantity;
                }
                if (pricedQuantity != oitem.Quantity)
                {
                    oitem.BuyNGetNOfferApplied = true;
                }
                oitem.TaxableQuantity = taxedQuantity;
            }
            bool hasHsn = false;
            bool compareCess = false;
            // An HSN of "none", in any case, counts as no code and sends the line to the variant's
            // tax records. FindHSNTax fills the four rates through ref.
            if (!string.IsNullOrEmpty(oitem.HSN) && (oitem.HSN.ToString().ToLower() != "none"))
            {
                GeneralHelper.FindHSNTax(_ListHSN, oitem.HSN, ref sGST, ref iGST, ref cGST, ref hsnCess);
                hasHsn = true;
                // hasHsn is always true at this point, so this block runs for every HSN item.
                if (hasHsn)
                {
                    // The per-unit cess applies only when QuantityDesc is "pcs" or "ton", in any
                    // case, and the code is one of those listed. For example, 1,000 pieces under a
                    // code with rate 1591 give 1,591, and 2.5 ton under a ton code gives 2.5 × 400
                    // = 1,000.
                    if (oitem.QuantityDesc.ToLower() == "pcs")
                    {
                        if (oitem.HSN.Equals("24021010"))
                        {
                            // Per-unit cess is quantity × rate / 1000, so 2,000 pieces at 4170
                            // give 8,340. compareCess marks the codes where this is later compared with
                            // the percentage cess.
                            taxOnCess = taxedQuantity * 4170 / 1000.0M;
                            compareCess = true;
                        }
                        if (oitem.HSN.Equals("24021020"))
                        {
                            taxOnCess = taxedQuantity * 4170 / 1000.0M;
                            compareCess = true;
                        }
                        if (oitem.HSN.Equals("24022010"))
                        {
                            taxOnCess = taxedQuantity * 1591 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24022020"))
                        {
                            taxOnCess = taxedQuantity * 2876 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24022030"))
                        {
                            taxOnCess = taxedQuantity * 1591 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24022040"))
                        {
                            taxOnCess = taxedQuantity * 2126 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24022050"))
                        {
                            taxOnCess = taxedQuantity * 2876 / 1000.0M;
                        }
                        // These two codes get a per-unit cess only when the HSN table also gives a
                        // cess percent.
                        if (oitem.HSN.Equals("24022090") && (hsnCess > 0M))
                        {
                            taxOnCess = taxedQuantity * 4170 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24029010") && (hsnCess > 0M))
                        {
                            taxOnCess = taxedQuantity * 4006 / 1000.0M;
                        }
                        if (oitem.HSN.Equals("24029020"))
                        {
                            taxOnCess = taxedQuantity * 4006 / 1000.0M;
                            compareCess = true;
                        }
                        if (oitem.HSN.Equals("24029090"))
                        {
                            taxOnCess = taxedQuantity * 4006 / 1000.0M;
                            compareCess = true;
                        }
                    }
                    if (oitem.QuantityDesc.ToLower() == "ton")
                    {
                        if (oitem.HSN.Equals("2701"))
                        {
                            taxOnCess = taxedQuantity * 400;
                        }
                        if (oitem.HSN.Equals("2702"))
                        {
                            taxOnCess = taxedQuantity * 400;
                        }
                        if (oitem.HSN.Equals("2703"))
                        {
                            taxOnCess = taxedQuantity * 400;
                        }
                    }
                }
                // Inter-state supply puts IGST in slot 1 and cess in slot 2. Intra-state puts SGST
                // in slot 1, CGST in slot 2 and cess in slot 3. The cess percent is not added to
                // taxRate, so it stays out of the base rate.
                if (IsIGSTApplicable)
                {
                    // A slot is written only when its rate is above zero. A zero rate leaves
                    // whatever that slot already held on oitem.
                    if (iGST > 0)
                    {
                        oitem.Tax1Name = "IGST";
                        oitem.Tax1TypeName = "IGST";
                        oitem.Percent1 = iGST;
                        oitem.Tax1Cess1 = 0;
                        oitem.Tax1Cess2 = 0;
                        oitem.Tax1Cess1Name = "";
                        oitem.Tax1Cess2Name = "";
                        taxRate += oitem.Percent1;
                    }
                    if (hsnCess > 0)
                    {
                        oitem.Tax2Name = "Cess";
                        oitem.Tax2TypeName = "Cess";
                        oitem.Percent2 = hsnCess;
                        oitem.Tax2Cess1 = 0;
                        oitem.Tax2Cess2 = 0;
                        oitem.Tax2Cess1Name = "";
                        oitem.Tax2Cess2Name = "";
                    }
                }
                else
                {
                    if (sGST > 0)
                    {
                        oitem.Tax1Name = "SGST";
                        oitem.Tax1TypeName = "SGST";
                        oitem.Percent1 = sGST;
                        oitem.Tax1Cess1 = 0;
                        oitem.Tax1Cess2 = 0;
                        oitem.Tax1Cess1Name = "";
                        oitem.Tax1Cess2Name = "";
                        taxRate += oitem.Percent1;
                    }
                    if (cGST > 0)
                    {
                        oitem.Tax2Name = "CGST";
                        oitem.Tax2TypeName = "CGST";
                        oitem.Percent2 = cGST;
                        oitem.Tax2Cess1 = 0;
                        oitem.Tax2Cess2 = 0;
                        oitem.Tax2Cess1Name = "";
                        oitem.Tax2Cess2Name = "";
                        taxRate += oitem.Percent2;
                    }
                    if (hsnCess > 0)
                    {
                        oitem.Tax3Name = "Cess";
                        oitem.Tax3TypeName = "Cess";
                        oitem.Percent3 = hsnCess;
                        oitem.Tax3Cess1 = 0;
                        oitem.Tax3Cess2 = 0;
                        oitem.Tax3Cess1Name = "";
                        oitem.Tax3Cess2Name = "";
                    }
                }
            }
            else
            {
                // Eight records can apply, and each is used only when its OnSale equals IsSales.
                // Tax1P to Tax4P write into the same four slots as Tax1 to Tax4, so a slot holds
                // the last matching record. Here each rate counts its cess percents too: 9 + 1 + 0
                // adds 10.
                if (sv.Tax1 != Guid.Empty)
                {
                    Tax tax1 = _taxService.GetTax(sv.Tax1.ToString());
                    if (_trasaction.IsSales == tax1.OnSale)
                    {
                        oitem.Tax1Name = tax1.Name;
                        oitem.Tax1TypeName = tax1.TypeName;
                        oitem.Percent1 = tax1.Percent;
                        oitem.Tax1Cess1 = tax1.Cess1Percent;
                        oitem.Tax1Cess2 = tax1.Cess2percent;
                        oitem.Tax1Cess1Name = tax1.Cess1;
                        oitem.Tax1Cess2Name = tax1.Cess2;
                        taxRate += (tax1.Percent + tax1.Cess1Percent) + tax1.Cess2percent;
                    }
                }
                if (sv.Tax2 != Guid.Empty)
                {
                    Tax tax2 = _taxService.GetTax(sv.Tax2.ToString());
                    if (_trasaction.IsSales == tax2.OnSale)
                    {
                        oitem.Tax2Name = tax2.Name;
                        oitem.Tax2TypeName = tax2.TypeName;
                        oitem.Percent2 = tax2.Percent;
                        oitem.Tax2Cess1 = tax2.Cess1Percent;
                        oitem.Tax2Cess2 = tax2.Cess2percent;
                        oitem.Tax2Cess1Name = tax2.Cess1;
                        oitem.Tax2Cess2Name = tax2.Cess2;
                        taxRate += (tax2.Percent + tax2.Cess1Percent) + tax2.Cess2percent;
                    }
                }
                if (sv.Tax3 != Guid.Empty)
                {
                    Tax tax3 = _taxService.GetTax(sv.Tax3.ToString());
                    if (_trasaction.IsSales == tax3.OnSale)
                    {
                        oitem.Tax3Name = tax3.Name;
                        oitem.Tax3TypeName = tax3.TypeName;
                        oitem.Percent3 = tax3.Percent;
                        oitem.Tax3Cess1 = tax3.Cess1Percent;
                        oitem.Tax3Cess2 = tax3.Cess2percent;
                        oitem.Tax3Cess1Name = tax3.Cess1;
                        oitem.Tax3Cess2Name = tax3.Cess2;
                        taxRate += (tax3.Percent + tax3.Cess1Percent) + tax3.Cess2percent;
                    }
                }
                if (sv.Tax4 != Guid.Empty)
                {
                    Tax tax4 = _taxService.GetTax(sv.Tax4.ToString());
                    if (_trasaction.IsSales == tax4.OnSale)
                    {
                        oitem.Tax4Name = tax4.Name;
                        oitem.Tax4TypeName = tax4.TypeName;
                        oitem.Percent4 = tax4.Percent;
                        oitem.Tax4Cess1 = tax4.Cess1Percent;
                        oitem.Tax4Cess2 = tax4.Cess2percent;
                        oitem.Tax4Cess1Name = tax4.Cess1;
                        oitem.Tax4Cess2Name = tax4.Cess2;
                        taxRate += (tax4.Percent + tax4.Cess1Percent) + tax4.Cess2percent;
                    }
                }
                if (sv.Tax1P != Guid.Empty)
                {
                    Tax tax1P = _taxService.GetTax(sv.Tax1P.ToString());
                    if (_trasaction.IsSales == tax1P.OnSale)
                    {
                        oitem.Tax1Name = tax1P.Name;
                        oitem.Tax1TypeName = tax1P.TypeName;
                        oitem.Percent1 = tax1P.Percent;
                        oitem.Tax1Cess1 = tax1P.Cess1Percent;
                        oitem.Tax1Cess2 = tax1P.Cess2percent;
                        oitem.Tax1Cess1Name = tax1P.Cess1;
                        oitem.Tax1Cess2Name = tax1P.Cess2;
                        taxRate += (tax1P.Percent + tax1P.Cess1Percent) + tax1P.Cess2percent;
                    }
                }
                if (sv.Tax2P != Guid.Empty)
                {
                    Tax tax2P = _taxService.GetTax(sv.Tax2P.ToString());
                    if (_trasaction.IsSales == tax2P.OnSale)
                    {
                        oitem.Tax2Name = tax2P.Name;
                        oitem.Tax2TypeName = tax2P.TypeName;
                        oitem.Percent2 = tax2P.Percent;
                        oitem.Tax2Cess1 = tax2P.Cess1Percent;
                        oitem.Tax2Cess2 = tax2P.Cess2percent;
                        oitem.Tax2Cess1Name = tax2P.Cess1;
                        oitem.Tax2Cess2Name = tax2P.Cess2;
                        taxRate += (tax2P.Percent + tax2P.Cess1Percent) + tax2P.Cess2percent;
                    }
                }
                if (sv.Tax3P != Guid.Empty)
                {
                    Tax tax3P = _taxService.GetTax(sv.Tax3P.ToString());
                    if (_trasaction.IsSales == tax3P.OnSale)
                    {
                        oitem.Tax3Name = tax3P.Name;
                        oitem.Tax3TypeName = tax3P.TypeName;
                        oitem.Percent3 = tax3P.Percent;
                        oitem.Tax3Cess1 = tax3P.Cess1Percent;
                        oitem.Tax3Cess2 = tax3P.Cess2percent;
                        oitem.Tax3Cess1Name = tax3P.Cess1;
                        oitem.Tax3Cess2Name = tax3P.Cess2;
                        taxRate += (tax3P.Percent + tax3P.Cess1Percent) + tax3P.Cess2percent;
                    }
                }
                if (sv.Tax4P != Guid.Empty)
                {
                    Tax tax4P = _taxService.GetTax(sv.Tax4P.ToString());
                    if (_trasaction.IsSales == tax4P.OnSale)
                    {
                        oitem.Tax4Name = tax4P.Name;
                        oitem.Tax4TypeName = tax4P.TypeName;
                        oitem.Percent4 = tax4P.Percent;
                        oitem.Tax4Cess1 = tax4P.Cess1Percent;
                        oitem.Tax4Cess2 = tax4P.Cess2percent;
                        oitem.Tax4Cess1Name = tax4P.Cess1;
                        oitem.Tax4Cess2Name = tax4P.Cess2;
                        taxRate += (tax4P.Percent + tax4P.Cess1Percent) + tax4P.Cess2percent;
                    }
                }
            }
            // oitem.Tax holds the rate before any cess from the search. taxRate may still grow below,
            // so unit-price back-calculation can use a larger rate than oitem.Tax.
            oitem.Tax = taxRate;
            // The cess percent is worked out only for a per-unit cess on an HSN line, and
            // otherwise cessPercent stays 0.
            if ((taxOnCess > 0M) && hasHsn)
            {
                decimal price = (oitem.SP > 0M) ? oitem.SP : oitem.MRP;
                decimal trialGross = (price * pricedQuantity) / 4M;
                decimal net = 0M;
                if (_trasaction.bTaxInclusive)
                {
                    // Tax-inclusive cess is found by search: start at a quarter of the gross price
                    // and step up by 5 until the rebuilt gross (net + GST + cess) lands within 5
                    // of the price (SP, or MRP when SP is 0) × taxable count, stopping after
                    // 1,000,000 steps at most.
                    for (int i = 0; i < 1000000; i++)
                    {
                        // The discount comes off each trial gross: a trial of 1000 at 10 percent
                        // gives a net of 900.
                        net = trialGross - ((trialGross * oitem.Discount) / 100M);
                        // When compareCess is set, cess is the larger of the percentage cess and the
                        // per-unit amount; otherwise it is the per-unit amount plus 5% of the net.
                        decimal cess = compareCess ? Math.Max((net * hsnCess) / 100, taxOnCess) : (taxOnCess + (((net * 5) / 100)));
                        // With a net of 900 and taxRate 28, the net plus GST is 1152, and the cess
                        // is added to that.
                        decimal rebuiltGross = (net + ((net * taxRate) / 100M)) + cess;
                        trialGross += 5M;
                        // The trial is stepped before the test, so net belongs to the step just
                        // tested. The target is price × pricedQuantity.
                        if (Math.Abs(rebuiltGross - (price * pricedQuantity)) <= 5M)
                        {
                            break;
                        }
                    }
                    // The cess percent is whatever the target leaves over net and GST. For
                    // example, a target of 2000, net 1200 and taxRate 28 leave 2000 − 336 − 1200 =
                    // 464, and 464 × 100 / 1200 ≈ 38.67.
                    cessPercent = GeneralHelper.Round(((((price * pricedQuantity) - ((net * taxRate) / 100M)) - net) * 100M) / net);
                }
                else if (_trasaction.IsSales)
                {
                    // A tax-exclusive price is the net itself, so the cess is worked out on it
                    // directly, by the same rule as in the search above.
                    net = (price * pricedQuantity) - ((price * pricedQuantity * oitem.Discount) / 100M);
                    decimal cess = compareCess ? Math.Max((net * hsnCess) / 100, taxOnCess) : (taxOnCess + ((net * 5) / 100));
                    // A net of zero gives a cess percent of 0.
                    cessPercent = (net > 0M) ? GeneralHelper.Round((cess * 100M) / net) : 0M;
                }
                // A tax-exclusive purchase skips this step, so its cessPercent stays 0 and its
                // GSTCess is 0.
                if (_trasaction.bTaxInclusive || _trasaction.IsSales)
                {
                    // A result above the total tax rate or below zero is replaced by the HSN table
                    // cess rate hsnCess.
                    if ((cessPercent > oitem.Tax) || (cessPercent < 0M))
                    {
                        cessPercent = hsnCess;
                    }
                    // The cess goes to slot 2 only for an inter-state line with IGST above zero.
                    // In every other case it goes to slot 3, beside SGST and CGST.
                    if ((iGST > 0M) && IsIGSTApplicable)
                    {
                        oitem.Percent2 = cessPercent;
                        taxRate += oitem.Percent2;
                    }
                    else
                    {
                        oitem.Percent3 = cessPercent;
                        taxRate += oitem.Percent3;
                    }
                }
            }
            if (_trasaction.IsSales)
            {
                // When the seller gives the discount, UP already has it taken off. For example, SP
                // 118 with a 10 percent discount inclusive at taxRate 18 gives (118 − 11.8) × 100
                // / 118 = 90, and UD = 11.8. Otherwise UP keeps the full price, and the discount
                // is taken later through TD.
                if (oitem.DiscountByseller)
                {
                    if (oitem.SP > 0M)
                    {
                        oitem.UP = _trasaction.bTaxInclusive ? GeneralHelper.Round((100M * (oitem.SP - ((oitem.SP * oitem.Discount) / 100M))) / (100M + taxRate)) : GeneralHelper.Round(oitem.SP - ((oitem.SP * oitem.Discount) / 100M));
                        oitem.UD = GeneralHelper.Round((oitem.SP * oitem.Discount) / 100M);
                    }
                    else
                    {
                        oitem.UP = _trasaction.bTaxInclusive ? GeneralHelper.Round((100M * (oitem.MRP - ((oitem.MRP * oitem.Discount) / 100M))) / (100M + taxRate)) : GeneralHelper.Round(oitem.MRP - ((oitem.MRP * oitem.Discount) / 100M));
                        oitem.UD = GeneralHelper.Round((oitem.MRP * oitem.Discount) / 100M);
                    }
                }
                else if (oitem.SP > 0M)
                {
                    // Tax-inclusive prices are brought back to a net: SP 118 at taxRate 18 gives
                    // 100. Tax-exclusive prices are used as they are.
                    oitem.UP = _trasaction.bTaxInclusive ? GeneralHelper.Round((100M * oitem.SP) / (100M + taxRate)) : oitem.SP;
                    oitem.UD = GeneralHelper.Round((oitem.SP * oitem.Discount) / 100M);
                }
                else
                {
                    oitem.UP = _trasaction.bTaxInclusive ? GeneralHelper.Round((100M * oitem.MRP) / (100M + taxRate)) : oitem.MRP;
                    oitem.UD = GeneralHelper.Round((oitem.MRP * oitem.Discount) / 100M);
                }
            }
            else
            {
                // Purchases price from MPP in the same way, and the seller-discount choice does
                // not apply.
                oitem.UP = _trasaction.bTaxInclusive ? GeneralHelper.Round((100M * oitem.MPP) / (100M + taxRate)) : oitem.MPP;
                oitem.UD = GeneralHelper.Round((oitem.MPP * oitem.Discount) / 100M);
            }
            // Each slot's tax and cess amounts are worked out from UP. For example, UP 100 at 9
            // percent gives 9. A slot with Percent 0 keeps its earlier UTA_ values, and those
            // still count in UTA.
            if (oitem.Percent1 > 0M)
            {
                oitem.UTA_Tax1Name = oitem.Tax1Name;
                oitem.UTA_Tax1 = GeneralHelper.Round((oitem.UP * oitem.Percent1) / 100M);
                oitem.UTA_Tax1Cess1 = GeneralHelper.Round((oitem.UP * oitem.Tax1Cess1) / 100M);
                oitem.UTA_Tax1Cess2 = GeneralHelper.Round((oitem.UP * oitem.Tax1Cess2) / 100M);
            }
            if (oitem.Percent2 > 0M)
            {
                oitem.UTA_Tax2Name = oitem.Tax2Name;
                oitem.UTA_Tax2 = GeneralHelper.Round((oitem.UP * oitem.Percent2) / 100M);
                oitem.UTA_Tax2Cess1 = GeneralHelper.Round((oitem.UP * oitem.Tax2Cess1) / 100M);
                oitem.UTA_Tax2Cess2 = GeneralHelper.Round((oitem.UP * oitem.Tax2Cess2) / 100M);
            }
            if (oitem.Percent3 > 0M)
            {
                oitem.UTA_Tax3Name = oitem.Tax3Name;
                oitem.UTA_Tax3 = GeneralHelper.Round((oitem.UP * oitem.Percent3) / 100M);
                oitem.UTA_Tax3Cess1 = GeneralHelper.Round((oitem.UP * oitem.Tax3Cess1) / 100M);
                oitem.UTA_Tax3Cess2 = GeneralHelper.Round((oitem.UP * oitem.Tax3Cess2) / 100M);
            }
            if (oitem.Percent4 > 0M)
            {
                oitem.UTA_Tax4Name = oitem.Tax4Name;
                oitem.UTA_Tax4 = GeneralHelper.Round((oitem.UP * oitem.Percent4) / 100M);
                oitem.UTA_Tax4Cess1 = GeneralHelper.Round((oitem.UP * oitem.Tax4Cess1) / 100M);
                oitem.UTA_Tax4Cess2 = GeneralHelper.Round((oitem.UP * oitem.Tax4Cess2) / 100M);
            }
            // UTA is the unit tax: the rounded sum of the four slot taxes and their eight cess
            // amounts.
            oitem.UTA = GeneralHelper.Round(((((((((((((oitem.UTA_Tax1 + oitem.UTA_Tax2) + oitem.UTA_Tax3) + oitem.UTA_Tax4) + oitem.UTA_Tax1Cess1) + oitem.UTA_Tax2Cess1) + oitem.UTA_Tax3Cess1) + oitem.UTA_Tax4Cess1) + oitem.UTA_Tax1Cess2) + oitem.UTA_Tax2Cess2) + oitem.UTA_Tax3Cess2) + oitem.UTA_Tax4Cess2)));
            decimal unitPrice = (oitem.SP > 0M) ? oitem.SP : oitem.MRP;
            unitPrice = _trasaction.IsSales ? unitPrice : oitem.MPP;
            // For tax-inclusive prices, UP is set again as the price less UTA, and less UD when
            // the seller gives the discount. This keeps UP plus UTA equal to the price, so
            // rounding differences end up in UP: SP 118 with UTA 18 gives UP 100.
            if (_trasaction.bTaxInclusive)
            {
                if (oitem.DiscountByseller)
                {
                    oitem.UP = (unitPrice - oitem.UD) - oitem.UTA;
                }
                else
                {
                    oitem.UP = unitPrice - oitem.UTA;
                }
            }
            if (_trasaction.IsSales)
            {
                string offerMessage = GeneralHelper.QuantityBuyNGetNMessage(oitem.Quantity, oitem.BuyN, oitem.GetN);
                if (!string.IsNullOrEmpty(offerMessage))
                {
                    // A non-empty offer message is shown as a modal warning, so this call waits
                    // until it is closed.
                    MessageBox.Show(offerMessage, "Warning");
                }
                // TD is the discount, plus the price of free units, plus the tax of free units not
                // taxed. With Quantity 3, two priced and two taxed, UP 100, UTA 18 and no
                // discount, TD = 100 + 18 = 118.
                oitem.TD = (GeneralHelper.Round(oitem.UD * oitem.Quantity) + ((oitem.Quantity - pricedQuantity) * oitem.UP)) + ((oitem.Quantity - taxedQuantity) * oitem.UTA);
                oitem.TTA = GeneralHelper.Round(oitem.UTA * taxedQuantity);
                if (oitem.DiscountByseller)
                {
                    // When the seller gives the discount, it is already inside UP, so only the
                    // free units come off: 118 × 3 − 118 = 236. Otherwise TD is subtracted, which
                    // also takes off UD × Quantity.
                    oitem.TP = GeneralHelper.Round(((oitem.UP + oitem.UTA) * oitem.Quantity) - (((oitem.Quantity - pricedQuantity) * oitem.UP) + ((oitem.Quantity - taxedQuantity) * oitem.UTA)));
                }
                else
                {
                    oitem.TP = GeneralHelper.Round(((oitem.UP + oitem.UTA) * oitem.Quantity) - oitem.TD);
                }
            }
            else
            {
                // For purchases, pricedQuantity and taxedQuantity both equal Quantity, so TD is
                // just the rounded UD × Quantity, and TTA is UTA × Quantity.
                oitem.TD = (GeneralHelper.Round(oitem.UD * pricedQuantity) + ((oitem.Quantity - pricedQuantity) * oitem.UP)) + ((oitem.Quantity - taxedQuantity) * oitem.UTA);
                oitem.TTA = GeneralHelper.Round(oitem.UTA * pricedQuantity);
                oitem.TP = GeneralHelper.Round(((oitem.UP + oitem.UTA) * oitem.Quantity) - oitem.TD);
            }
            // GST cess is worked out on the taxed quantity with the final cess percent. It stays 0
            // unless a per-unit cess was worked out above.
            oitem.GSTCess = GeneralHelper.Round(((oitem.UP * taxedQuantity) * cessPercent) / 100M);
            if (oitem.SaleCommisionIsIncome)
            {
                // The commission goes either to TISC as income or to TE as an expense. The other
                // field keeps its earlier value. TP 236 at 5 percent gives 11.8.
                oitem.TISC = (oitem.TP * oitem.SaleCommision) / 100M;
            }
            else
            {
                oitem.TE = (oitem.TP * oitem.SaleCommision) / 100M;
            }
            // The expense carries its own share of the tax, which TTTP leaves out. For example, TE
            // 10 at taxRate 18 gives 1.8.
            decimal taxOnExpense = (oitem.TE * taxRate) / 100M;
            // TTV is the taxable value less the expense, and TTTP is the tax less the expense's
            // share. For example, UP 100 on two taxed units with TE 10 gives TTV 190, and TTA 36
            // gives TTTP 34.2. UpdateGstr sums TTV, and UpdateBalanceSheet sums TTTP.
            oitem.TTV = (oitem.UP * taxedQuantity) - oitem.TE;
            oitem.TTTP = oitem.TTA - taxOnExpense;
        }
    }
}
