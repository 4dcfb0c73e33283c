/*
 * Runs a fixed sequence of calls against a car web API on the local machine: it lists all cars,
 * adds one through a form post, finds the new car's Id by name, modifies that car, and then
 * deletes it. It prints the full list after each step. All requests share one HttpClient and block
 * on .Result. Console.ReadLine pauses between stages. The Id found after the add is used by both
 * the mod and del calls, so the stages must run in this order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;

namespace CarShop.ConsoleClient
{
    class Program
    {
        static void Main(string[] args)
        {
            var url = "http://localhost:5922/CarsApi/";

            Console.WriteLine("WAITING...");
            // Blocks until Enter is pressed, so no request is sent before then.
            Console.ReadLine();

            // Web defaults match JSON property names to Car's properties without regard to case.
            var options = new JsonSerializerOptions(JsonSerializerDefaults.Web);

            using (HttpClient httpClient = new HttpClient())
            {
                // GET
                var response = httpClient.GetStringAsync(url + "all").Result;
                var cars = JsonSerializer.Deserialize<List<Car>>(response, options);

                foreach (var item in cars)
                {
                    Console.WriteLine(item);
                }

                Console.ReadLine();

                // ADD
                var formData = new Dictionary<string, string>();
                formData.Add("BrandName", "BMW");
                formData.Add("Name", "M5");
                formData.Add("Price", "120000");

                var postResponse = httpClient
                    .PostAsync(url + "add", new FormUrlEncodedContent(formData))
                    .Result;
                var postResult = postResponse.Content.ReadAsStringAsync().Result;
                response = httpClient.GetStringAsync(url + "all").Result;

                Console.WriteLine("ADD: " + postResult);
                Console.WriteLine("ALL: " + response);
                Console.ReadLine();

                // MOD
                var listCars = JsonSerializer.Deserialize<List<Car>>(response, options);

                // Single throws if no car, or more than one car, is named "M5".
                var idM5 = listCars.Single(x => x.Name == "M5").Id;

                formData = new Dictionary<string, string>();
                formData.Add("Id", idM5.ToString());
                formData.Add("BrandName", "BMW");
                formData.Add("Name", "M5 PLUS");
                formData.Add("Price", "150000");

                postResponse = httpClient
                    .PostAsync(url + "mod", new FormUrlEncodedContent(formData))
                    .Result;
                postResult = postResponse.Content.ReadAsStringAsync().Result;
                response = httpClient.GetStringAsync(url + "all").Result;

                Console.WriteLine("MOD: " + postResult);
                Console.WriteLine("ALL: " + response);
                Console.ReadLine();

                // DEL
                var deleteResponse = httpClient
                    .GetStringAsync(url + "del/" + idM5)
                    .Result;
                response = httpClient.GetStringAsync(url + "all").Result;

                Console.WriteLine("DEL: " + deleteResponse);
                Console.WriteLine("ALL: " + response);
                Console.ReadLine();
            }
        }
    }
}
