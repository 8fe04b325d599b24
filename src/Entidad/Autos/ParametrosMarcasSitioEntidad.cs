/*
 * Carries no values; callers pass a new instance to request the brands.
 */
namespace Entidad.Autos
{
    public class ParametrosMarcasSitioEntidad
    {
    }
}
