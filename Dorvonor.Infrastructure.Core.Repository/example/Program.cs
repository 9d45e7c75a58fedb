/*
 * Runs a database round trip: it builds an NHibernate configuration for PostgreSQL, publishes one
 * session factory through the service locator, then uses a single repository to create the table,
 * commit each argument, add and roll back one more row, and print every stored value.
 * RegisterSessionFactory has to run before any repository is created, since the locator it sets is
 * where the factory is published.
 */
using System;
using CommonServiceLocator;
using Dorvonor.Infrastructure.Core.Repository;
using NHibernate.Cfg;
using NHibernate.Dialect;
using NHibernate.Driver;

namespace Dorvonor.Repository.Example
{
    /// <summary>
    /// Commits the values given on the command line, rolls one more back, and prints what the
    /// table then holds. DORVONOR_CONNECTION overrides the connection string.
    /// </summary>
    public class Program
    {
        public static void RegisterSessionFactory()
        {
            string connectionString = System.Environment.GetEnvironmentVariable("DORVONOR_CONNECTION")
                ?? "Server=localhost;Database=dorvonor;User Id=dorvonor;Password=dorvonor";
            Configuration configuration = new Configuration();
            configuration.DataBaseIntegration(db =>
            {
                db.Driver<NpgsqlDriver>();
                db.Dialect<PostgreSQL83Dialect>();
                db.ConnectionString = connectionString;
            });
            IHibernateSessionFactory sessionFactory = new HibernateSessionFactory(configuration);
            // The provider may build a new locator on each ServiceLocator.Current access, but each
            // one wraps this same factory.
            ServiceLocator.SetLocatorProvider(() => new SessionFactoryLocator(sessionFactory));
        }

        public static void Main(string[] args)
        {
            RegisterSessionFactory();
            ValueRepository repository = new ValueRepository();
            repository.CreateTable();

            repository.BeginTran();
            foreach (string value in args)
                repository.Add(value);
            repository.Commit();

            repository.BeginTran();
            repository.Add("rolled back");
            repository.Rollback();

            foreach (string value in repository.GetAll())
                Console.WriteLine(value);
            repository.CloseSession();
        }
    }
}
