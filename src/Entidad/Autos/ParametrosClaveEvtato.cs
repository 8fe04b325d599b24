/*
 * Holds one version's identifiers and descriptions. SP_GET_VEHICULOS_10 reads only CveEvtato from
 * it, so the other fields can stay unset.
 */
namespace Entidad.Autos
{
    public class ParametrosClaveEvtato
    {
        public string IdMarca { get; set; }
        public string IdModelo { get; set; }
        public string IdVersion { get; set; }
        public string DescMarca { get; set; }
        public string DescModelo { get; set; }
        public string DescVersion { get; set; }
        public string Anio { get; set; }
        public string CveEvtato { get; set; }
        public string sts { get; set; }
    }
}
