/*
 * Hosts a small HTTP service on localhost port 5922 with list, add, modify and delete routes for
 * cars under /CarsApi. Each handler calls SaveChanges itself, because the repository's Insert,
 * ChangeCar and Remove only stage changes in the context. The list route renames Brand and Model
 * to BrandName and Name so the JSON fits the client's Car.
 */
using System;
using System.Linq;
using CarShop.Data;
using CarShop.Repository;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Mvc;

namespace CarShop.Web
{
    /// <summary>
    /// The web service the console client talks to: every request opens its own context and goes
    /// through the CarRepository.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            var app = WebApplication.CreateBuilder(args).Build();

            app.MapGet("/CarsApi/all", () =>
            {
                using (var ctx = new CarShopDbContext())
                {
                    // ToList runs the query while the context is still open; returning the
                    // unexecuted query would enumerate it after disposal.
                    return new CarRepository(ctx).GetAll()
                        .Select(c => new { c.Id, BrandName = c.Brand, Name = c.Model, c.Price })
                        .ToList();
                }
            });

            app.MapPost("/CarsApi/add", ([FromForm] string brandName, [FromForm] string name, [FromForm] int price) =>
            {
                using (var ctx = new CarShopDbContext())
                {
                    var car = new Car { Brand = brandName, Model = name, Price = price, CreatedOn = DateTime.Now };
                    new CarRepository(ctx).Insert(car);
                    // The car's Id is read only after saving, so a key set by the database is
                    // returned.
                    ctx.SaveChanges();
                    return car.Id;
                }
            }).DisableAntiforgery();

            app.MapPost("/CarsApi/mod", ([FromForm] int id, [FromForm] string brandName, [FromForm] string name, [FromForm] int price) =>
            {
                using (var ctx = new CarShopDbContext())
                {
                    // This Brand only carries the name; ChangeCar copies brand.Name into the car's
                    // Brand string.
                    var changed = new CarRepository(ctx).ChangeCar(id, new Brand { Name = brandName }, name, price);
                    ctx.SaveChanges();
                    return changed;
                }
            }).DisableAntiforgery();

            app.MapGet("/CarsApi/del/{id}", (int id) =>
            {
                using (var ctx = new CarShopDbContext())
                {
                    var removed = new CarRepository(ctx).Remove(id);
                    // Remove only marked the car as deleted; the row goes when this save runs.
                    ctx.SaveChanges();
                    return removed;
                }
            });

            app.Run("http://localhost:5922");
        }
    }
}
