/*
 * One opening in the summary list. Tests read idvacante and Puesto from Periodos.
 */
namespace Entidad.General
{
    public class VacantesEntidad
    {
        public string FechaReg { get; set; }
        public string Puesto { get; set; }
        public string idvacante { get; set; }
        public string ZonaTrabajo { get; set; }
    }
}
