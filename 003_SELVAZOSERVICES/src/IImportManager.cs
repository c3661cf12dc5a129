/*
 * Declares an import that reads from a stream into a by-ref HSNTax list, so an implementation may
 * replace the caller's list.
 */
using SELVAZO.CORE;
using System.Collections.Generic;
using System.IO;

namespace SELVAZO.SERVICES
{
    public interface IImportManager
    {
        void ImportProductsFromXlsxSimple(Stream stream, ref List<HSNTax> Listhsn);
    }
}
