/*
 * One photo row for an idJato value, with its type and category and one file name for each of four
 * sizes. Tests read Desc_Cat and IMG400 from it.
 */
namespace Entidad.Autos
{
    public class ListadoImagenesEntidad
    {
        public string ID_TIPO_FOTOS { get; set; }
        public string Desc_Tipo { get; set; }
        public string ID_CAT_VISTA_IMAGENES { get; set; }
        public string Desc_Cat { get; set; }
        public string ID_VISTA_IMAGENES { get; set; }
        public string ID_JATO { get; set; }
        public string IMG100 { get; set; }
        public string IMG200 { get; set; }
        public string IMG300 { get; set; }
        public string IMG400 { get; set; }
    }
}
