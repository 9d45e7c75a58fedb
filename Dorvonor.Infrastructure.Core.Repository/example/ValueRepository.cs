/*
 * Keeps plain strings in the example_value table on the session the base class supplies;
 * CreateTable must run once before Add or GetAll, and transactions come from the inherited
 * BeginTran, Commit and Rollback.
 */
using System.Collections.Generic;
using Dorvonor.Infrastructure.Core.Repository;

namespace Dorvonor.Repository.Example
{
    public class ValueRepository : DorvonorRepositoryBase
    {
        public ValueRepository()
        {
        }

        public ValueRepository(IHibernateSessionManager sessionManager)
            : base(sessionManager)
        {
        }

        public void CreateTable()
        {
            GetSession().CreateSQLQuery("create table if not exists example_value (id serial primary key, value text not null)").ExecuteUpdate();
        }

        public void Add(string value)
        {
            // The value is bound as a parameter rather than placed in the SQL text.
            GetSession().CreateSQLQuery("insert into example_value (value) values (:value)").SetParameter("value", value).ExecuteUpdate();
        }

        public IList<string> GetAll()
        {
            return GetSession().CreateSQLQuery("select value from example_value order by id").List<string>();
        }
    }
}
