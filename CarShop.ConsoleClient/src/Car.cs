namespace CarShop.ConsoleClient
{
    /// <summary>
    /// A car as the service sends it.
    /// </summary>
    public class Car
    {
        public int Id { get; set; }
        public string BrandName { get; set; }
        public string Name { get; set; }
        public int Price { get; set; }

        public override string ToString()
        {
            return $"{Id}: {BrandName} {Name}, {Price}";
        }
    }
}
