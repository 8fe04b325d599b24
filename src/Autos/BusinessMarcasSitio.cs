/*
 * Reads the brand list through DaoMarcasSitio.GetMarcasSitio and turns each returned row into a
 * SalidaMarcasSitioEntidad holding the local brand description and the numeric brand id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Entidad.Autos;
using Dao.Autos;

namespace Business.Autos
{
    public class BusinessMarcasSitio
    {
        public List<SalidaMarcasSitioEntidad> SP_GET_MarcasSitio(ParametrosMarcasSitioEntidad parametros)
        {
            try
            {
                var entidad = new List<SalidaMarcasSitioEntidad>();
                var dt = new DaoMarcasSitio().GetMarcasSitio(parametros);

                if (dt.Rows.Count >= 1)
                {
                    // IdMarca goes through Convert.ToInt32, so a DBNull or non-numeric value
                    // throws, and the catch below then rethrows only the message.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new SalidaMarcasSitioEntidad
                    {
                        DesMarcLocal = dr["DescMarcaLocal"].ToString(),
                        IdMarca = Convert.ToInt32(dr["IdMarca"])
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
