/*
 * Declares the car-specific update that repositories over Car entities provide.
 */
using CarShop.Data;

namespace CarShop.Repository
{
    public partial interface ICarRepository : IRepository<Car>
    {
        public bool ChangeCar(int id, Brand brand, string modelName, int price);
    }
}
