using CarShop.Data;

namespace CarShop.Repository
{
    public class BrandRepository : Repository<Brand>, IBrandRepository
    {
        public int Add(string name)
        {
            return 0;
        }
        /// <summary>
        /// Find checks entities the context already tracks before querying; it returns null for an
        /// unknown id.
        /// </summary>
        public override Brand GetOne(int id)
        {
            return ctx.Set<Brand>().Find(id);
        }
    }
}
