/*
 * Runs the SQL text it is given and returns the rows it selects.
 */
using System.Data;

namespace Dao.Casa
{
    public class DaoBic
    {
        public DataTable F_DsBic_Grupo(string query)
        {
            return Conexion.Llenar(CommandType.Text, query);
        }
    }
}
