/*
 * Declares the key lookup and whole-set query that each entity repository offers.
 */
using System.Linq;

namespace CarShop.Repository
{
    public partial interface IRepository<T> where T: class
    {//metode opstiu tipa
        T GetOne(int id);
        IQueryable<T> GetAll();
    }
}
