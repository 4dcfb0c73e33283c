/*
 * Updates car prices through the shared EF Core context, loading each car by key and committing
 * the change at once.
 */
using CarShop.Data;
using Microsoft.EntityFrameworkCore;

namespace CarShop.Repository
{
    public partial class CarRepository : Repository<Car>, ICarRepository
    {
        public CarRepository(DbContext ctx) : base(ctx)
        {
        }

        public void ChangePrice(int id, int newprice)
        {
            var car = GetOne(id);
            // An unknown id is ignored: nothing is saved and no error is raised.
            if (car == null)
            {
                return;
            }
            car.Price = newprice;
            // The car returned by Find is tracked, so SaveChanges writes the new price.
            ctx.SaveChanges();
        }
        public override Car GetOne(int id)
        {
            return ctx.Set<Car>().Find(id);
        }
    }
}
