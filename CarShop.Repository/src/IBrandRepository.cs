using CarShop.Data;

namespace CarShop.Repository
{
    public interface IBrandRepository : IRepository<Brand>
    {
        /// <summary>
        /// Adds a brand with the given name and returns its id.
        /// </summary>
        int Add(string name);
    }
}
