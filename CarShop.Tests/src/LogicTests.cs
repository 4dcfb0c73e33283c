/*
 * NUnit tests that insert Car and Customer rows through a CarShopDbContext, run LINQ queries
 * against the database, and compare the results with counts or averages worked out from the
 * inserted objects. Each test follows the same order: add rows, call SaveChanges, query, assert,
 * then remove the added rows in a finally block. The tests share no state; each builds its own
 * context and entities.
 */
using System.Collections.Generic;
using System.Linq;
using CarShop.Data;
using NUnit.Framework;

namespace CarShop.Tests
{
    /// <summary>
    /// Each test opens its own CarShopDbContext and deletes only the rows it added. Other rows
    /// already in the database are counted by the queries.
    /// </summary>
    [TestFixture]
    public class LogicTests
    {
        [Test]
        public void TestGetByBrand()
        {
            // Brand "Kia" is the value the query below filters on.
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

            // The context is used only inside this method and is disposed when it ends.
            using var db = new CarShopDbContext();

            // SaveChanges must run before the query, because a query on the DbSet reads the
            // database and does not return entities that are only added and not yet saved.
            db.Cars.Add(car);
            db.SaveChanges();

            // Brand "Ktia" differs from "Kia", so this row is added but must not match the brand
            // filter.
            var car2 = new Car
            {
                Brand = "Ktia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Horsepower = 1
            };

            db.Cars.Add(car2);
            db.SaveChanges();

            List<Car> result = new List<Car>();


            // The loop runs once, so result holds one car and the test expects exactly one "Kia"
            // row.
            for (int i = 0; i < 1; i++)
            {
                result.Add(car);
            }

            // The query is not run here; Count() below runs it against the database. Any "Kia" row
            // saved earlier adds to that count.
            var all = db
                .Cars
                .Where(c => c.Brand == car.Brand);

            try
            {
                Assert.AreEqual(result.Count, all.Count());
            }
            finally
            {
                // These removals run even when the assertion above fails.
                db.Cars.Remove(car);
                db.Cars.Remove(car2);
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Expects the whole Cars table to hold exactly the two rows added here, so the test passes
        /// only if the table starts empty.
        /// </summary>
        [Test]
        public void TestBrandAdd()
        {
            using var db = new CarShopDbContext();

            var service = new Logic(db);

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

            db.Cars.Add(car);
            db.SaveChanges();

            var car2 = new Car
            {
                Brand = "Ktia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Horsepower = 1
            };

            db.Cars.Add(car2);
            db.SaveChanges();

            // A count of 2 is the expected total of all cars.
            List<Car> list = new List<Car>();
            list.Add(car);
            list.Add(car2);

            var all = db
                .Cars.ToList();

            try
            {
                Assert.AreEqual(list.Count, all.Count);
            }
            finally
            {
                db.Cars.Remove(car);
                db.Cars.Remove(car2);
                db.SaveChanges();
            }

        }

        /// <summary>
        /// Compares two ways of writing the same average: Average with a selector, and Select
        /// followed by Average. Both cars have Year 1999 and Horsepower 1, so each form gives 1
        /// unless other 1999 rows exist.
        /// </summary>
        [Test]
        public void TestGetAverages()
        {
            using var db = new CarShopDbContext();

            var service = new Logic(db);

            var car = new Car
            {
                Brand = "Kia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Year = 1999,
                Horsepower = 1
            };

            db.Cars.Add(car);
            db.SaveChanges();

            var car2 = new Car
            {
                Brand = "Ktia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Year = 1999,
                Horsepower = 1
            };

            db.Cars.Add(car2);
            db.SaveChanges();



            // The two inserted 1999 rows keep the filtered sequence from being empty.
            var avg = db
                .Cars
                .Where(c => c.Year == 1999)
                .Average(c => c.Horsepower);

            var avg2 = db
                .Cars
                .Where(c => c.Year == 1999)
                .Select(c => c.Horsepower).Average();

            try
            {
                Assert.AreEqual(avg, avg2);
            }
            finally
            {
                db.Cars.Remove(car);
                db.Cars.Remove(car2);
                db.SaveChanges();
            }

        }

        /// <summary>
        /// Only the first car has Year 1999; car2 leaves Year at its default. Both customers list
        /// that same first car in OwnedCars.
        /// </summary>
        [Test]
        public void TestGetAveragesJoin()
        {
            using var db = new CarShopDbContext();

            var car = new Car
            {
                Brand = "Kia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Year = 1999,
                Horsepower = 1
            };

            db.Cars.Add(car);
            db.SaveChanges();

            var car2 = new Car
            {
                Brand = "Ktia",
                CreatedOn = System.DateTime.Now,
                Engine = "E",
                FuelType = "F",
                Model = "c",
                Price = 1,
                Horsepower = 1
            };

            db.Cars.Add(car2);
            db.SaveChanges();

            // The first car appears in both customers' OwnedCars lists.
            var customer = new Customer()
            {
                Name = "A",
                RegisteredOn = System.DateTime.Today,
                OwnedCars = new List<Car>() { car}
            };

            var customer2 = new Customer()
            {
                Name = "B",
                RegisteredOn = System.DateTime.Today,
                OwnedCars = new List<Car>() { car}
            };

            db.Customers.Add(customer);
            db.Customers.Add(customer2);

            db.SaveChanges();

            List<Customer> list = new List<Customer>();
            list.Add(customer);
            list.Add(customer2);

            // Computed in memory from the two customer objects. Each customer's first car is the
            // 1999 car with Horsepower 1, so the average is (1 + 1) / 2 = 1.
            var avg = list
                .Where(c => c.OwnedCars.First().Year == 1999)
                .Average(c => c.OwnedCars.First().Horsepower);

            // Each customer is joined with every car whose Year equals the Year of that customer's
            // first owned car. A customer therefore yields one row per matching car. Because every
            // selected Horsepower here is 1, the average stays 1 however many rows match.
            var avg2 = db.Customers.Join(db.Cars,
                c => c.OwnedCars.First().Year,
                cr => cr.Year,
                (c, cr) => new
                {
                    car = cr,
                    cus = c
                }).Where(c => c.cus.OwnedCars.First().Year == 1999)
                .Select(c => c.cus.OwnedCars.First().Horsepower).Average();

            try
            {
                Assert.AreEqual(avg, avg2);
            }
            finally
            {
                // Customers are queued for removal before the cars they own. A single SaveChanges
                // call then writes all four deletions.
                db.Customers.Remove(customer);
                db.Customers.Remove(customer2);
                db.Cars.Remove(car);
                db.Cars.Remove(car2);
                db.SaveChanges();
            }


        }
    }
}
