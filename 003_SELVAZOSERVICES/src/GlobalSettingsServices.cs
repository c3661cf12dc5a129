/*
 * Reads and saves GlobalSettings records through an EfRepository over the constructor's context.
 * Insert gives new records a Guid and updates records that already have one, returning false on
 * any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SELVAZO.CORE;
using SELVAZO.DATA;

namespace SELVAZO.SERVICES
{
    public class GlobalSettingsServices
    {
        private EfRepository<GlobalSettings> _globalsettingsReositery;

        public GlobalSettingsServices(ref SelvazoDbContext dbContext)
        {
            _globalsettingsReositery = new EfRepository<GlobalSettings>(dbContext);
        }

        public IList<GlobalSettings> GetSettings()
        {
            return _globalsettingsReositery.Table.ToList();
        }

        /// <summary>
        /// Selects the settings whose Var4 is null or empty text.
        /// </summary>
        public IList<GlobalSettings> GetSettingsVar4Null()
        {
            return _globalsettingsReositery.Table.Where(c => c.Var4 == null || c.Var4 == "").ToList();
        }

        /// <summary>
        /// Returns the first settings record for the store, or null when the store has none.
        /// </summary>
        public GlobalSettings GetSettings(Guid storeGuid)
        {
            return _globalsettingsReositery.Table.Where(c => storeGuid == c.StoreGuid).FirstOrDefault();
        }


        /// <summary>
        /// Text that is not a Guid gives null; otherwise the result is the record with that
        /// GlobalSettingGuid, or null if there is none.
        /// </summary>
        public GlobalSettings GetSetting(Guid storeGuid, string id)
        {
            Guid Gid;

            if (Guid.TryParse(id, out Gid))
            {
                return _globalsettingsReositery.Table.Where(c => Gid == c.GlobalSettingGuid).FirstOrDefault();
            }            
            return null;
        }

        public bool Insert(GlobalSettings gs)
        {
            try
            {
                if (gs.GlobalSettingGuid != Guid.Empty)
                {
                    _globalsettingsReositery.Update(gs);
                }
                else
                {
                    // New settings get a fresh Guid before they are inserted, so a later Insert
                    // call with the same object updates the record instead of adding another.
                    gs.GlobalSettingGuid = Guid.NewGuid();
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

    }
}
