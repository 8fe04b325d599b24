/*
 * Gives each DAO one helper that runs a command on a new MySQL connection and returns all rows as
 * a DataTable.
 */
using System;
using System.Data;
using MySqlConnector;

namespace Dao
{
    public static class Conexion
    {
        // The database; the environment variable PROGRAM_DB replaces the local one that db/setup.sh creates.
        private static readonly string Cadena = Environment.GetEnvironmentVariable("PROGRAM_DB")
            ?? "Server=localhost;Database=program;User ID=program;Password=program";

        public static DataTable Llenar(CommandType tipo, string texto, params MySqlParameter[] parametros)
        {
            using (var cn = new MySqlConnection(Cadena))
            using (var cmd = new MySqlCommand(texto, cn) { CommandType = tipo })
            {
                cmd.Parameters.AddRange(parametros);
                var dt = new DataTable();
                // Fill opens the closed connection and closes it again. If Fill throws, the using
                // blocks still dispose the command and connection, and the exception reaches the
                // caller.
                new MySqlDataAdapter(cmd).Fill(dt);
                return dt;
            }
        }
    }
}
