/*
 * Reads and saves manufacturer records through a generic repository over the database context
 * passed in. Every lookup filters by store and superseded flag except GetManufacturer, which finds
 * one record by GUID or numeric id alone. Name lookups ignore case, and the exact-match ones also
 * ignore surrounding spaces. Insert either updates an existing record, optionally marking it
 * superseded, or creates a new one with a fresh GUID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELVAZO.CORE;
using SELVAZO.DATA;
using Microsoft.EntityFrameworkCore;

namespace SELVAZO.SERVICES
{
    public class ManufacturerServices
    {
        private EfRepository<Manufacturer> _ManufacturerReositery;

        /// <summary>
        /// The repository is created once and shared by every method of this instance.
        /// </summary>
        public ManufacturerServices(ref SelvazoDbContext dbContext)
        {
            _ManufacturerReositery = new EfRepository<Manufacturer>(dbContext);
        }

        public IList<Manufacturer> GetManufacturers(Guid StorGuid,bool bSuperseded)
        {
            // Returns at most 100 matching rows with no ordering, so which 100 depends on the
            // database.
            return _ManufacturerReositery.Table.Where(c => (bSuperseded == c.Superseded) && c.StoreGuid == StorGuid).Take(100).ToList();
        }

        public Manufacturer GetManufacturerByName(Guid StorGuid, bool bSuperseded, string name)
        {
            // Exact name match after lowercasing and trimming both sides; returns the first match
            // or null.
            return _ManufacturerReositery.Table.Where(c => (c.Superseded == bSuperseded && c.StoreGuid == StorGuid && name.ToLower().Trim() == c.ManufacturerName.ToLower().Trim())).FirstOrDefault();
        }

        public Dictionary<Guid, string> GetManufacturerGuidList(Guid StorGuid, bool bSuperseded, string name)
        {
            // Substring match on the lowercased name, returned as a GUID-to-name map. ToDictionary
            // throws if two matching rows share a GUID.
            var result = _ManufacturerReositery.Table.Where(c => (c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ManufacturerName.ToLower().Contains(name.ToLower())))
                 .Select(p => new { ManufacturerGuid = p.ManufacturerGuid, ManufacturerName = p.ManufacturerName }).ToDictionary(c => c.ManufacturerGuid, c => c.ManufacturerName);
            return result;
        }

        public Manufacturer GetManufacturer(string Id)
        {
            Guid Gid;
            var result = _ManufacturerReositery.Table;
            // A string that parses as a GUID is matched on the GUID. Anything else is converted to
            // an integer and matched on Id, so text that is neither throws during the conversion.
            if (Guid.TryParse(Id, out Gid))
            {
                result = result.Where(c => Gid == c.ManufacturerGuid);
            }
            else
            {
                var intId = Convert.ToInt32(Id);
                result = result.Where(c => intId == c.Id);
            }

            return result.FirstOrDefault();
        }

        public Boolean ManufNameExist(string name, Guid StorGuid, Boolean Superseded)
        {
            // Uses the same matching as GetManufacturerByName and returns true when any record
            // matches.
            var manufact = _ManufacturerReositery.Table.Where(c => (c.ManufacturerName.ToLower().Trim() == name.ToString().ToLower().Trim()) && c.Superseded == Superseded && c.StoreGuid == StorGuid).FirstOrDefault();
            if (manufact == null)
                return false;
            else
                return true;
        }
        public Dictionary<int, string> GetManufactureGuid(Guid gid, Guid StorGuid, bool bSuperseded = false)
        {
            // Maps each row in the store with the given GUID to its name, keyed by integer Id.
            var result = _ManufacturerReositery.Table.Where(c => (c.Superseded == bSuperseded && c.ManufacturerGuid == gid && c.StoreGuid == StorGuid))
                 .Select(p => new { Id = p.Id, ManufacturerName = p.ManufacturerName }).ToDictionary(c => c.Id, c => c.ManufacturerName);
            return result;
        }
        public bool Insert(Manufacturer menuf, bool bSuperseded = false)
        {
            try
            {
                // A non-empty GUID marks an existing record, which is updated. When superseding,
                // the record is flagged and its name gets the literal suffix \SS.
                if (menuf.ManufacturerGuid != Guid.Empty)
                {
                    menuf.Superseded = bSuperseded;
                    if (bSuperseded)
                        menuf.ManufacturerName = menuf.ManufacturerName + @"\SS";
                    _ManufacturerReositery.Update(menuf);
                }
                else
                {
                    // A new record gets a fresh GUID and today's local date with no time part;
                    // bSuperseded is not applied on this path.
                    menuf.ManufacturerGuid = Guid.NewGuid();
                    menuf.DateCreated = DateTime.Now.Date;
                    _ManufacturerReositery.Insert(menuf);
                }
            }
            catch (Exception ex)
            {
                // Any failure is reported only as false, and the exception message is discarded.
                var str = ex.Message;
                return false;
            }

            return true;
        }
    }
}
