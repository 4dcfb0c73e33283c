/*
 * Base for entity repositories, holding the EF Core context subclasses use for queries and saves.
 */
using CarShop.Data;
using Microsoft.EntityFrameworkCore;
using System.Linq;
using System.Linq.Expressions;

namespace CarShop.Repository
{
    public abstract partial class Repository<T> : IRepository<T> where T: class
    {
        protected DbContext ctx;

        protected Repository(DbContext ctx)
        {
            this.ctx = ctx;
        }

        public IQueryable<T> GetAll()
        {
            // Callers' further LINQ filters are translated and run by the database.
            return ctx.Set<T>();
        }
    }
}
