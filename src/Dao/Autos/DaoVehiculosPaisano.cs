/*
 * Runs the vehicle stored procedures and returns each result as a DataTable for the business layer
 * to map. Four of them share Modelo and take brand and model ids. The other two take a single
 * CveEvtato or idJato value. Every call opens its own connection through Conexion.
 */
using System.Data;
using MySqlConnector;
using Entidad.Autos;

namespace Dao.Autos
{
    public class DaoVehiculosPaisano
    {
        public DataTable SP_GET_VEHICULOS_03(ParametrosVehiculosPaisanoEntidad parametros)
        {
            return Modelo("SP_GET_VEHICULOS_03", parametros);
        }

        public DataTable SP_GET_VEHICULOS_04(ParametrosVehiculosPaisanoEntidad parametros)
        {
            return Modelo("SP_GET_VEHICULOS_04", parametros);
        }

        public DataTable SP_GET_VEHICULOS_05(ParametrosVehiculosPaisanoEntidad parametros)
        {
            return Modelo("SP_GET_VEHICULOS_05", parametros);
        }

        public DataTable SP_GET_VEHICULOS_PAISANO(ParametrosVehiculosPaisanoEntidad parametros)
        {
            return Modelo("SP_GET_VEHICULOS_PAISANO", parametros);
        }

        public DataTable SP_GET_VEHICULOS_10(ParametrosClaveEvtato parametros)
        {
            return Conexion.Llenar(CommandType.StoredProcedure, "SP_GET_VEHICULOS_10", new MySqlParameter("pCveEvtato", parametros.CveEvtato));
        }

        public DataTable F_ListadoImagenes(string idJato)
        {
            return Conexion.Llenar(CommandType.StoredProcedure, "F_ListadoImagenes", new MySqlParameter("pIdJato", idJato));
        }

        /// <summary>
        /// Sends only IdMarca and IdModelo, as pIdMarca and pIdModelo. UrlImg is never sent, so
        /// photo URLs are built after the rows come back. An empty IdModelo is passed on unchanged.
        /// </summary>
        private DataTable Modelo(string procedimiento, ParametrosVehiculosPaisanoEntidad parametros)
        {
            return Conexion.Llenar(CommandType.StoredProcedure, procedimiento,
                new MySqlParameter("pIdMarca", parametros.IdMarca), new MySqlParameter("pIdModelo", parametros.IdModelo));
        }
    }
}
