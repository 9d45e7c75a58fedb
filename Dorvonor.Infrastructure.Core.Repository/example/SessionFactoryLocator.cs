/*
 * Serves one session factory through the CommonServiceLocator API: requests for
 * IHibernateSessionFactory get the instance passed to the constructor, which is kept for the
 * locator's lifetime.
 */
using System;
using System.Collections.Generic;
using CommonServiceLocator;
using Dorvonor.Infrastructure.Core.Repository;

namespace Dorvonor.Repository.Example
{
    /// <summary>
    /// Serves the one IHibernateSessionFactory that DorvonorRepositoryBase's default constructor
    /// asks for.
    /// </summary>
    public class SessionFactoryLocator : ServiceLocatorImplBase
    {
        private readonly IHibernateSessionFactory _sessionFactory;

        public SessionFactoryLocator(IHibernateSessionFactory sessionFactory)
        {
            _sessionFactory = sessionFactory;
        }

        protected override object DoGetInstance(Type serviceType, string key)
        {
            // The key is ignored, and any other service type gets null from this method.
            return serviceType == typeof(IHibernateSessionFactory) ? _sessionFactory : null;
        }

        protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
        {
            return new[] { DoGetInstance(serviceType, null) };
        }
    }
}
