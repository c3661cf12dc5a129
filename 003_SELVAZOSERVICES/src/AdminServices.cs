using System;
using System.Linq;
using System.Collections.Generic;
using SELVAZO.SERVICES;
using SELVAZO.DATA;
using SELVAZO.CORE;
using Microsoft.EntityFrameworkCore;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Lookups and maintenance for Service rows through one EfRepository. Almost every query
    /// filters on StoreGuid and on the Superseded flag, so retired entries only show up when
    /// bSuperseded is true.
    /// </summary>
    public class AdminServices
    {
        EfRepository<Service> _AdminServicesRepository;

        public AdminServices(ref SelvazoDbContext dbContext)
        {
            _AdminServicesRepository = new EfRepository<Service>(dbContext);
        }

        /// <summary>
        /// An exact match on the flag: passing true returns only retired services, not live and
        /// retired together.
        /// </summary>
        public IList<Service> GetServices(Guid StorGuid, bool bSuperseded)
        {
            // Retrieving all of the service in the store and superseded or not.
            return _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x=>x.ServiceVarients).ToList();
        }

        public IList<Service> GetServices(Guid StorGuid)
        {
            // Retrieving all of the service in the store.
            return _AdminServicesRepository.Table.Where(c=> c.StoreGuid == StorGuid).Include(x => x.ServiceVarients).ToList();
        }

        /// <summary>
        /// The Include loads every variant whatever its own Superseded flag. The second Where
        /// repeats the service filter and does not narrow the variants.
        /// </summary>
        public IList<Service> GetServices(eServiceType eType, Guid StorGuid, bool bSuperseded = false)
        {
            // Get the service list on the basis of the category like resturant  waiting list  pharmacy.
            return _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.eServiceId == eType).Include(x => x.ServiceVarients).Where(m => m.Superseded == bSuperseded && m.StoreGuid == StorGuid).ToList();
        }


        /// <summary>
        /// Id may be Guid text, matched on ServiceGuid, or an integer, matched on Id. Text that is
        /// neither makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public Dictionary<int, string> GetServicesVarient(string Id, Guid StorGuid, bool bSuperseded = false)
        {
            Guid Gid;
            IQueryable<Service> qs = _AdminServicesRepository.Table;
            //Returning the varient of the service on the basis of the service ID
            if (Guid.TryParse(Id, out Gid))
            {
                qs = _AdminServicesRepository.Table.Where(c => Gid == c.ServiceGuid && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.ServiceVarients);
            }
            else
            {
                int intId = Convert.ToInt32(Id);

                qs = _AdminServicesRepository.Table.Where(c => c.Id == intId && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.ServiceVarients);
            }

            // Returns null when no service matches.
            var s = qs.FirstOrDefault();
            if (s == null)
            {
                return null;
            }

            //If the Varient is superseded but not deleted
            List<ServiceVarient> sVarients = new List<ServiceVarient>();
            foreach (ServiceVarient svd in s.ServiceVarients)
            {
                if (svd.Superseded == bSuperseded)
                {
                    sVarients.Add(svd);
                }
            }
            // Tests the unfiltered variant count. If the service has variants but none match the
            // flag, the result is an empty dictionary rather than null. Only a service with no
            // variants at all gives null.
            if (s.ServiceVarients.Count > 0)
            {
                return sVarients.ToDictionary(c => c.Id, c => c.Name);
            }

            return null;
        }

        /// <summary>
        /// Same Id rules as GetServicesVarient, except that a negative integer returns null without
        /// querying.
        /// </summary>
        public Service GetService(string Id, Guid StorGuid, bool bSuperseded = false)
        {
            Guid Gid;
            //Returning the service on the basis of id
            IQueryable<Service> qs = _AdminServicesRepository.Table;
            if (Guid.TryParse(Id, out Gid))
            {
                qs = _AdminServicesRepository.Table.Where(c => Gid == c.ServiceGuid && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.ServiceVarients);
            }
            else
            {
                int intId = Convert.ToInt32(Id);
                if (intId < 0)
                {
                    return null;
                }
                qs = _AdminServicesRepository.Table.Where(c => intId == c.Id && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.ServiceVarients);
            }

            return qs.FirstOrDefault();
        }

        /// <summary>
        /// Same lookup as GetService, but without the Include, so ServiceVarients is not eagerly
        /// loaded.
        /// </summary>
        public Service GetServicewithoutitem(string Id, Guid StorGuid, bool bSuperseded = false)
        {
            Guid Gid;
            IQueryable<Service> qs = _AdminServicesRepository.Table;
            //@Returning the service on the basis of id
            if (Guid.TryParse(Id, out Gid))
            {
                qs = _AdminServicesRepository.Table.Where(c => Gid == c.ServiceGuid && c.Superseded == bSuperseded && c.StoreGuid == StorGuid);
            }
            else
            {
                int intId = Convert.ToInt32(Id);
                if (intId < 0)
                {
                    return null;
                }
                qs = _AdminServicesRepository.Table.Where(c => intId == c.Id && c.Superseded == bSuperseded && c.StoreGuid == StorGuid);
            }

            return qs.FirstOrDefault();
        }





        /// <summary>
        /// Returns null, not an empty list, when DeptGuId is not a Guid.
        /// </summary>
        public IList<Service> GetDepartmentServices(string DeptGuId, Guid StorGuid, bool bSuperseded)
        {
           
            // Get the services department wise "SS" signifies that it should be superseded But it is NOT yet Deleted
            Guid gId;
            if (Guid.TryParse(DeptGuId, out gId))
            {
                return _AdminServicesRepository.Table.Where(c => c.DepartmentGuid == gId && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.ServiceVarients).ToList();
            }
            return null;
        }

        


        public bool IsServiceExist(string name, Guid StorGuid, bool bSuperseded)
        {
            // Both sides are trimmed and lowercased, so " Spa " and "spa" count as the same name.
            if (_AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && name.ToLower().Trim() == c.ServiceName.ToLower().Trim()).Count() > 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the other lookups, this has no StoreGuid or Superseded filter. It can match a
        /// service in any store, retired or not.
        /// </summary>
        public Service GetService(string name, eServiceType eServiceId, Guid deptGuid, eServiceCategory eCategoryType)
        {
            return _AdminServicesRepository.Table.Where(c => c.ServiceName.ToLower().Trim() == name.ToLower().Trim() && c.DepartmentGuid == deptGuid && c.eServiceId == eServiceId && c.eServiceCategoryId == eCategoryType).FirstOrDefault();
        }
        /// <summary>
        /// An empty ServiceGuid means a new entry, which gets a fresh Guid and today's local date.
        /// Any other value updates the existing row. Exceptions are swallowed and reported as
        /// false.
        /// </summary>
        public bool Insert(Service sr, bool bSuperseded = false)
        {
            try
            {

                if (sr.ServiceGuid != Guid.Empty)  // if the service gui should be empty for ading it and not empty for editng it.
                {
                    sr.Superseded = bSuperseded;
                    if (bSuperseded) // if the serivce is superseded then ad ss to it before deleting it.
                    {
                        // Each retiring call appends the suffix again, e.g. "Massage" becomes
                        // "Massage\SS", then "Massage\SS\SS".
                        sr.ServiceName = sr.ServiceName + "\\SS";
                    }
                    _AdminServicesRepository.Update(sr);
                }
                else
                {
                    sr.ServiceGuid = Guid.NewGuid();
                    sr.DateCreated = DateTime.Now.Date;
                    _AdminServicesRepository.Insert(sr);
                }
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return true;
        }

        public bool Delete(Service sr)
        {  
            //Delete the service
            try
            {
                _AdminServicesRepository.Delete(sr);
            }
            catch (Exception ex)
            {
                string s = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the service's Guid after an insert or an update, and Guid.Empty on a failure.
        /// </summary>
        public Guid InsertAndGetGuid(Service sr, bool bSuperseded = false)
        {
            //@insert the service and getting its guid.
            try
            {

                if (sr.ServiceGuid != Guid.Empty)// if the sevice guid is not empty then it is updation and if it is empty then it is addition
                {
                    sr.Superseded = bSuperseded;
                    if (bSuperseded)  // if the superseded is true that means that we are deleting it. 
                    {
                        sr.ServiceName = sr.ServiceName + "\\SS";
                    }
                    _AdminServicesRepository.Update(sr);
                }
                else
                {
                    sr.ServiceGuid = Guid.NewGuid();
                    sr.DateCreated = DateTime.Now.Date;
                    _AdminServicesRepository.Insert(sr);
                    return sr.ServiceGuid;
                }
            }
            catch (Exception)
            {
                return Guid.Empty;
            }
            return sr.ServiceGuid;
        }

        public IList<Service> GetServiceByName(string name, Guid StorGuid, bool bSuperseded)
        {
            //getting the list of service on the basis of name
            return _AdminServicesRepository.Table.Where(c =>c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                                       && c.ServiceName.ToLower().Contains(name.ToLower())).ToList();
           
        }

        /// <summary>
        /// Keyed by ServiceGuid. ToDictionary throws ArgumentException if two matches share a key.
        /// </summary>
        public Dictionary<Guid, string> GetServiceByNameOnlyDict(string name, Guid StorGuid, bool bSuperseded)
        {
            //getting the dictionary of servie on the basis of the name
            return _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                                       && c.ServiceName.ToLower().Contains(name.ToLower())).ToList().ToDictionary(c => c.ServiceGuid, c => c.ServiceName);
        }

        /// <summary>
        /// Restricts to eServiceId 0 and takes the first match. With no OrderBy, which match comes
        /// back is not fixed when several names contain the text.
        /// </summary>
        public Service GetProductServiceByName(string name, Guid StorGuid, bool bSuperseded)
        {
            // Finding the product service on the basis of the name
            return _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.eServiceId == eServiceType.Product
                                                       && c.ServiceName.ToLower().Contains(name.ToLower())).Include(x => x.ServiceVarients).FirstOrDefault();

        }

        /// <summary>
        /// An empty or null name gives null, while an unparseable department Guid gives an empty
        /// dictionary.
        /// </summary>
        public Dictionary<Guid, string> GetServiceByNameDictionary(string name,String _Guid, Guid StorGuid, bool bSuperseded)
        {
            //Finding the service on the basis of the name
            Guid _gd;
            if (Guid.TryParse(_Guid, out _gd))
            {
                
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
                var dt = _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                                           && c.ServiceName.ToLower().Contains(name.ToLower()) && c.DepartmentGuid == _gd).ToList().ToDictionary(c => c.ServiceGuid, c => c.ServiceName);

                if (dt == null)
                {
                    return new Dictionary<Guid, string>();
                }

                return dt;
            }

            return new Dictionary<Guid, string>();
        }

        /// <summary>
        /// Like GetServiceByNameDictionary, but keyed by integer Id and limited to clinic services.
        /// </summary>
        public Dictionary<int, string> GetOnlyServiceByNameDictionary(string name, String _DeptGuid, Guid StorGuid, bool bSuperseded)
        {
            //@Finding the service on the basis of the name

            Guid _gd;
            if (Guid.TryParse(_DeptGuid, out _gd))
            {               
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
               
                var list = _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.eServiceId == eServiceType.clinic
                        && c.ServiceName.ToLower().Contains(name.ToLower()) && c.DepartmentGuid == _gd).ToList().ToDictionary(c => c.Id, c => c.ServiceName);
                return list;
            }
            return new Dictionary<int, string>();
        }

       /// <summary>
       /// Same as GetOnlyServiceByNameDictionary without the clinic restriction.
       /// </summary>
       public Dictionary<int, string> GetOnlyAllServiceByName(string name, String _DeptGuid, Guid StorGuid, bool bSuperseded)
        {
            // Find the list of the services on the basis of the name and the department guid
            Guid _gd;

            if (Guid.TryParse(_DeptGuid, out _gd))
            {             
                if (string.IsNullOrEmpty(name))
                {
                    return null;
                }
                var list = _AdminServicesRepository.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                && c.ServiceName.ToLower().Contains(name.ToLower()) && c.DepartmentGuid == _gd).ToList().ToDictionary(c => c.Id, c => c.ServiceName);
                return list;
            }
            return new Dictionary<int, string>();
        }



    }
}
