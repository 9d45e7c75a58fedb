/*
 * Integration tests of the repository base class through ValueRepository against a live database.
 * xUnit runs the constructor before each test, so each one republishes the session factory and
 * makes sure the table exists. A second ValueRepository reads what was committed, and the last
 * test puts two repositories on one HibernateSessionManager to show they share a single
 * transaction.
 */
using System;
using Dorvonor.Infrastructure.Core.Repository;
using Dorvonor.Repository.Example;
using NHibernate;
using Xunit;

namespace Dorvonor.Tests
{
    /// <summary>
    /// Runs against the PostgreSQL database that test.sh starts; each test writes values of its
    /// own, so the table needs no cleaning.
    /// </summary>
    public class RepositoryTests
    {
        public RepositoryTests()
        {
            // Each call builds a new NHibernate factory, and the locator then serves the newest
            // one.
            Program.RegisterSessionFactory();
            new ValueRepository().CreateTable();
        }

        [Fact]
        public void CommitIsSeenFromANewSession()
        {
            string value = Guid.NewGuid().ToString();
            ValueRepository repository = new ValueRepository();
            repository.BeginTran();
            repository.Add(value);
            Assert.True(repository.IsInTransaction);
            repository.Commit();

            // Commit clears the stored transaction, so IsInTransaction turns false.
            Assert.False(repository.IsInTransaction);
            Assert.Contains(value, new ValueRepository().GetAll());
        }

        [Fact]
        public void RollbackLeavesNothing()
        {
            string value = Guid.NewGuid().ToString();
            ValueRepository repository = new ValueRepository();
            repository.BeginTran();
            repository.Add(value);
            repository.Rollback();

            Assert.DoesNotContain(value, repository.GetAll());
            Assert.DoesNotContain(value, new ValueRepository().GetAll());
        }

        [Fact]
        public void CloseSessionClosesItAndTheNextGetSessionOpensANewOne()
        {
            ValueRepository repository = new ValueRepository();
            // The first GetSession opens the session and marks this repository as its owner; later
            // calls return the same one.
            ISession session = repository.GetSession();
            Assert.True(repository.IsSessionOwner);
            Assert.Same(session, repository.GetSession());

            repository.CloseSession();

            // The old session object still answers IsSessionOpen, now with false.
            Assert.False(repository.IsSessionOpen(session));
            Assert.False(repository.IsSessionOwner);
            ISession next = repository.GetSession();
            Assert.NotSame(session, next);
            Assert.True(repository.IsSessionOpen(next));
        }

        [Fact]
        public void RepositoriesOnASharedManagerWorkInOneTransaction()
        {
            string first = Guid.NewGuid().ToString(), second = Guid.NewGuid().ToString();
            HibernateSessionManager manager = new HibernateSessionManager(CommonServiceLocator.ServiceLocator.Current.GetInstance<IHibernateSessionFactory>());
            ValueRepository one = new ValueRepository(manager), other = new ValueRepository(manager);

            one.BeginTran();
            one.Add(first);
            Assert.True(other.IsInTransaction);
            other.Add(second);
            // Rolling back through other also undoes first, which was added through one.
            other.Rollback();
            Assert.DoesNotContain(first, one.GetAll());

            one.BeginTran();
            one.Add(first);
            other.Add(second);
            other.Commit();
            // Dispose closes the shared session because the manager opened it itself.
            manager.Dispose();

            Assert.Contains(first, new ValueRepository().GetAll());
            Assert.Contains(second, new ValueRepository().GetAll());
        }
    }
}
