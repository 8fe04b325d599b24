/*
 * Detail of one opening. As a query, only idvacante is read, and tests expect nothing back for a
 * non-numeric id or for an opening that Periodos does not list.
 */
namespace Entidad.General
{
    public class VacantesDetalleEntidad
    {
        public string idvacante { get; set; }
        public string Puesto { get; set; }
        public string DescPuesto { get; set; }
        public string Edad { get; set; }
        public string EdoCivil { get; set; }
        public string Sexo { get; set; }
        public string Escolaridad { get; set; }
        public string sPropuesto { get; set; }
        public string TContrato { get; set; }
        public string Experiencia { get; set; }
        public string ZonaTrabajo { get; set; }
        public string ConAdicionales { get; set; }
    }
}
