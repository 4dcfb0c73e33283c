/*
 * Each test builds its own context and repository, works on one row, and deletes that row at the
 * end; all rows live in the carshop.db file the context opens.
 */
using CarShop.Data;
using CarShop.Repository;
using NUnit.Framework;

namespace CarShop.Tests
{
    /// <summary>
    /// The repositories run on the CarShopDbContext; each test removes the rows it added. A second
    /// context reads back what was saved.
    /// </summary>
    [TestFixture]
    public class RepositoryTests
    {
        /// <summary>
        /// Saves at once so the database assigns car.Id, which callers need for every later lookup;
        /// Year is left at 0.
        /// </summary>
        private static Car InsertCar(CarShopDbContext db, CarRepository repo)
        {
            var car = new Car
            {
                Brand = "Kia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Horsepower = 1
            };
            repo.Insert(car);
            db.SaveChanges();
            return car;
        }

        [Test]
        public void TestBrandRepositoryAdd()
        {
            var db = new CarShopDbContext();
            var repo = new BrandRepository(db);

            var id = repo.Add("Kia");

            // This read comes before any SaveChanges in this test, so it passes only if Add stores
            // the brand itself.
            Assert.AreEqual("Kia", new CarShopDbContext().Brands.Find(id).Name);

            repo.Remove(id);
            db.SaveChanges();
        }

        [Test]
        public void TestChangePrice()
        {
            var db = new CarShopDbContext();
            var repo = new CarRepository(db);
            var car = InsertCar(db, repo);

            repo.ChangePrice(car.Id, 5);
            // An id with no row must not throw and must leave the first car's price at 5.
            repo.ChangePrice(-1, 7);

            Assert.AreEqual(5, new CarShopDbContext().Cars.Find(car.Id).Price);

            repo.Remove(car.Id);
            db.SaveChanges();
        }

        [Test]
        public void TestInsertRemove()
        {
            var db = new CarShopDbContext();
            var repo = new CarRepository(db);
            var car = InsertCar(db, repo);

            Assert.IsNotNull(new CarShopDbContext().Cars.Find(car.Id));
            Assert.IsTrue(repo.Remove(car.Id));
            db.SaveChanges();

            Assert.IsNull(new CarShopDbContext().Cars.Find(car.Id));
            // Once the deletion is saved, a second Remove finds no row and reports false.
            Assert.IsFalse(repo.Remove(car.Id));
        }

        [Test]
        public void TestChangeCar()
        {
            var db = new CarShopDbContext();
            var repo = new CarRepository(db);
            var car = InsertCar(db, repo);

            // ChangeCar takes a Brand object, but the stored car keeps only its Name in the string
            // Brand column.
            Assert.IsTrue(repo.ChangeCar(car.Id, new Brand { Name = "BMW" }, "M5", 9));
            Assert.IsFalse(repo.ChangeCar(-1, new Brand { Name = "BMW" }, "M5", 9));
            db.SaveChanges();

            var saved = new CarShopDbContext().Cars.Find(car.Id);
            Assert.AreEqual("BMW", saved.Brand);
            Assert.AreEqual("M5", saved.Model);
            Assert.AreEqual(9, saved.Price);

            repo.Remove(car.Id);
            db.SaveChanges();
        }
    }
}
