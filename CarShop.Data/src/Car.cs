/*
 * Car row as stored in Cars, keyed by Id; Brand is plain text, not a link to Brand.
 */
using System;

namespace CarShop.Data
{
    public class Car
    {
        public int Id { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public int Price { get; set; }
        public int Year { get; set; }
        public int Horsepower { get; set; }
        public string Engine { get; set; }
        public string FuelType { get; set; }
        public DateTime CreatedOn { get; set; }
    }
}
