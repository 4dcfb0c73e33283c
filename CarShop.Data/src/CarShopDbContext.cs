/*
 * Maps cars, brands and customers to a SQLite database in carshop.db, and links customers to cars
 * many-to-many through a join table EF Core builds.
 */
using Microsoft.EntityFrameworkCore;

namespace CarShop.Data
{
    public class CarShopDbContext : DbContext
    {
        public CarShopDbContext()
        {
            // Creates the file and tables on first use; an existing database is left as it is.
            Database.EnsureCreated();
        }

        public DbSet<Car> Cars { get; set; }
        public DbSet<Brand> Brands { get; set; }
        public DbSet<Customer> Customers { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite("Data Source=carshop.db");
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // One car can be owned by several customers.
            modelBuilder.Entity<Customer>().HasMany(c => c.OwnedCars).WithMany();
        }
    }
}
