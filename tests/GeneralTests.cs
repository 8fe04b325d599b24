/*
 * Checks the branch, state, zone and job-opening queries against the data that the expected values
 * describe. The branch tests show that an empty zone widens the search to the whole state. The
 * state and zone lists must include only entries that have branches. The opening tests check the
 * summary list and the detail lookup, including ids that must return nothing.
 */
using System.Linq;
using Business.General;
using Entidad.General;
using Xunit;

namespace Tests
{
    public class GeneralTests
    {
        /// <summary>
        /// Under xUnit each test gets its own instance.
        /// </summary>
        private readonly BusinessTbl_Sucursales sucursales = new BusinessTbl_Sucursales();

        [Fact]
        public void Sucursales_DelEstadoYZona_YVacioEsTodas()
        {
            // State 9 with zone C has exactly one branch, so Assert.Single returns it.
            var centro = Assert.Single(sucursales.SP_GET_Tbl_Sucursales(new ParametrosTbl_SucursalesEntidad { Edo_suc = "9", Zona_suc = "C" }));
            Assert.Equal("1 S01 Insurgentes 03100 https://mapas.example/1", string.Join(" ", centro.IdSsuc, centro.CveSuc, centro.Nom_suc, centro.Cp_suc, centro.UrlMapa));

            // An empty Zona_suc returns both branches of state 9, one more than zone C alone.
            var estado = sucursales.SP_GET_Tbl_Sucursales(new ParametrosTbl_SucursalesEntidad { Edo_suc = "9", Zona_suc = "" });
            Assert.Equal(new[] { "Insurgentes", "Lindavista" }, estado.Select(s => s.Nom_suc));
        }

        [Fact]
        public void Estados_SoloLosQueTienenSucursal()
        {
            Assert.Equal(new[] { "9 Ciudad de Mexico", "15 Estado de Mexico" }, sucursales.F_GET_Tbl_SucursalesEdos().Select(e => e.ID_ESTADO + " " + e.E_NOMBRE));
        }

        [Fact]
        public void Zonas_SoloLasQueTienenSucursal()
        {
            Assert.Equal(new[] { "C Centro", "N Norte" }, sucursales.F_GET_Tbl_ZONAS_Sucursales_Actuales().Select(z => z.ID_ZONA + " " + z.Z_NOMBRE));
        }

        [Fact]
        public void Periodos_SoloVacantesActivasDeLaEmpresa()
        {
            // Only openings 1 and 4 are expected in the summary list.
            Assert.Equal(new[] { "1 Asesor de ventas", "4 Gerente de sucursal" }, new BusinessVacantes().Periodos().Select(v => v.idvacante + " " + v.Puesto));
        }

        [Fact]
        public void DetalleVacante_PorId_YSinIdNumericoVacio()
        {
            var vacantes = new BusinessVacantes();

            var detalle = Assert.Single(vacantes.Obtener_DetalleVacante(new VacantesDetalleEntidad { idvacante = "4" }));
            Assert.Equal("Gerente de sucursal 30000 Auto", string.Join(" ", detalle.Puesto, detalle.sPropuesto, detalle.ConAdicionales));
            // An id that is not a plain number must return no rows, not every opening.
            Assert.Empty(vacantes.Obtener_DetalleVacante(new VacantesDetalleEntidad { idvacante = "4 OR 1=1" }));
            // Opening 3 has no detail, which matches its absence from Periodos.
            Assert.Empty(vacantes.Obtener_DetalleVacante(new VacantesDetalleEntidad { idvacante = "3" }));
        }
    }
}
