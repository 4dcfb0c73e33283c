/*
 * Brand row with an Id key and a name, stored in Brands.
 */
namespace CarShop.Data
{
    public class Brand
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }
}
