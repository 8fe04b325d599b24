/*
 * Checks that the generic group query maps the selected columns onto the properties with the same
 * names. A null column must stay null, and a nullable int must be filled.
 */
using System.Linq;
using Business.Casa;
using Entidad.Casa;
using Xunit;

namespace Tests
{
    public class CasaTests
    {
        [Fact]
        public void DsBicGrupo_LlenaLaEntidad_YNullQuedaNull()
        {
            var grupos = new BusinessBic().F_DsBic_Grupo<GrupoEntidad>("SELECT IdGrupo, Grupo FROM Grupos ORDER BY IdGrupo");

            Assert.Equal(2, grupos.Count);
            Assert.Equal("1 Grupo Casa Uno", grupos[0].IdGrupo + " " + grupos[0].Grupo);
            Assert.Null(grupos[1].Grupo);
            // Reading into int? checks that the same query also maps into a nullable target.
            var ids = new BusinessBic().F_DsBic_Grupo<GrupoConIdNulable>("SELECT IdGrupo FROM Grupos ORDER BY IdGrupo");
            Assert.Equal(new int?[] { 1, 2 }, ids.Select(g => g.IdGrupo));
        }

        public class GrupoConIdNulable
        {
            public int? IdGrupo { get; set; }
        }
    }
}
