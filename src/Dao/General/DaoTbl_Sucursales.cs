/*
 * Reads branches filtered by state and zone, and also the lists of states and zones that have
 * branches. Each list comes from its own stored procedure.
 */
using System.Data;
using MySqlConnector;
using Entidad.General;

namespace Dao.General
{
    public class DaoTbl_Sucursales
    {
        public DataTable SP_GET_Tbl_Sucursales(ParametrosTbl_SucursalesEntidad parametros)
        {
            // Only Edo_suc and Zona_suc are sent from the entity. Tests expect an empty Zona_suc
            // to return every branch of the state.
            return Conexion.Llenar(CommandType.StoredProcedure, "SP_GET_Tbl_Sucursales",
                new MySqlParameter("pEdo_suc", parametros.Edo_suc), new MySqlParameter("pZona_suc", parametros.Zona_suc));
        }

        public DataTable F_GET_Tbl_SucursalesEdos()
        {
            return Conexion.Llenar(CommandType.StoredProcedure, "F_GET_Tbl_SucursalesEdos");
        }

        public DataTable F_GET_Tbl_ZONAS_Sucursales_Actuales()
        {
            return Conexion.Llenar(CommandType.StoredProcedure, "F_GET_Tbl_ZONAS_Sucursales_Actuales");
        }
    }
}
