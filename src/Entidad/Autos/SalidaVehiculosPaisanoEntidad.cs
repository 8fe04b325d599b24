/*
 * One version returned by the vehicle queries: ids, descriptions, price, photo name and URLs, and
 * an optional photo grouping and waiting notice.
 */
using System.Collections.Generic;

namespace Entidad.Autos
{
    public class SalidaVehiculosPaisanoEntidad
    {
        public int IdMarca { get; set; }
        public int IdModelo { get; set; }
        public int IdVersion { get; set; }
        public int CveEvtato { get; set; }
        public int IdEstilo { get; set; }
        public int ActivoPaisano { get; set; }
        /// <summary>
        /// Tests read this from SP_GET_VEHICULOS_05_I results.
        /// </summary>
        public ListaDatosImagenes DetalleFotos { get; set; }
        public string Vehicle_id { get; set; }
        public string DescMarca { get; set; }
        public string DescModelo { get; set; }
        public string DescModeloLocal { get; set; }
        public string DescVersion { get; set; }
        public string DescVersionLocal { get; set; }
        public string Anio { get; set; }
        public string BodyType { get; set; }
        public string NumberDoors { get; set; }
        public string DrivenWeels { get; set; }
        public string CabType { get; set; }
        public string Precio { get; set; }
        public string Sts { get; set; }
        public string intNumProd { get; set; }
        public string MinimoPrec { get; set; }
        public string MaximoPrec { get; set; }
        /// <summary>
        /// Tests expect UrlImg, then PHOTO100 or PHOTO300, a fixed folder, brand, model, year, and
        /// NomImg with .jpg added.
        /// </summary>
        public string UrlImg100 { get; set; }
        public string UrlImg300 { get; set; }
        /// <summary>
        /// Tests expect names such as 4SD or 2PU-4-C, without the extension.
        /// </summary>
        public string NomImg { get; set; }
        /// <summary>
        /// Tests expect a sentence with the waiting days when a version has them, and an empty
        /// string otherwise.
        /// </summary>
        public string CartaEspera { get; set; }
    }
}
