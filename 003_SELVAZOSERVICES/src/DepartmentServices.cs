/*
 * Reads and writes a store's Department records through an EfRepository over the context given to
 * the constructor. Lookups filter by store and by the Superseded flag. Insert both creates and
 * updates records, choosing by whether DepartmentGuid is already set.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SELVAZO.CORE;
using SELVAZO.DATA;

namespace SELVAZO.SERVICES
{
   public class DepartmentServices
    {
        private EfRepository<Department> _departmentReositery;

        public DepartmentServices(ref SelvazoDbContext dbContext)
        {
            _departmentReositery = new EfRepository<Department>(dbContext);
        }

        /// <summary>
        /// Returns at most 100 of the store's departments with the given Superseded flag; there is
        /// no ordering, so when more exist the database decides which 100 come back.
        /// </summary>
        public IList<Department> GetDepartments(Guid StorGuid, bool bSuperseded)
        {
            return _departmentReositery.Table.Where(c => bSuperseded == c.Superseded && c.StoreGuid == StorGuid).Take(100).ToList();
        }       

        /// <summary>
        /// A string that parses as a Guid is matched against DepartmentGuid; otherwise a whole
        /// number such as "42" is matched against Id. Any other text returns null without querying.
        /// </summary>
        public Department GetDepartment(string Id)
        {
            Guid Gid;
            

            var query = _departmentReositery.Table;
            if (Guid.TryParse(Id, out Gid))
            {
                query = query.Where(c => Gid == c.DepartmentGuid);
            }            
            else
            {
                int intId = 0;
                if (int.TryParse(Id, out intId))
                { 
                    query = query.Where(c => intId == c.Id);
                }
                else
                {
                    return null;
                }

            }
            return query.FirstOrDefault();
        }

        /// <summary>
        /// Gives null for an empty Guid, "" when no department matches, and otherwise the Id and
        /// name, for example "7 - Grocery".
        /// </summary>
        public string GetFormattedDepartment(Guid Id)
        {
            if (Id == Guid.Empty)
                return null;

            var department = GetDepartment(Id.ToString());
            if (department ==null)
                return "";
            return department.Id + " - " + department.DepartmentName;
        }

        public Department GetDepartmentByName(Guid StorGuid, bool bSuperseded, string name)
        {
            return _departmentReositery.Table.Where(c => c.Superseded == bSuperseded && c.StoreGuid == StorGuid && name.ToLower().Trim() == c.DepartmentName.ToLower().Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Names are compared lower-cased and trimmed on both sides, so " Dairy " matches "dairy".
        /// </summary>
        public bool DeptNameExist(string name, Guid StorGuid, bool Superseded)
        {
            if (_departmentReositery.Table.Where(c => c.DepartmentName.ToLower().Trim() == name.ToString().ToLower().Trim() && c.Superseded == Superseded && c.StoreGuid == StorGuid).FirstOrDefault() == null)
            {
                return false;
            }
            return true;
        }

        public bool Insert(Department dept, bool bSuperseded = false)
        {
            try
            {
                // A set DepartmentGuid means an existing record, which is updated; superseding it
                // also appends \SS to the name, so "Dairy" becomes "Dairy\SS".
                if (dept.DepartmentGuid != Guid.Empty)
                {
                    dept.Superseded = bSuperseded;
                    if (bSuperseded)
                        dept.DepartmentName = dept.DepartmentName+ @"\SS";
                    _departmentReositery.Update(dept);
                }
                else
                {
                    // A new department gets a fresh Guid and today's date, without a time part,
                    // before it is inserted.
                    dept.DepartmentGuid = Guid.NewGuid();
                    dept.DateCreated = System.DateTime.Now.Date;
                    _departmentReositery.Insert(dept);
                }
            }
            catch (Exception ex)
            {
                var temp=ex.Message;
                return false;
            }
            return true;
        }
    }
}
