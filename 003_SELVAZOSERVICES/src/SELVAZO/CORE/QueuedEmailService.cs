/*
 * Reads, deletes and saves queued emails through a repository over a caller-supplied database
 * context. Deleting and saving catch any exception and return false instead of throwing, so
 * callers must check the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELVAZO.DATA;

namespace SELVAZO.CORE
{
    public class QueuedEmailService
    {
        private readonly EfRepository<QueuedEmail> _queuedEmailRepository;

        public QueuedEmailService(ref SelvazoDbContext dbContext)
        {
            this._queuedEmailRepository = new EfRepository<QueuedEmail>(dbContext);
        }

        public IList<QueuedEmail> GetQueuedEmails(Guid StoreGuid)
        {
            // Returns only unsent emails for the given store with six or fewer attempts, so one
            // with SentTries of 7 drops out.
            return _queuedEmailRepository.Table.Where(c => c.SendSuccesfull == false && c.SentTries <= 6 && c.QueuedEmailStoreGuid == StoreGuid).ToList();
        }

        public bool Delete(QueuedEmail sr)
        {
            try
            {

                _queuedEmailRepository.Delete(sr);
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;

                return false;
            }
            return true;
        }

        public bool Insert(QueuedEmail qEmail)
        {
            try
            {
                // An empty Guid marks a new email, which gets a fresh Guid and today's date
                // without time before insert; any other Guid means update.
                if (qEmail.QueuedEmailGuid != new Guid())
                    _queuedEmailRepository.Update(qEmail);
                else
                {
                    qEmail.QueuedEmailGuid = Guid.NewGuid();
                    qEmail.DateCreated = DateTime.Now.Date;
                    _queuedEmailRepository.Insert(qEmail);
                }
            }
            catch (Exception e)
            {
                var errorMessage = e.Message;

                return false;
            }
            return true;
        }
    }
}
