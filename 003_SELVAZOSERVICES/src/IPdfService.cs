/*
 * Declares two invoice operations, plain and GST, that each write a Transaction to a
 * caller-supplied stream; languageId defaults to 0.
 */
using SELVAZO.CORE;
using System.IO;

namespace SELVAZO.SERVICES
{
    public interface IPdfService
    {
        void PrintInvoice(Transaction _trans, ref CustomerServices _customerServices, Stream stream, int languageId = 0);
        void PrintInvoiceGST(Transaction _trans, ref CustomerServices _customerServices, Stream stream, int languageId = 0);
    }
}
