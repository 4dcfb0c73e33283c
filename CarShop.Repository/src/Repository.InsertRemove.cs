/*
 * Implements lookup, add and removal on the context; Remove reuses GetOne, so overriding GetOne
 * changes which entity gets removed.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;

namespace CarShop.Repository
{
    public abstract partial class Repository<T> : IRepository<T> where T : class
    {
        public virtual T GetOne(int id)
        {
            return ctx.Find<T>(id);
        }

        public void Insert(T entity)
        {
            ctx.Add(entity);
        }

        public bool Remove(int id)
        {
            var itemToRemove = GetOne(id);
            // A missing id yields false rather than an exception.
            if (itemToRemove != null)
            {
                ctx.Remove(itemToRemove);
                return true;
            }

            return false;
        }
    }
}
