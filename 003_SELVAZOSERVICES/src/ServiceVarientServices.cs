/*
 * Looks up, filters, saves and deletes service and product variants for a store, all through one
 * repository built over the database context passed to the constructor. Most queries filter by
 * store and by the superseded flag and return a list or an Id-to-name dictionary. Searches that
 * take free text try the narrower match first (GUID, numeric Id, exact barcode) and fall back to a
 * broader one only when the narrower one finds nothing. Some lookups pass the variants they load
 * to the repository's Merge before returning them, and Insert also merges an existing variant
 * before updating it.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using Microsoft.EntityFrameworkCore;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    /// <summary>
    /// Each method builds its query afresh from the repository's Table, so the class keeps no state
    /// between calls beyond the repository.
    /// </summary>
    public class ServiceVarientServices
    {
        /// <summary>
        /// Every read and write in this class goes through this repository, so all variants share
        /// the one context handed to the constructor.
        /// </summary>
        EfRepository<ServiceVarient> _servicesVarientServices;
        /// <summary>
        /// The context is only passed on to the repository here, and the ref parameter is never
        /// reassigned.
        /// </summary>
        public ServiceVarientServices(ref SelvazoDbContext dbContext)
        {
            _servicesVarientServices = new EfRepository<ServiceVarient>(dbContext);
        }
        /// <summary>
        /// Returns all variants of the store whose Superseded flag equals bSuperseded, which by
        /// default gives the current ones.
        /// </summary>
        public IList<ServiceVarient> GetServicesVarients(Guid StorGuid ,bool bSuperseded = false)
        {
            // Stock moved through another context (the scheduler's) since a variant was read is kept.
            var varients = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid).ToList();
            foreach (ServiceVarient varient in varients)
                _servicesVarientServices.Merge(varient);
            return varients;
        }
        /// <summary>
        /// Picks the variant type from the two flags: both true returns every type, bProduct alone
        /// returns products, and anything else returns services, including when both flags are
        /// false. None of these queries filters on Superseded.
        /// </summary>
        public IList<ServiceVarient> GetServicesVarients(Guid StorGuid,bool bProduct,bool bServices)
        {
            if (bProduct && bServices)
            {
                return _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid).ToList(); 
            }
            else if(bProduct)
            {
                return _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.eServiceId==eServiceType.Product).ToList();
            }
            else
            {
                return _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.eServiceId == eServiceType.Service).ToList();
            }
        }
        /// <summary>
        /// Guid.Empty in Supplier or Manufacturer means that field is not filtered. For example, an
        /// empty Supplier with a set Manufacturer returns that manufacturer's variants from every
        /// supplier.
        /// </summary>
        public IList<ServiceVarient> GetServicesVarients(Guid Supplier, Guid Manufacturer, Guid StorGuid, bool bSuperseded = false)
        {
            if (Supplier == Guid.Empty && Manufacturer == Guid.Empty)
            {
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid).ToList();
            }
            else if (Supplier == Guid.Empty && Manufacturer != Guid.Empty)
            {
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ManufacturerGuid == Manufacturer).ToList();
            }
            else if (Supplier != Guid.Empty && Manufacturer == Guid.Empty)
            {
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.SupplierGuid == Supplier).ToList();
            }
            // Reached only when both Supplier and Manufacturer are set, so both must match.
            return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ManufacturerGuid == Manufacturer && c.SupplierGuid == Supplier).ToList();
        }
        /// <summary>
        /// Only Id and Name are selected, so the query projects two columns instead of loading
        /// whole entities.
        /// </summary>
        public Dictionary<int, string> GetServicesVarientsDict(Guid StorGuid, bool bSuperseded)
        {
            var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Select(p => new { Id = p.Id, Name = p.Name });
            if (_services != null)
            {
                // ToDictionary throws if two rows share an Id.
                return _services.ToDictionary(c => c.Id, c => c.Name);
            }
            return null;
        }
        /// <summary>
        /// Provider takes precedence over department: when providerGuid parses to a non-empty GUID,
        /// deptGuid is ignored. If neither parses, only store, superseded flag and optional name
        /// search apply.
        /// </summary>
        public Dictionary<int, string> GetServicesVarientsOfProvider(string searchName, string providerGuid, string deptGuid, Guid StorGuid, bool bSuperseded)
        {
            Guid _Id, _DId;
            // A null or unparsable string leaves Guid.Empty, which sends control past that filter.
            // For example, providerGuid "x" with a valid deptGuid filters by department.
            Guid.TryParse(providerGuid, out _Id);
            Guid.TryParse(deptGuid, out _DId);
            if (_Id != Guid.Empty)
            {   var __Id = _Id;
                if (string.IsNullOrEmpty(searchName))
                {
                   // The name search is a case-insensitive substring match, because both sides are
                   // lowered before Contains.
                   var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ProviderGuid == __Id).Select(p => new { Id = p.Id, Name = p.Name });
                    return _services.ToDictionary(c => c.Id, c => c.Name);
                }
                else
                {
                    var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ProviderGuid == _Id && c.Name.ToLower().Contains(searchName.ToLower())).Select(p => new { Id = p.Id, Name = p.Name });
                    return _services.ToDictionary(c => c.Id, c => c.Name);
                }
            }
            if (_DId != Guid.Empty)
            {
                if (string.IsNullOrEmpty(searchName))
                {
                    var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.DepartmentGuid == _DId).Select(p => new { Id = p.Id, Name = p.Name });
                    return _services.ToDictionary(c => c.Id, c => c.Name);
                }
                else
                {
                    var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.DepartmentGuid == _DId && c.Name.ToLower().Contains(searchName.ToLower())).Select(p => new { Id = p.Id, Name = p.Name });
                    return _services.ToDictionary(c => c.Id, c => c.Name);
                }
            }
            // Reached when neither the provider nor the department GUID is set.
            if (string.IsNullOrEmpty(searchName))
            {
                var _services = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Select(p => new { Id = p.Id, Name = p.Name });
                return _services.ToDictionary(c => c.Id, c => c.Name);
            }
            var _serviceres = _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.Name.ToLower().Contains(searchName.ToLower())).Select(p => new { Id = p.Id, Name = p.Name });
            return _serviceres.ToDictionary(c => c.Id, c => c.Name);
        }
        /// <summary>
        /// Looks up one variant by GUID or, failing that, by integer Id, without any store or
        /// superseded filter.
        /// </summary>
        public ServiceVarient GetServiceVrnt(string Id)
        {
            Guid Gid;
            IQueryable<ServiceVarient> SvrntQ = _servicesVarientServices.Table;
            if (Guid.TryParse(Id, out Gid))
            {
                SvrntQ = SvrntQ.Where(c => Gid == c.ServiceVarientGuid);     
            }
            else
            {
                // Any text that is not a GUID goes through Convert.ToInt32, which throws
                // FormatException for non-numeric text and OverflowException for values beyond
                // Int32. A null Id becomes 0.
                int intId =Convert.ToInt32(Id);
                SvrntQ = SvrntQ.Where(c => intId == c.Id);
            }
            return SvrntQ.FirstOrDefault();
        }
        /// <summary>
        /// Reads the input as a GUID, then as an integer Id, then as a barcode, in that order, and
        /// returns the first match or null.
        /// </summary>
        public ServiceVarient GetServicesVarient(string IdOrBarCode, Guid StorGuid,bool bSuperseded)
        {
            IQueryable<ServiceVarient> serviceVarientsQ = _servicesVarientServices.Table;
            {
                Guid gId;
                if (Guid.TryParse(IdOrBarCode, out gId))
                {
                    // The GUID path matches on ServiceVarientGuid alone, with no store or
                    // superseded filter and without including SeviceComponents.
                    serviceVarientsQ=serviceVarientsQ.Where(c => c.ServiceVarientGuid == gId);
                    if(serviceVarientsQ==null)
                    {
                        serviceVarientsQ = _servicesVarientServices.Table;
                        serviceVarientsQ = serviceVarientsQ.Where(c =>c.StoreGuid==StorGuid && c.BarCode.Trim().ToLower() == gId.ToString().Trim().ToLower()).Include(x => x.SeviceComponents);
                    }
                    
                }
                else
                {
                    int iId = 0;
                    if (int.TryParse(IdOrBarCode, out iId))
                    {
                        // The Id path requires the store and superseded flag to match too, and
                        // loads the components with the variant.
                        serviceVarientsQ = serviceVarientsQ.Where(c =>c.Id == iId && c.Superseded == bSuperseded && c.StoreGuid == StorGuid).Include(x => x.SeviceComponents);
                    }
                    else
                    {
                        // Barcode matching trims and lowers both sides, so " ab12 " matches
                        // "AB12".
                        serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.BarCode.ToLower().Trim() == IdOrBarCode.ToLower().Trim()).Include(x => x.SeviceComponents);
                    }
                    ;
                }
            }
            // Only the first match is merged into the repository before it is returned.
            ServiceVarient varient = serviceVarientsQ.FirstOrDefault();
            if (varient != null)
                _servicesVarientServices.Merge(varient);
            return varient;
        }
        /// <summary>
        /// Unlike GetServicesVarient, this returns every variant in the store with that barcode,
        /// each with its components.
        /// </summary>
        public IList<ServiceVarient> GetServicesVarientUsingBarCode(string IdOrBarCode,  Guid storeGuid,bool bSuperceded)
        {
            return _servicesVarientServices.Table.Where(c => c.StoreGuid==storeGuid && c.Superseded==bSuperceded && c.BarCode.ToLower().Trim() == IdOrBarCode.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
            
        }
        /// <summary>
        /// Returns null rather than an empty list when the filter is empty. Otherwise it tries
        /// GUID, then Id falling back to barcode, then barcode falling back to name.
        /// </summary>
        public IList<ServiceVarient> GetServiceByFilter(string sFilter, Guid StorGuid,bool bSuperseded)
        {
            Guid gId;
            // The filter is lowered once here, so the later comparisons are all case-insensitive.
            sFilter = sFilter.ToLower();
            IQueryable<ServiceVarient> serviceVarientsQ = this._servicesVarientServices.Table;
            if (string.IsNullOrEmpty(sFilter))
            {
                return null;
            }
            if (Guid.TryParse(sFilter, out gId))
            {
                serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.ServiceVarientGuid == gId);
                if (serviceVarientsQ == null)
                {
                    serviceVarientsQ = this._servicesVarientServices.Table;
                    serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.BarCode != null && c.BarCode.Trim().ToLower() == gId.ToString().Trim().ToLower());
                }
            }
            else
            {
                int iId = 0;
                if (int.TryParse(sFilter, out iId))
                {
                    // Any() runs a query of its own, so a numeric filter costs one round trip for
                    // the check and another for the final ToList.
                    serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.Id == iId);
                    if (!serviceVarientsQ.Any())
                    {
                        serviceVarientsQ = this._servicesVarientServices.Table;
                        // The barcode compared is the parsed number's text, so a filter of "007"
                        // is compared as "7".
                        serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                                                        && c.BarCode != null && c.BarCode.Trim().ToLower() == iId.ToString().Trim().ToLower());
                    }
                }
                else
                {
                    serviceVarientsQ = this._servicesVarientServices.Table;
                    serviceVarientsQ = serviceVarientsQ.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid
                                                                    && c.BarCode != null && c.BarCode.Trim().ToLower() == sFilter.ToString().Trim().ToLower());
                    if (!serviceVarientsQ.Any())
                    {
                        serviceVarientsQ = this._servicesVarientServices.Table;
                        // The name fallback has no store or superseded filter, so it searches
                        // every variant in the table.
                        serviceVarientsQ = serviceVarientsQ.Where(c => c.Name.ToLower().Contains(sFilter.ToLower()));
                    }

                }

            }
            return serviceVarientsQ.ToList();

        }
        /// <summary>
        /// Each branch does an exact barcode lookup that loads components and, if that is empty, a
        /// case-insensitive SimpleName substring search that does not include components. bSale
        /// leaves out Card-category variants, and an empty DeptGuid searches every department.
        /// </summary>
        public  IList<ServiceVarient> GetServiceVarientsByFilter(Guid StorGuid,bool bSuperseded,string fliter,bool bSale,Guid DeptGuid = new Guid())
        {
            if (bSale)
            {
                if (DeptGuid == Guid.Empty)
                {
                    // For example, with fliter "1234", any variant whose trimmed barcode is "1234"
                    // wins. Only if none has it are names containing "1234" returned.
                    var lstSrv = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded && c.eServiceCategoryId != eServiceCategory.Card && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
                    if (lstSrv.Count > 0)
                        return lstSrv;
                    return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.eServiceCategoryId != eServiceCategory.Card && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();
                }
                
                var lstSrvs = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded && c.eServiceCategoryId != eServiceCategory.Card && c.DepartmentGuid == DeptGuid && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
                if (lstSrvs.Count > 0)
                    return lstSrvs;
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.eServiceCategoryId != eServiceCategory.Card  && c.DepartmentGuid == DeptGuid && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();

            }
            if (DeptGuid == Guid.Empty)
            {
                var lstSrv = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded  && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
                if (lstSrv.Count > 0)
                    return lstSrv;
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid  && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();

            }
            var lstSrv1 = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded && c.DepartmentGuid == DeptGuid && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
            if (lstSrv1.Count > 0)
                return lstSrv1;
            return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid  && c.DepartmentGuid == DeptGuid && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();
        }
        /// <summary>
        /// Has the same two steps as GetServiceVarientsByFilter, but the Card exclusion is applied
        /// only to the barcode lookup without a department. The name search and both department
        /// queries include Card variants.
        /// </summary>
        public IList<ServiceVarient> GetServiceVarientsByFilterForSale(Guid StorGuid, bool bSuperseded, string fliter, Guid DeptGuid = new Guid())
        {
            if (DeptGuid == Guid.Empty)
            {
                var lstSrv = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded && c.eServiceCategoryId != eServiceCategory.Card && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
                if (lstSrv.Count > 0)
                    return lstSrv;
                return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();
            }
            var lstSrv1 = _servicesVarientServices.Table.Where(c => c.StoreGuid == StorGuid && c.Superseded == bSuperseded && c.DepartmentGuid == DeptGuid && c.BarCode.ToLower().Trim() == fliter.ToLower().Trim()).Include(x => x.SeviceComponents).ToList();
            if (lstSrv1.Count > 0)
                return lstSrv1;
            return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.DepartmentGuid == DeptGuid && c.SimpleName.ToLower().Contains(fliter.ToLower())).ToList();
            
        }
        /// <summary>
        /// Loads the full matching entities before building the Id-to-name dictionary, and matches
        /// name as a case-insensitive substring.
        /// </summary>
        public Dictionary<int,string> GetServiceVarientByNameDictionary(Guid StorGuid, bool bSuperseded,string name)
        {
            return _servicesVarientServices.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && c.Name.ToLower().Contains(name.ToLower())).ToList().ToDictionary(c=>c.Id,c=>c.Name);
        }
        /// <summary>
        /// Compares NameToCompare trimmed and case-insensitively against name, within one store,
        /// superseded state and service type.
        /// </summary>
        public bool ServiceVarientsExist(string name, eServiceType eSerViceId, Guid storeGuid,bool bSuperceded)
        {
            if (_servicesVarientServices.Table.Where(c => c.NameToCompare.Trim().ToLower() == name.Trim().ToLower() && c.StoreGuid== storeGuid && c.Superseded==bSuperceded && c.eServiceId==eSerViceId).FirstOrDefault() != null)
                return true;
            return false;
        }
        /// <summary>
        /// Uses the same match as ServiceVarientsExist but returns the first matching variant
        /// instead of a bool, or null.
        /// </summary>
        public ServiceVarient GetServiceVarientsIfExist(string name, eServiceType eSerViceId, Guid storeGuid,bool bSuperceded)
        {
            return _servicesVarientServices.Table.Where(c => c.NameToCompare.Trim().ToLower() == name.Trim().ToLower() && c.StoreGuid == storeGuid && c.Superseded==bSuperceded && c.eServiceId == eSerViceId).FirstOrDefault();
        }
        /// <summary>
        /// Compares NameToCompare exactly as stored, with no trimming or case folding, and across
        /// every service type.
        /// </summary>
        public ServiceVarient GetAllServiceVarientsIfExist(string name, Guid storeGuid, bool bSuperceded)
        {
            return _servicesVarientServices.Table.Where(c => c.NameToCompare == name && c.StoreGuid == storeGuid && c.Superseded == bSuperceded).FirstOrDefault();
        }
        /// <summary>
        /// A non-empty ServiceVarientGuid marks an existing variant, which is updated. An empty one
        /// marks a new variant, which gets a fresh GUID and creation date and is inserted. Any
        /// exception is caught and reported as false.
        /// </summary>
        public bool Insert(ServiceVarient sr,bool bSuperseded=false)
        {
            try
            {
                if (sr.ServiceVarientGuid !=Guid.Empty)
                {
                    // Because bSuperseded defaults to false, updating through this method without
                    // the flag sets Superseded back to false.
                    sr.Superseded = bSuperseded;
                    if(bSuperseded)
                    {
                        // The suffix is appended on every superseding call, so "Cut" becomes
                        // "Cut\SS" and then "Cut\SS\SS" if it is superseded twice.
                        sr.Name = sr.Name + "\\SS";
                    }
                    // The variant is merged into the repository before Update.
                    _servicesVarientServices.Merge(sr);
                    _servicesVarientServices.Update(sr);
                }
                else
                {
                    sr.ServiceVarientGuid = Guid.NewGuid();
                    // Only the date part of local time is stored. Superseded is left as the caller
                    // set it, because bSuperseded is not applied on this path.
                    sr.DateCreated = DateTime.Now.Date;
                    _servicesVarientServices.Insert(sr);
                }
            }
            catch(Exception ex)
            {
                var test = ex.Message;
                return false;
            }
            return true;
            
        }
        /// <summary>
        /// Returns false instead of throwing when the repository's Delete raises an exception.
        /// </summary>
        public bool Delete(ServiceVarient sr)
        {
            try
            {
                _servicesVarientServices.Delete(sr);
            }
            catch (Exception ex)
            {
                var test = ex.Message;
                return false;
            }
            return true;
        }

    }
}
