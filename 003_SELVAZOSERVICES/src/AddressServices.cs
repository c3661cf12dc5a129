/*
 * Gives address access through an entity repository built on the caller's database context:
 * inserts, plus a listing filtered on the superseded flag.
 */
using SELVAZO.CORE;
using SELVAZO.DATA;
using System.Collections.Generic;
using System.Linq;

namespace SELVAZO.SERVICES
{
    public class AddressServices
    {
        private EfRepository<Address> _AddressReositery;
        public AddressServices(ref SelvazoDbContext dbContext)
        {
            _AddressReositery = new EfRepository<Address>(dbContext);
        }
        public void Insert(Address Addr)
        {
            _AddressReositery.Insert(Addr);
        }
        public IList<Address> GetAddress(bool bSuperseded = false)
        {
            // Capped at 100 rows; the default of false returns only non-superseded addresses.
            return (from c in _AddressReositery.Table where c.Superseded == bSuperseded select c).Take(100).ToList();
        }
    }
}
