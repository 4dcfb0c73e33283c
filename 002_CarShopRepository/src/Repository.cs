using CarShop.Data;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

namespace CarShop.Repository
{
    public abstract class Repository<T> : IRepository<T> where T: class
    {
        protected DbContext ctx;

        public abstract T GetOne(int id);

        /// <summary>
        /// The set is returned unexecuted, so callers' filters become part of the database query
        /// when enumerated.
        /// </summary>
        public IQueryable<T> GetAll()
        {
            return ctx.Set<T>();
        }
    }
}
