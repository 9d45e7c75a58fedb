using NHibernate;
using NHibernate.Cfg;

namespace Dorvonor.Infrastructure.Core.Repository
{
    /// <summary>
    /// Builds NHibernate's session factory once from the given configuration; register it in the
    /// service locator as IHibernateSessionFactory.
    /// </summary>
    public class HibernateSessionFactory : IHibernateSessionFactory
    {
        private readonly ISessionFactory _sessionFactory;

        public HibernateSessionFactory(Configuration configuration)
        {
            _sessionFactory = configuration.BuildSessionFactory();
        }

        public ISession OpenSession()
        {
            return _sessionFactory.OpenSession();
        }
    }
}
