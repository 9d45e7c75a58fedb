/*
 * Declares a contract for getting, closing and transacting NHibernate sessions, and reports
 * whether the caller owns the session and whether a transaction is open.
 */
using NHibernate;

namespace Dorvonor.Infrastructure.Core.Repository
{
    public interface IHibernateSessionManager
    {
        ISession GetSession();
        ISession GetNewSession();
        void CloseSession();
        void CloseSession(ISession session);
        ITransaction BeginTran();
        void Commit();
        void Rollback();
        bool IsSessionOwner { get; }
        bool IsInTransaction { get; }
        void Dispose(bool disposing);
    }   
}
