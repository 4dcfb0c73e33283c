/*
 * Customer with registration time; OwnedCars is many-to-many with Car, configured in
 * CarShopDbContext.
 */
using System;
using System.Collections.Generic;

namespace CarShop.Data
{
    public class Customer
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public DateTime RegisteredOn { get; set; }
        public List<Car> OwnedCars { get; set; }
    }
}
