/*
 * The one operation managers need from a factory: opening a session.
 */
using NHibernate;

namespace Dorvonor.Infrastructure.Core.Repository
{
    public interface IHibernateSessionFactory
    {
        ISession OpenSession();
    }
}
