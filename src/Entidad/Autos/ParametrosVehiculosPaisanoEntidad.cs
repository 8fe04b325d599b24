/*
 * Brand and model filter for vehicle queries, plus the prefix for photo URLs.
 */
namespace Entidad.Autos
{
    public class ParametrosVehiculosPaisanoEntidad
    {
        public string IdMarca { get; set; }
        public string IdModelo { get; set; }
        public string UrlImg { get; set; }
    }
}
