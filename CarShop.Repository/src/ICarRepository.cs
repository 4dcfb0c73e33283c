/*
 * Extends the generic car repository contract with changing a car's price by id.
 */
using CarShop.Data;

namespace CarShop.Repository
{
    public partial interface ICarRepository : IRepository<Car>
    {
        void ChangePrice(int id, int newprice);
    }
}
