using System.IO;
using System.Net;
using SELVAZO.CORE;

namespace SELVAZO
{
    /// <summary>
    /// The e-mail that carries an invoice to its customer, queued for the scheduler to send.
    /// </summary>
    public static class HtmlBody
    {
        public static QueuedEmail GetQueuedMail(GlobalSettings settings, Transaction transaction, Customer customer, string invoicePath)
        {
            // The signature uses the company name when no display name is set.
            string shop = string.IsNullOrEmpty(settings.Display_Name) ? settings.Company_Name : settings.Display_Name;
            return new QueuedEmail
            {
                From = settings.Smtp_UserID,
                FromName = settings.Display_Name,
                To = customer.Email,
                ToName = customer.Name,
                Subject = settings.Mail_Subject + " " + transaction.InvoiceNo,
                Body = "<html><body><p>Dear " + WebUtility.HtmlEncode(customer.Name) + ",</p>"
                    + "<p>Please find attached invoice " + WebUtility.HtmlEncode(transaction.InvoiceNo) + " for "
                    + GeneralHelper.Round(transaction.Amount) + ".</p><p>Thank you,<br/>" + WebUtility.HtmlEncode(shop) + "</p></body></html>",
                AttachmentFilePath = invoicePath,
                AttachmentFileName = Path.GetFileName(invoicePath)
            };
        }
    }
}
