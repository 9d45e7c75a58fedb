/*
 * Gives repositories one place to reach an NHibernate session and its transaction. Each member
 * forwards to the held session manager, which is either built around a session factory taken from
 * the service locator or passed in, so any session and transaction state lives in that manager
 * rather than here.
 */
using System.Reflection;
using log4net;
using NHibernate;

namespace Dorvonor.Infrastructure.Core.Repository
{
    public class DorvonorRepositoryBase
    {
        protected IHibernateSessionManager _sessionManager;

        /// <summary>
        /// The logger is named after the declaring type, so subclasses log under
        /// DorvonorRepositoryBase, not their own name.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        public DorvonorRepositoryBase()
        {
            // An IHibernateSessionFactory must be registered with the locator before this runs,
            // because each instance looks it up here and wraps it in a new manager.
            IHibernateSessionFactory hibernateSessionFactory = CommonServiceLocator.ServiceLocator.Current.GetInstance<IHibernateSessionFactory>();
            _sessionManager = new HibernateSessionManager(hibernateSessionFactory);
        }
        
        public DorvonorRepositoryBase(IHibernateSessionManager sessionManager)
        {
            // Passing the same manager to several repositories lets them work on one session and
            // transaction.
            _sessionManager = sessionManager;
        }

        public ISession GetSession()
        {
            return _sessionManager.GetSession();
        }
        public void CloseSession()
        {
            _sessionManager.CloseSession();
        }

        public ITransaction BeginTran()
        {
            return _sessionManager.BeginTran();
        }

        public bool IsInTransaction
        {
            get
            {
                return _sessionManager.IsInTransaction;
            }
        }
        public void Commit()
        {
            _sessionManager.Commit();
        }
        public void Rollback()
        {
            _sessionManager.Rollback();
        }
        public bool IsSessionOpen(ISession session)
        {
            // Ignores this instance's manager and checks whatever session is given, through the
            // static helper.
            return HibernateSessionManager.IsSessionOpen(session);
        }

        public bool IsSessionOwner
        {
            get
            {
                return _sessionManager.IsSessionOwner;
            }
        }
    }
}
