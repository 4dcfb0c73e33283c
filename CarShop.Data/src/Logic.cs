/*
 * Holds the CarShopDbContext it is given in a private field.
 */
namespace CarShop.Data
{
    public class Logic
    {
        private CarShopDbContext db;

        public Logic(CarShopDbContext db)
        {
            this.db = db;
        }
    }
}
