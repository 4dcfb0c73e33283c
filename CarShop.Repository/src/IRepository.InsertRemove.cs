/*
 * Declares adding an entity and removing one by id.
 */
using System.Linq;

namespace CarShop.Repository
{
    public partial interface IRepository<T> where T : class
    {
        public void Insert(T entity);

        public bool Remove(int id);
    }
}
