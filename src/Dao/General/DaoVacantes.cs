/*
 * Runs the SQL text it is given and returns the resulting rows.
 */
using System.Data;

namespace Dao.General
{
    public class DaoVacantes
    {
        public DataTable ObtenerVacantes(string sql)
        {
            return Conexion.Llenar(CommandType.Text, sql);
        }
    }
}
