/*
 * Opens one session from the factory on first use and reuses it until it is found closed, and
 * tracks at most one transaction on it. Repositories built on the same manager therefore share
 * session and transaction, so their work commits or rolls back together. Call BeginTran before
 * Commit or Rollback; CloseSession clears session, transaction and ownership, so the next
 * GetSession opens a fresh session.
 */
using System;
using NHibernate;

namespace Dorvonor.Infrastructure.Core.Repository
{
    /// <summary>
    /// Keeps one current session, opened from the factory on first use, and the transaction begun
    /// on it.
    /// </summary>
    public class HibernateSessionManager : IHibernateSessionManager, IDisposable
    {
        private readonly IHibernateSessionFactory _sessionFactory;
        private ISession _session;
        private ITransaction _transaction;
        /// <summary>
        /// Set only when this manager opened the current session; Dispose closes the session only
        /// then.
        /// </summary>
        private bool _isSessionOwner;

        public HibernateSessionManager(IHibernateSessionFactory sessionFactory)
        {
            _sessionFactory = sessionFactory;
        }

        public ISession GetSession()
        {
            // A session closed elsewhere is replaced, as well as a missing one.
            if (!IsSessionOpen(_session))
            {
                _session = _sessionFactory.OpenSession();
                _isSessionOwner = true;
            }
            return _session;
        }

        /// <summary>
        /// The caller owns the returned session and closes it with CloseSession(session).
        /// </summary>
        public ISession GetNewSession()
        {
            return _sessionFactory.OpenSession();
        }

        public void CloseSession()
        {
            CloseSession(_session);
            _session = null;
            _transaction = null;
            _isSessionOwner = false;
        }

        public void CloseSession(ISession session)
        {
            if (IsSessionOpen(session))
                session.Close();
        }

        public ITransaction BeginTran()
        {
            _transaction = GetSession().BeginTransaction();
            return _transaction;
        }

        public void Commit()
        {
            // Needs a prior BeginTran: with no transaction this throws NullReferenceException.
            _transaction.Commit();
            _transaction = null;
        }

        public void Rollback()
        {
            _transaction.Rollback();
            _transaction = null;
        }

        public bool IsSessionOwner
        {
            get
            {
                return _isSessionOwner;
            }
        }

        public bool IsInTransaction
        {
            get
            {
                // A transaction ended through the ITransaction that BeginTran returned counts as
                // inactive here.
                return _transaction != null && _transaction.IsActive;
            }
        }

        public static bool IsSessionOpen(ISession session)
        {
            return session != null && session.IsOpen;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void Dispose(bool disposing)
        {
            if (disposing && _isSessionOwner)
                CloseSession();
        }
    }
}
