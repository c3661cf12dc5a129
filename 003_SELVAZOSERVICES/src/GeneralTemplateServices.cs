/*
 * Looks up, inserts and updates GeneratlTemplate records by their Guid through an EfRepository
 * over the constructor's context. Repository exceptions become a false result.
 */
using System;
using System.Linq;
using SELVAZO.CORE;
using SELVAZO.DATA;

namespace SELVAZO.SERVICES
{
    public class GeneralTemplateServices
    {
        private EfRepository<GeneratlTemplate> _globalsettingsReositery;

        public GeneralTemplateServices(ref SelvazoDbContext dbContext)
        {
            _globalsettingsReositery = new EfRepository<GeneratlTemplate>(dbContext);
        }

        
        /// <summary>
        /// Text that is not a Guid returns null without querying.
        /// </summary>
        public GeneratlTemplate GetTemplates(string guid)
        {
           Guid Gid;
            if (Guid.TryParse(guid, out Gid))
            {
                return _globalsettingsReositery.Table.Where(c => Gid == c.GeneratlTemplateGuid).FirstOrDefault();
            }
            return null;
        }

        public bool Insert(GeneratlTemplate gs)
        {
            try
            {
                // Only a record that already carries a Guid is inserted. With an empty Guid
                // nothing is written, and the method still returns true.
                if (gs.GeneratlTemplateGuid != Guid.Empty)
                {
                    _globalsettingsReositery.Insert(gs);
                }
                
            }
            catch (Exception ex)
            {
                var temp = ex.Message;
                return false;
            }
            return true;
        }
        public bool Update(GeneratlTemplate gs)
        {
            try
            {
                // As in Insert, an empty Guid skips the write but still reports true.
                if (gs.GeneratlTemplateGuid != Guid.Empty)
                {
                    _globalsettingsReositery.Update(gs);
                }

            }
            catch (Exception ex)
            {
                var temp = ex.Message;
                return false;
            }
            return true;
        }

    }
}
