/*
 * Builds vehicle listings from DaoVehiculosPaisano result tables and maps them into
 * SalidaVehiculosPaisanoEntidad and related entities. F_GET_VEHICULOS_SITMAR runs one query per
 * brand and model and merges the resulting tables into one, computing an image file name and photo
 * URLs for each row. SP_GET_VEHICULOS_05 adds a waiting-period notice taken from the swUsuarioUSA
 * service, and SP_GET_VEHICULOS_05_I attaches interior and exterior photo lists to each vehicle.
 * Remplaza and F_NomImagen share the rule that builds the image name from doors, body type, driven
 * wheels and cab type. Most public methods catch any failure and rethrow a plain Exception
 * carrying only the original message.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Entidad.Autos;
using Dao.Autos;
using Business.swUsuarioUSA;

namespace Business.Autos
{
    public class BusinessVehiculosPaisano
    {
        public List<SalidaVehiculosPaisanoEntidad> F_GET_VEHICULOS_SITMAR(ParametrosVehiculosPaisanoEntidad parametros)
        {
            try
            {
                var entidad = new List<SalidaVehiculosPaisanoEntidad>();
                var dt = new DaoVehiculosPaisano().SP_GET_VEHICULOS_03(parametros);
                // Starts with no columns and only gets a schema when the first non-empty model
                // table is cloned below. If no model returns rows, the final projection runs over
                // zero rows and an empty list is returned.
                DataTable dtTable = new DataTable();
                string sNomImagen = "";
                string sImgDestin = "";
                // Counts the model tables that produced rows; zero marks the first one, whose
                // schema becomes dtTable's.
                int iContador = 0;

                if (dt.Rows.Count >= 1)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each brand and model pair from the first query becomes the key for a
                        // second query that returns that model's version rows.
                        var entidadInt = new ParametrosVehiculosPaisanoEntidad
                        {
                            IdMarca = dr["IdMarca"].ToString(),
                            IdModelo = dr["IdModelo"].ToString()
                        };

                        DataTable dtModelo = new DaoVehiculosPaisano().SP_GET_VEHICULOS_04(entidadInt);
                        if (dtModelo.Rows.Count >= 1)
                        {
                            // Both branches add the same five computed columns so every model
                            // table matches the schema cloned into dtTable; only the first pass
                            // also clones. Clone copies structure without rows, and it must come
                            // after the Add calls or dtTable would lack the computed columns.
                            if (iContador == 0)
                            {
                                dtModelo.Columns.Add("DescMarca", typeof(string));
                                dtModelo.Columns.Add("DescModelo", typeof(string));
                                dtModelo.Columns.Add("UrlImg100", typeof(string));
                                dtModelo.Columns.Add("UrlImg300", typeof(string));
                                dtModelo.Columns.Add("NomImg", typeof(string));
                                dtTable = dtModelo.Clone();
                            }
                            else
                            {
                                dtModelo.Columns.Add("DescMarca", typeof(string));
                                dtModelo.Columns.Add("DescModelo", typeof(string));
                                dtModelo.Columns.Add("UrlImg100", typeof(string));
                                dtModelo.Columns.Add("UrlImg300", typeof(string));
                                dtModelo.Columns.Add("NomImg", typeof(string));
                            }

                            foreach (DataRow row in dtModelo.Rows)
                            {
                                // Brand and model descriptions come from the outer row, not the
                                // model row, so all versions of one model share them.
                                row["DescMarca"] = dr["DescMarca"];
                                row["DescModelo"] = dr["DescModeloLocal"];

                                // The suffix order is driven wheels, then cab type. Example:
                                // NumberDoors "4", BodyType "PU", DrivenWheels "4" and CabType "C"
                                // give the suffix "-4-C" and the image name "4PU-4-C"; a code
                                // Remplaza does not list adds nothing.
                                sImgDestin = Remplaza(row["DrivenWheels"].ToString());
                                sImgDestin += Remplaza(row["CabType"].ToString());

                                sNomImagen = row["NumberDoors"].ToString() + row["BodyType"].ToString() + sImgDestin;
                                row["NomImg"] = sNomImagen;
                                // Both URLs use the same brand/model/year/name.jpg path under
                                // parametros.UrlImg and differ only in the PHOTO100 or PHOTO300
                                // folder. UrlImg is concatenated as given, so it has to carry its
                                // own trailing separator.
                                row["UrlImg100"] = parametros.UrlImg + "PHOTO100/SSCMEX/" + dr["DescMarca"] + "/" + dr["DescModeloLocal"] + "/" + row["Anio"] + "/" + sNomImagen + ".jpg";
                                row["UrlImg300"] = parametros.UrlImg + "PHOTO300/SSCMEX/" + dr["DescMarca"] + "/" + dr["DescModeloLocal"] + "/" + row["Anio"] + "/" + sNomImagen + ".jpg";

                                // ImportRow copies the row, including the values just set, into
                                // the merged table, and the per-model table is not used after this
                                // loop.
                                dtTable.ImportRow(row); 
                            }
                            iContador++;
                        }
                    }
                }

                // This runs outside the count check, so an empty merged table yields an empty
                // list. Integer columns go through Convert.ToInt32, which throws on DBNull or
                // non-numeric text, and an empty or DBNull CabType becomes a single space.
                entidad = dtTable.Rows.Cast<DataRow>().Select(dr => new SalidaVehiculosPaisanoEntidad
                {
                    IdMarca = Convert.ToInt32(dr["IdMarca"]),
                    IdModelo = Convert.ToInt32(dr["IdModelo"]),
                    IdVersion = Convert.ToInt32(dr["IdVersion"]),
                    Vehicle_id = dr["Vehicle_id"].ToString(),
                    DescVersion = dr["DescVersion"].ToString(),
                    Anio = dr["Anio"].ToString(),
                    CveEvtato = Convert.ToInt32(dr["CveEvtato"]),
                    BodyType = dr["BodyType"].ToString(),
                    NumberDoors = dr["NumberDoors"].ToString(),
                    DrivenWeels = dr["DrivenWheels"].ToString(),
                    CabType = string.IsNullOrEmpty(dr["CabType"].ToString()) ? " " : dr["CabType"].ToString(),
                    IdEstilo = Convert.ToInt32(dr["IdEstilo"]),
                    Precio = dr["Precio"].ToString(),
                    Sts = dr["sts"].ToString(),
                    intNumProd = dr["intNumProd"].ToString(),
                    MinimoPrec = dr["MinimoPrec"].ToString(),
                    MaximoPrec = dr["MaximoPrec"].ToString(),
                    DescMarca = dr["DescMarca"].ToString(),
                    DescModelo = dr["DescModelo"].ToString(),
                    UrlImg100= dr["UrlImg100"].ToString(),
                    UrlImg300= dr["UrlImg300"].ToString(),
                    NomImg= dr["NomImg"].ToString(),
                }).ToList();

                return entidad;
            }
            catch (Exception ex)
            {
                // A new Exception keeps only the message, so callers lose the original exception
                // type, stack trace and inner exception.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Maps a driven-wheels or cab-type code to an image-name suffix. Exact, case-sensitive
        /// matches of "4", "L" or "C" become that code with a leading hyphen, and anything else,
        /// including null, becomes an empty string.
        /// </summary>
        private string Remplaza(string objremplaza)
        {
            string nomImg = "";

            if (objremplaza == "4")
            {
                nomImg = "-4";
            }
            else if (objremplaza == "L")
            {
                nomImg = "-L";
            }
            else if (objremplaza == "C")
            {
                nomImg = "-C";
            }
            else
            {
                nomImg = "";
            }

            return nomImg;
        }

        public List<SalidaVehiculosPaisanoEntidad> SP_GET_VEHICULOS_05(ParametrosVehiculosPaisanoEntidad parametros)
        {
            try
            {
                var entidad = new List<SalidaVehiculosPaisanoEntidad>();
                var dt = new DaoVehiculosPaisano().SP_GET_VEHICULOS_05(parametros);
                // The column is added before the row-count check, so even an empty table has it,
                // and the loop fills it for every row before the projection reads it.
                dt.Columns.Add("CartaEspera", typeof(string));
                var swFunciones = new Business.swUsuarioUSA.swUsuarioUSA();
                string respuesta = "";

                if (dt.Rows.Count >= 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        // Makes one service call per row, keyed by CveEvtato. The reply is read as
                        // comma-separated with the day count in its second field, so a reply
                        // without a comma makes Split(',')[1] throw IndexOutOfRangeException,
                        // which the catch turns into a plain Exception.
                        respuesta = swFunciones.SWObtieneDiasEsperaparaEntrega(row["CveEvtato"].ToString());
                        // Only a second field of exactly "0" leaves the notice empty. Any other
                        // text, for example "15", is placed verbatim into the sentence as "15
                        // días".
                        if (respuesta.Split(',')[1] == "0")
                        {
                            row["CartaEspera"] = "";
                        }
                        else
                        {
                            row["CartaEspera"] = "&#187; Este Vehículo tiene una carta de espera de " + respuesta.Split(',')[1] + " días a partir de la autorización de su adquisición.";
                        }
                    }

                    // An empty or DBNull CabType becomes a single space, and sts is trimmed here,
                    // whereas F_GET_VEHICULOS_SITMAR keeps it untrimmed.
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new SalidaVehiculosPaisanoEntidad
                    {
                        IdMarca = Convert.ToInt32(dr["IdMarca"]),
                        IdModelo = Convert.ToInt32(dr["IdModelo"]),
                        IdVersion = Convert.ToInt32(dr["IdVersion"]),
                        Precio = dr["Precio"].ToString(),
                        Vehicle_id = dr["Vehicle_id"].ToString(),
                        DescModelo = dr["DescModelo"].ToString(),
                        DescModeloLocal = dr["DescModeloLocal"].ToString(),
                        DescVersion = dr["DescVersion"].ToString(),
                        DescVersionLocal = dr["DescVersionLocal"].ToString(),
                        Anio = dr["Anio"].ToString(),
                        BodyType = dr["BodyType"].ToString(),
                        NumberDoors = dr["NumberDoors"].ToString(),
                        DescMarca = dr["DescMarca"].ToString(),
                        DrivenWeels = dr["DrivenWheels"].ToString(),
                        CabType = string.IsNullOrEmpty(dr["CabType"].ToString()) ? " " : dr["CabType"].ToString(),
                        IdEstilo = Convert.ToInt32(dr["IdEstilo"]),
                        CveEvtato = Convert.ToInt32(dr["CveEvtato"]),
                        Sts = dr["sts"].ToString().Trim(),
                        CartaEspera = dr["CartaEspera"].ToString()
                    }).ToList();

                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Plain projection of the query rows that includes ActivoPaisano as an integer, so a
        /// DBNull in any converted column throws during conversion.
        /// </summary>
        public List<SalidaVehiculosPaisanoEntidad> SP_GET_VEHICULOS_PAISANO(ParametrosVehiculosPaisanoEntidad parametros)
        {
            try
            {
                var entidad = new List<SalidaVehiculosPaisanoEntidad>();
                var dt = new DaoVehiculosPaisano().SP_GET_VEHICULOS_PAISANO(parametros);

                if (dt.Rows.Count >= 1)
                {
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new SalidaVehiculosPaisanoEntidad
                    {
                        IdMarca = Convert.ToInt32(dr["IdMarca"]),
                        IdModelo = Convert.ToInt32(dr["IdModelo"]),
                        IdVersion = Convert.ToInt32(dr["IdVersion"]),
                        Precio = dr["Precio"].ToString(),
                        CveEvtato = Convert.ToInt32(dr["CveEvtato"]),
                        IdEstilo = Convert.ToInt32(dr["IdEstilo"]),
                        ActivoPaisano = Convert.ToInt32(dr["ActivoPaisano"]),
                        Sts = dr["sts"].ToString()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the same image name as F_GET_VEHICULOS_SITMAR: doors + body + Remplaza(driven
        /// wheels) + Remplaza(cab type). The parameter list puts cab type before driven wheels, but
        /// the suffixes are appended driven wheels first.
        /// </summary>
        private string F_NomImagen(string pPuertas, string pBody, string pTipCab, string pDriveWhele)
        {
            string sImgDestin = Remplaza(pDriveWhele);
            sImgDestin += Remplaza(pTipCab);
            sImgDestin = pPuertas + pBody + sImgDestin;
            return sImgDestin;
        }

        /// <summary>
        /// Returns four URLs for one vehicle image, ordered by size: [0] PHOTO100, [1] PHOTO200,
        /// [2] PHOTO300, [3] PHOTO400. All share the brand/model/year/name.jpg path under the fixed
        /// base path below rather than one supplied by the caller.
        /// </summary>
        public string[] F_UrlImagenes(string pMarca, string pModelo, string pAnio, string pNumPue, string pBody, string pDrivenWheels, string pCabType)
        {
            string[] aImagenes = new string[4];
            string RutaImg = "http://www.fotos-vehiculos.example/PHOTOS/";

            // Arguments are passed in F_NomImagen's order (doors, body, cab type, driven wheels),
            // which differs from this method's own parameter order.
            string sImagen = F_NomImagen(pNumPue, pBody, pCabType, pDrivenWheels);
            sImagen = pMarca + "/" + pModelo + "/" + pAnio + "/" + sImagen + ".jpg";

            aImagenes[0] = RutaImg + "PHOTO100/SSCMEX/" + sImagen;
            aImagenes[1] = RutaImg + "PHOTO200/SSCMEX/" + sImagen;
            aImagenes[2] = RutaImg + "PHOTO300/SSCMEX/" + sImagen;
            aImagenes[3] = RutaImg + "PHOTO400/SSCMEX/" + sImagen;

            return aImagenes;
        }

        /// <summary>
        /// Every field is kept as a string, so no conversion can fail, and only sts is trimmed.
        /// </summary>
        public List<ParametrosClaveEvtato> SP_GET_VEHICULOS_10(ParametrosClaveEvtato parametros)
        {
            try
            {
                var entidad = new List<ParametrosClaveEvtato>();
                var dt = new DaoVehiculosPaisano().SP_GET_VEHICULOS_10(parametros);

                if (dt.Rows.Count >= 1)
                {
                    entidad = dt.Rows.Cast<DataRow>().Select(dr => new ParametrosClaveEvtato
                    {
                        IdMarca = dr["IdMarca"].ToString(),
                        IdModelo = dr["IdModelo"].ToString(),
                        IdVersion = dr["IdVersion"].ToString(),
                        DescModelo = dr["DescModelo"].ToString(),
                        DescVersion = dr["DescVersion"].ToString(),
                        Anio = dr["Anio"].ToString(),
                        DescMarca = dr["DescMarca"].ToString(),
                        CveEvtato = dr["CveEvtato"].ToString(),
                        sts = dr["sts"].ToString().Trim()
                    }).ToList();
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Maps every image row for the given id into ListadoImagenesEntidad without grouping.
        /// There is no try/catch here, so DAO exceptions reach the caller with their original type.
        /// </summary>
        public List<ListadoImagenesEntidad> F_ListaImagenes<T>(string IdJato)
        {
            var entidad = new List<ListadoImagenesEntidad>();
            var dt = new DaoVehiculosPaisano().F_ListadoImagenes(IdJato);

            if (dt.Rows.Count >= 1)
            {
                entidad = dt.Rows.Cast<DataRow>().Select(dr => new ListadoImagenesEntidad
                {
                    ID_TIPO_FOTOS = dr["ID_TIPO_FOTOS"].ToString(),
                    Desc_Tipo = dr["Desc_Tipo"].ToString(),
                    ID_CAT_VISTA_IMAGENES = dr["ID_CAT_VISTA_IMAGENES"].ToString(),
                    Desc_Cat = dr["Desc_Cat"].ToString(),
                    ID_VISTA_IMAGENES = dr["ID_VISTA_IMAGENES"].ToString(),
                    ID_JATO = dr["ID_JATO"].ToString(),
                    IMG100 = dr["IMG100"].ToString(),
                    IMG200 = dr["IMG200"].ToString(),
                    IMG300 = dr["IMG300"].ToString(),
                    IMG400 = dr["IMG400"].ToString()
                }).ToList();
            }

            return entidad;
        }

        /// <summary>
        /// Runs the same query as SP_GET_VEHICULOS_05 but without the waiting-period notice.
        /// Instead, each vehicle gets its photos through SP_GET_VEHICULOS_PAISANO_IMG keyed by
        /// Vehicle_id, which costs one extra image query per row.
        /// </summary>
        public List<SalidaVehiculosPaisanoEntidad> SP_GET_VEHICULOS_05_I(ParametrosVehiculosPaisanoEntidad parametros)
        {
            try
            {
                var entidad = new List<SalidaVehiculosPaisanoEntidad>();
                var dt = new DaoVehiculosPaisano().SP_GET_VEHICULOS_05(parametros);

                if (dt.Rows.Count >= 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        entidad.Add(new SalidaVehiculosPaisanoEntidad
                        {
                            IdMarca = Convert.ToInt32(row["IdMarca"]),
                            IdModelo = Convert.ToInt32(row["IdModelo"]),
                            IdVersion = Convert.ToInt32(row["IdVersion"]),
                            Precio = row["Precio"].ToString(),
                            Vehicle_id = row["Vehicle_id"].ToString(),
                            DescModelo = row["DescModelo"].ToString(),
                            DescModeloLocal = row["DescModeloLocal"].ToString(),
                            DescVersion = row["DescVersion"].ToString(),
                            DescVersionLocal = row["DescVersionLocal"].ToString(),
                            Anio = row["Anio"].ToString(),
                            BodyType = row["BodyType"].ToString(),
                            NumberDoors = row["NumberDoors"].ToString(),
                            DescMarca = row["DescMarca"].ToString(),
                            DrivenWeels = row["DrivenWheels"].ToString(),
                            CabType = string.IsNullOrEmpty(row["CabType"].ToString()) ? " " : row["CabType"].ToString(),
                            IdEstilo = Convert.ToInt32(row["IdEstilo"]),
                            CveEvtato = Convert.ToInt32(row["CveEvtato"]),
                            Sts = row["sts"].ToString().Trim(), 
                            DetalleFotos = SP_GET_VEHICULOS_PAISANO_IMG(row["Vehicle_id"].ToString())
                        });
                    }
                }

                return entidad;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Splits the image rows for one vehicle id into Interiores and Exteriores by an exact,
        /// case-sensitive match on Desc_Tipo, and drops rows with any other type.
        /// </summary>
        private ListaDatosImagenes SP_GET_VEHICULOS_PAISANO_IMG(string Jato)
        {
            ListaDatosImagenes objImagenes = new ListaDatosImagenes();
            List<DetalleImagenes> listaDetalleInte = new List<DetalleImagenes>();
            List<DetalleImagenes> listaDetalleExte = new List<DetalleImagenes>();

            try
            {
                var dt = new DaoVehiculosPaisano().F_ListadoImagenes(Jato);

                if (dt.Rows.Count >= 1)
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if ("Interiores" == row["Desc_Tipo"].ToString())
                        {
                            listaDetalleInte.Add(new DetalleImagenes
                            {
                                Desc_Cat = row["Desc_Cat"].ToString(),
                                ID_CAT_VISTA_IMAGENES = row["ID_CAT_VISTA_IMAGENES"].ToString(),
                                ID_VISTA_IMAGENES = row["ID_VISTA_IMAGENES"].ToString(),
                                IMG100 = row["IMG100"].ToString(),
                                IMG200 = row["IMG200"].ToString(),
                                IMG300 = row["IMG300"].ToString(),
                                IMG400 = row["IMG400"].ToString()
                            });
                            // Reassigning the same list on each match has no further effect.
                            // Interiores is set only when at least one interior row exists and
                            // otherwise keeps whatever the new ListaDatosImagenes holds.
                            objImagenes.Interiores = listaDetalleInte;
                        }
                        else if ("Exteriores" == row["Desc_Tipo"].ToString())
                        {

                            listaDetalleExte.Add(new DetalleImagenes
                            {

                                Desc_Cat = row["Desc_Cat"].ToString(),
                                ID_CAT_VISTA_IMAGENES = row["ID_CAT_VISTA_IMAGENES"].ToString(),
                                ID_VISTA_IMAGENES = row["ID_VISTA_IMAGENES"].ToString(),
                                IMG100 = row["IMG100"].ToString(),
                                IMG200 = row["IMG200"].ToString(),
                                IMG300 = row["IMG300"].ToString(),
                                IMG400 = row["IMG400"].ToString()
                            });
                            // Exteriores is likewise assigned only when an exterior row is found.
                            objImagenes.Exteriores = listaDetalleExte;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            return objImagenes;
        }
    }
}
