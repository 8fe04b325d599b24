/*
 * One state or zone row. Tests read ID_ESTADO and E_NOMBRE from states, and ID_ZONA and Z_NOMBRE
 * from zones.
 */
namespace Entidad.General
{
    public class ParametrosEstadoZona
    {
        public int ID_ESTADO { get; set; }
        public string E_NOMBRE { get; set; }
        public string ID_ZONA { get; set; }
        public string Z_NOMBRE { get; set; }
    }
}
