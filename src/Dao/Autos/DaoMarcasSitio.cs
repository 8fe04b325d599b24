/*
 * Reads the site's brand list from a stored procedure that takes no arguments.
 */
using System.Data;
using Entidad.Autos;

namespace Dao.Autos
{
    public class DaoMarcasSitio
    {
        public DataTable GetMarcasSitio(ParametrosMarcasSitioEntidad parametros)
        {
            return Conexion.Llenar(CommandType.StoredProcedure, "SP_GET_MarcasSitio");
        }
    }
}
