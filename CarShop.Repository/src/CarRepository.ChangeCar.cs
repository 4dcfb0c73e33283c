/*
 * Finds a car by id and overwrites its brand, model and price, reporting false if none exists.
 */
using CarShop.Data;

namespace CarShop.Repository
{
    public partial class CarRepository : Repository<Car>, ICarRepository
    {
        public bool ChangeCar(int id, Brand brand, string modelName, int price)
        {
            var car = GetOne(id);
            if (car == null) return false;

            // Stores only the brand's name.
            car.Brand = brand.Name;
            car.Model = modelName;
            car.Price = price;
            
            return true;
        }
    }
}
