/*
 * Base for database tests. Each test instance points the connection at the test database and
 * deletes every user whose login is not 'admin'. It clears credentials on the remaining rows and
 * makes them administrators, empties parameters, licenses, groups, features and attributes,
 * deletes the saved config and clears the logged-in user. Parallel runs are disabled because all
 * tests share this database and static state.
 */
using System;
using elmeTia.Utilities;
using elmeTia.Utilities.Config;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace elmeTia.Tests
{
    public abstract class Cl_TestBase
    {
        /// <summary>
        /// ELMETIA_CONNECTION overrides the local default when it is set.
        /// </summary>
        protected static readonly string cnsConnectionString = Environment.GetEnvironmentVariable("ELMETIA_CONNECTION") ?? "Server=localhost;Database=elmetia;User Id=elmetia;Password=elmetia";
        protected readonly Cl_DatabaseManager vrcDatabase = new Cl_DatabaseManager();

        protected Cl_TestBase()
        {
            Cl_Connection.ConnectionString = cnsConnectionString;
            vrcDatabase.ExecuteNonQuery("delete from tb_usr_User where Login is distinct from 'admin'; update tb_usr_User set Password = null, DomainLogin = null, CardNumber = null, AuthorizationCode = null, IsAdmin = true; delete from tb_par_Parameter; delete from tb_lic_License; delete from tb_usr_Group; delete from tb_usr_Feature; delete from tb_usr_Attribute");
            new Cl_ConfigSupervisor().DeleteConfig();
            Cl_ProgramProperties.User = null;
        }

        /// <summary>
        /// Inserts a user with first name Jan and the symbol reused as last name and login, so the
        /// full name reads "Jan JAN" for symbol JAN. The password is stored exactly as passed, so
        /// callers pass it already encrypted.
        /// </summary>
        protected int AddUser(string vrpSymbol, string vrpPassword = null, string vrpDomainLogin = null) => (int)vrcDatabase.ExecuteScalar("insert into tb_usr_User (Symbol, FirstName, LastName, Login, Password, DomainLogin) values (@p0, 'Jan', @p0, @p0, @p1, @p2) returning Id", vrpSymbol, vrpPassword, vrpDomainLogin);
    }
}
