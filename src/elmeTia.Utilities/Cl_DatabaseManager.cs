/*
 * Runs PostgreSQL commands through Npgsql, each call on a new connection that is disposed along
 * with its command when the call ends. Execute is the single path: it binds the values as
 * positional parameters, opens the connection, then lets the caller's delegate run the command and
 * read the result. A constructor string takes precedence; with null,
 * Cl_Connection.ConnectionString is read on every call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;

namespace elmeTia.Utilities
{
    public class Cl_DatabaseManager
    {
        private readonly string vrcConnectionString;

        public Cl_DatabaseManager(string vrpConnectionString = null)
        {
            vrcConnectionString = vrpConnectionString;
        }

        /// <summary>
        /// to_regclass yields null rather than an error for an unknown name, so a missing table
        /// gives false.
        /// </summary>
        public bool IsTableExists(string vrpTableName) => (bool)ExecuteScalar("select to_regclass(@p0) is not null", vrpTableName);

        public object ExecuteScalar(string vrpSql, params object[] vrpValues) => Execute(vrpSql, vrpValues, c => c.ExecuteScalar());

        public int ExecuteNonQuery(string vrpSql, params object[] vrpValues) => Execute(vrpSql, vrpValues, c => c.ExecuteNonQuery());

        public List<T> Query<T>(string vrpSql, Func<IDataRecord, T> vrpRead, params object[] vrpValues) => Execute(vrpSql, vrpValues, c =>
        {
            var vrlResult = new List<T>();
            using (var vrlReader = c.ExecuteReader())
                while (vrlReader.Read())
                    vrlResult.Add(vrpRead(vrlReader));
            return vrlResult;
        });

        private T Execute<T>(string vrpSql, object[] vrpValues, Func<NpgsqlCommand, T> vrpAction)
        {
            using (var vrlConnection = new NpgsqlConnection(vrcConnectionString ?? Cl_Connection.ConnectionString))
            using (var vrlCommand = new NpgsqlCommand(vrpSql, vrlConnection))
            {
                // Values bind by position: for example, values (5, null) bind 5 as p0 and SQL NULL
                // as p1.
                for (int i = 0; i < vrpValues.Length; i++)
                    vrlCommand.Parameters.AddWithValue("p" + i, vrpValues[i] ?? DBNull.Value);
                vrlConnection.Open();
                return vrpAction(vrlCommand);
            }
        }
    }
}
