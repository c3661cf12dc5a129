using System.Configuration;
using Microsoft.EntityFrameworkCore;
using SELVAZO.CORE;

namespace SELVAZO.DATA
{
    /// <summary>
    /// The program's database: PostgreSQL through EF Core. The connection string is the
    /// "SelvazoDb" entry of the program's settings; the schema is created on first use.
    /// </summary>
    public class SelvazoDbContext : DbContext
    {
        public const string ConnectionName = "SelvazoDb";

        /// <summary>The connection string in use, shown by the main window.</summary>
        public string _Path { get; private set; }

        public SelvazoDbContext()
        {
            _Path = ConfigurationManager.ConnectionStrings[ConnectionName].ConnectionString;
            Database.EnsureCreated();
        }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(_Path);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            modelBuilder.Entity<Store>().Ignore(c => c.StorePartners);
            // One person an e-mail: the sign-in and the customer search find people by it.
            modelBuilder.Entity<Customer>().HasIndex(c => c.Email).IsUnique().HasFilter("\"Email\" <> ''");
            modelBuilder.Entity<Customer>().HasMany(c => c.Adresses).WithOne();
            modelBuilder.Entity<Customer>().HasMany(c => c.BankDeatails).WithOne();
            modelBuilder.Entity<Customer>().HasMany(c => c.SheduledTransaction).WithOne(c => c.Customer);
            modelBuilder.Entity<Customer>().HasMany(c => c.DocumentRef).WithOne();
            modelBuilder.Entity<Service>().HasMany(c => c.ServiceVarients).WithOne();
            modelBuilder.Entity<ServiceVarient>().HasMany(c => c.SeviceComponents).WithOne();
            modelBuilder.Entity<Transaction>().HasMany(c => c.OrderItems).WithOne(c => c.Transaction).HasForeignKey("TransactionId");
            modelBuilder.Entity<Tax>();
            modelBuilder.Entity<Department>();
            modelBuilder.Entity<Manufacturer>();
            modelBuilder.Entity<GlobalSettings>();
            modelBuilder.Entity<GSTR1>();
            modelBuilder.Entity<QueuedEmail>();
            modelBuilder.Entity<GeneratlTemplate>();
            modelBuilder.Entity<Balancesheet>();
            modelBuilder.Entity<BalancesheetBackup>();
            modelBuilder.Entity<CustomerDocument>();
        }
    }
}
