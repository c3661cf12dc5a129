using SELVAZO.CORE;
using SELVAZO.DATA;
using System;
using System.Linq;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// The files kept with customers; a customer refers to each through a CustomerDocumentRef.
    /// </summary>
    public class DocumentServices
    {
        private EfRepository<CustomerDocument> _documentReositery;

        public DocumentServices(ref SelvazoDbContext dbContext)
        {
            _documentReositery = new EfRepository<CustomerDocument>(dbContext);
        }

        public CustomerDocument GetDocument(string guid)
        {
            Guid Gid;
            if (!Guid.TryParse(guid, out Gid))
                return null;
            return _documentReositery.Table.Where(c => c.CustDocumentGuid == Gid).FirstOrDefault();
        }

        /// <summary>
        /// Stores a new document and returns its guid; Guid.Empty when it could not be saved.
        /// </summary>
        public Guid Insert(CustomerDocument doc, bool bSuperseded = false)
        {
            try
            {
                doc.Superseded = bSuperseded;
                doc.CustDocumentGuid = Guid.NewGuid();
                doc.DateCreated = DateTime.Now.Date;
                _documentReositery.Insert(doc);
                return doc.CustDocumentGuid;
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return Guid.Empty;
            }
        }
    }
}
