/*
 * Stores brands through the shared EF Core context: Add saves a new brand immediately and returns
 * its Id, GetOne finds one by key.
 */
using CarShop.Data;
using Microsoft.EntityFrameworkCore;

namespace CarShop.Repository
{
    public class BrandRepository : Repository<Brand>, IBrandRepository
    {
        public BrandRepository(DbContext ctx) : base(ctx)
        {
        }

        public int Add(string name)
        {
            var brand = new Brand { Name = name };
            Insert(brand);
            ctx.SaveChanges();
            // Id is read after SaveChanges, once EF Core has written back any store-generated key.
            return brand.Id;
        }
        public override Brand GetOne(int id)
        {
            return ctx.Set<Brand>().Find(id);
        }
    }
}
