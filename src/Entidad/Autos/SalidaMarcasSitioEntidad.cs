/*
 * One brand from the list: its numeric id and its DesMarcLocal text.
 */
namespace Entidad.Autos
{
    public class SalidaMarcasSitioEntidad
    {
        public string DesMarcLocal { get; set; }
        public int IdMarca { get; set; }
    }
}
