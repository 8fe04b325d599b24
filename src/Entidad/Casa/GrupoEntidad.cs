/*
 * One row of the group query. Tests expect Grupo to stay null when its column is null.
 */
namespace Entidad.Casa
{
    public class GrupoEntidad
    {
        public int IdGrupo { get; set; }
        public string Grupo { get; set; }
    }
}
