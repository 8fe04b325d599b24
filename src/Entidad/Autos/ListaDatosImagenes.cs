/*
 * A version's photos, split into interior and exterior lists. Tests expect Interiores to be null
 * when there are none.
 */
using System.Collections.Generic;

namespace Entidad.Autos
{
    public class ListaDatosImagenes
    {
        public List<DetalleImagenes> Interiores { get; set; }
        public List<DetalleImagenes> Exteriores { get; set; }
    }
}
