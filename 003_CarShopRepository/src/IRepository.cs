using System.Linq;

namespace CarShop.Repository
{
    public interface IRepository<T> where T : class
    {
        public T GetOne(int id);

        public IQueryable<T> GetAll();

        public void Insert(T entity);

        /// <summary>
        /// True only when an entity with this id existed.
        /// </summary>
        public bool Remove(int id);
    }
}
