/*
 * Reads branch data through DaoTbl_Sucursales and maps it into entity lists: full branch records
 * for the given parameters, the list of states and the list of current zones. Each method returns
 * an empty list when the query has no rows and rethrows any failure as a plain Exception carrying
 * only the original message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Entidad.General;
using Dao.General;
using System.Data;

namespace Business.General
{
    public class BusinessTbl_Sucursales
    {
        public List<ParametrosTbl_SucursalesEntidad> SP_GET_Tbl_Sucursales(ParametrosTbl_SucursalesEntidad parametros)
        {
            try
            {
                // Returned unchanged when the query has no rows, so a successful call yields an
                // empty list rather than null.
                var entidad = new List<ParametrosTbl_SucursalesEntidad>();
                var dt = new DaoTbl_Sucursales().SP_GET_Tbl_Sucursales(parametros);

                if (dt.Rows.Count >= 1)
                {
                    // Only id_suc is converted to an integer, so a DBNull or non-numeric id
                    // throws, while dates, times and phone numbers are carried as strings. Column
                    // names differ from property names twice: id_suc feeds IdSsuc and Cve_Suc
                    // feeds CveSuc.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new ParametrosTbl_SucursalesEntidad
                    {
                        IdSsuc = Convert.ToInt32(dr["id_suc"]),
                        Nom_suc = dr["Nom_suc"].ToString(),
                        Domicilio_suc = dr["Domicilio_suc"].ToString(),
                        Deleg_suc = dr["Deleg_suc"].ToString(),
                        Zona_suc = dr["Zona_suc"].ToString(),
                        Cp_suc = dr["Cp_suc"].ToString(),
                        Edo_suc = dr["Edo_suc"].ToString(),
                        Tel1_suc = dr["Tel1_suc"].ToString(),
                        Tel2_suc = dr["Tel2_suc"].ToString(),
                        Tel3_suc = dr["Tel3_suc"].ToString(),
                        pVenta_suc = dr["pVenta_suc"].ToString(),
                        Tipo_suc = dr["Tipo_suc"].ToString(),
                        id_reg = dr["id_reg"].ToString(),
                        Status = dr["Status"].ToString(),
                        Usuario = dr["Usuario"].ToString(),
                        FechaRegistro = dr["FechaRegistro"].ToString(),
                        HoraRegistro = dr["HoraRegistro"].ToString(),
                        UrlMapa = dr["UrlMapa"].ToString(),
                        CveSuc = dr["Cve_Suc"].ToString()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public List<ParametrosEstadoZona> F_GET_Tbl_SucursalesEdos()
        {
            try
            {
                var entidad = new List<ParametrosEstadoZona>();
                var dt = new DaoTbl_Sucursales().F_GET_Tbl_SucursalesEdos();

                if (dt.Rows.Count >= 1)
                {
                    // ID_ESTADO is converted to an int, so a DBNull there fails the whole call,
                    // and only the id and name fields of ParametrosEstadoZona are filled.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new ParametrosEstadoZona
                    {
                        ID_ESTADO = Convert.ToInt32(dr["ID_ESTADO"]),
                        E_NOMBRE = dr["E_NOMBRE"].ToString()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public List<ParametrosEstadoZona> F_GET_Tbl_ZONAS_Sucursales_Actuales()
        {
            try
            {
                var entidad = new List<ParametrosEstadoZona>();
                var dt = new DaoTbl_Sucursales().F_GET_Tbl_ZONAS_Sucursales_Actuales();

                if (dt.Rows.Count >= 1)
                {
                    // Unlike the state list, zone ids stay strings, so this projection has no
                    // conversion that could fail on unexpected values.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new ParametrosEstadoZona
                    {
                        ID_ZONA = dr["ID_ZONA"].ToString(),
                        Z_NOMBRE = dr["Z_NOMBRE"].ToString()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

    }
}
