/*
 * Reads job vacancies through DaoVacantes by passing it SQL text. Periodos lists the active
 * vacancies for a fixed company id with their date, position, id and zone, and
 * Obtener_DetalleVacante returns the full detail of the vacancy chosen by id.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Entidad.General;
using Dao.General;

namespace Business.General
{
    public class BusinessVacantes
    {
        public List<VacantesEntidad> Periodos()
        {
            try
            {

                var entidad = new List<VacantesEntidad>();
                // Filters on Sts = 1 and a fixed idempresa, and reads all four columns as strings,
                // so FechaReg arrives in whatever text form the value's ToString gives.
                var dt = new DaoVacantes().ObtenerVacantes("SELECT FechaReg, Puesto, idvacante, ZonaTrabajo FROM Vacantes WHERE Sts = 1 And idempresa = 6 ");

                if (dt.Rows.Count >= 1)
                {
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new VacantesEntidad
                    {
                        FechaReg = dr["FechaReg"].ToString(),
                        Puesto = dr["Puesto"].ToString(), 
                        idvacante = dr["idvacante"].ToString(), 
                        ZonaTrabajo = dr["ZonaTrabajo"].ToString()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        public List<VacantesDetalleEntidad> Obtener_DetalleVacante(VacantesDetalleEntidad parametros)
        {
            try
            {
                var entidad = new List<VacantesDetalleEntidad>();
                int idVacante;
                // A non-numeric id, or one outside the int range, returns an empty list without
                // querying. The query text receives the parsed integer, not the raw input, so "
                // 42" becomes 42.
                if (!int.TryParse(parametros.idvacante, out idVacante))
                {
                    return entidad;
                }
                var dt = new DaoVacantes().ObtenerVacantes("SELECT * FROM Vacantes WHERE idempresa = 6 And idvacante = " + idVacante);

                if (dt.Rows.Count >= 1)
                {
                    // Every matching row becomes an entry, and the column SPropuesto feeds the
                    // property sPropuesto.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new VacantesDetalleEntidad
                    {
                        Puesto = dr["Puesto"].ToString(), 
                        DescPuesto = dr["DescPuesto"].ToString(),
                        Edad = dr["Edad"].ToString(), 
                        EdoCivil = dr["EdoCivil"].ToString(), 
                        Sexo = dr["Sexo"].ToString(),
                        Escolaridad = dr["Escolaridad"].ToString(), 
                        sPropuesto = dr["SPropuesto"].ToString(), 
                        TContrato = dr["TContrato"].ToString(),
                        Experiencia = dr["Experiencia"].ToString(), 
                        ZonaTrabajo = dr["ZonaTrabajo"].ToString(), 
                        ConAdicionales = dr["ConAdicionales"].ToString()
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
