/*
 * Checks the vehicle business calls against the data that the expected values describe: the
 * brands, version lists per brand and model, photo URLs, waiting notices and photo grouping. Each
 * test runs a stored procedure through BusinessVehiculosPaisano or BusinessMarcasSitio and checks
 * how its rows were mapped. The expectations assume brand 1 has models 10 and 11 and brand 9 has
 * no models.
 */
using System.Linq;
using Business.Autos;
using Entidad.Autos;
using Xunit;

namespace Tests
{
    public class AutosTests
    {
        /// <summary>
        /// xUnit makes a new test class instance for each test, so this object is never shared
        /// between tests.
        /// </summary>
        private readonly BusinessVehiculosPaisano vehiculos = new BusinessVehiculosPaisano();

        /// <summary>
        /// The short UrlImg keeps the expected URLs predictable. An empty idModelo asks for every
        /// model of the brand.
        /// </summary>
        private static ParametrosVehiculosPaisanoEntidad Modelo(string idMarca, string idModelo)
        {
            return new ParametrosVehiculosPaisanoEntidad { IdMarca = idMarca, IdModelo = idModelo, UrlImg = "http://img/" };
        }

        [Fact]
        public void MarcasSitio_DaLasMarcasDeLaBase()
        {
            var marcas = new BusinessMarcasSitio().SP_GET_MarcasSitio(new ParametrosMarcasSitioEntidad());

            Assert.Equal(new[] { "1 Nissan", "2 Toyota" }, marcas.Select(m => m.IdMarca + " " + m.DesMarcLocal));
        }

        [Fact]
        public void Sitmar_DaLasVersionesDeTodosLosModelosDeLaMarcaConSusFotos()
        {
            var versiones = vehiculos.F_GET_VEHICULOS_SITMAR(Modelo("1", ""));

            // Versions from both models of brand 1 come in this order. Versions without a cab part
            // get shorter names such as 4SD and 4SD-4, and their CabType holds a single space.
            Assert.Equal(new[] { "4SD", "4SD-4", "2PU-4-C", "4PU-L" }, versiones.Select(v => v.NomImg));
            Assert.Equal(new[] { " ", " ", "C", "L" }, versiones.Select(v => v.CabType));
            // Index 2 is version 110, the first version of model 11.
            var frontier = versiones[2];
            Assert.Equal(110, frontier.IdVersion);
            Assert.Equal("NISSAN", frontier.DescMarca);
            Assert.Equal("NP300 Frontier", frontier.DescModelo);
            // Built as UrlImg + PHOTO100 + fixed folder + DescMarca/DescModelo/Anio + NomImg +
            // .jpg. The space in the model name is kept as is.
            Assert.Equal("http://img/PHOTO100/SSCMEX/NISSAN/NP300 Frontier/2025/2PU-4-C.jpg", frontier.UrlImg100);
            Assert.Equal("http://img/PHOTO300/SSCMEX/NISSAN/NP300 Frontier/2025/2PU-4-C.jpg", frontier.UrlImg300);
        }

        [Fact]
        public void Sitmar_ConModeloDaSoloEseModelo_YSinModelosNada()
        {
            Assert.Equal(new[] { 110, 111 }, vehiculos.F_GET_VEHICULOS_SITMAR(Modelo("1", "11")).Select(v => v.IdVersion));
            // Brand 9 has no models, so the result must be an empty list; Assert.Empty would fail
            // on null.
            Assert.Empty(vehiculos.F_GET_VEHICULOS_SITMAR(Modelo("9", "")));
        }

        [Fact]
        public void Vehiculos05_PoneLaCartaDeEsperaSoloConDias()
        {
            var versiones = vehiculos.SP_GET_VEHICULOS_05(Modelo("1", "11"));

            // Model 11 gives keys 1003 and 1004. Only 1003 has waiting days (45), so only its
            // CartaEspera is filled.
            Assert.Equal(new[] { 1003, 1004 }, versiones.Select(v => v.CveEvtato));
            // The notice begins with an HTML entity and puts the day count inside fixed text.
            Assert.Equal("&#187; Este Vehículo tiene una carta de espera de 45 días a partir de la autorización de su adquisición.", versiones[0].CartaEspera);
            Assert.Equal("", versiones[1].CartaEspera);
            Assert.Equal("A", versiones[0].Sts);
            Assert.Equal("NP300 Frontier", versiones[0].DescModeloLocal);
        }

        [Fact]
        public void VehiculosPaisano_DaLasVersionesDelModelo()
        {
            var versiones = vehiculos.SP_GET_VEHICULOS_PAISANO(Modelo("1", "10"));

            // Precio is a string, so it is compared as plain digits with no formatting.
            Assert.Equal(new[] { "100 1001 389900", "101 1002 459900" }, versiones.Select(v => v.IdVersion + " " + v.CveEvtato + " " + v.Precio));
            // ActivoPaisano keeps each version's numeric flag: 0 for the first version and 1 for
            // the second.
            Assert.Equal(new[] { 0, 1 }, versiones.Select(v => v.ActivoPaisano));
        }

        [Fact]
        public void UrlImagenes_DaLasCuatroMedidas()
        {
            // The last four arguments appear in order in the name 4SD-4-L, and the expected list
            // repeats that same path for each of the four sizes.
            var urls = vehiculos.F_UrlImagenes("NISSAN", "Sentra", "2026", "4", "SD", "4", "L");

            Assert.Equal(new[] { 100, 200, 300, 400 }.Select(m => "http://www.fotos-vehiculos.example/PHOTOS/PHOTO" + m + "/SSCMEX/NISSAN/Sentra/2026/4SD-4-L.jpg"), urls);
        }

        [Fact]
        public void Vehiculos10_DaLaVersionDeLaClave()
        {
            // Assert.Single fails unless exactly one version matches the key.
            var version = Assert.Single(vehiculos.SP_GET_VEHICULOS_10(new ParametrosClaveEvtato { CveEvtato = "1003" }));

            // Key 1003 belongs to version 110, which matches the model 11 data used above.
            Assert.Equal("110 FRONTIER CHASIS FRONTIER NISSAN 2025 A", string.Join(" ", version.IdVersion, version.DescVersion, version.DescModelo, version.DescMarca, version.Anio, version.sts));
        }

        [Fact]
        public void ListaImagenes_DaLasFotosDelVehiculo()
        {
            // The type argument sets which entity each row is mapped to. J100 has three photos, in
            // this order.
            var fotos = vehiculos.F_ListaImagenes<ListadoImagenesEntidad>("J100");

            Assert.Equal(new[] { "Tablero", "Frente", "Asientos" }, fotos.Select(f => f.Desc_Cat));
            // The IMG fields hold bare file names, not full URLs.
            Assert.Equal("e1-400.jpg", fotos[1].IMG400);
        }

        [Fact]
        public void Vehiculos05I_SeparaLasFotosInterioresYExteriores()
        {
            // The _I variant fills DetalleFotos. The first version of model 10 has two interior
            // photos and one exterior photo.
            var versiones = vehiculos.SP_GET_VEHICULOS_05_I(Modelo("1", "10"));

            var fotos = versiones[0].DetalleFotos;
            Assert.Equal(new[] { "i1-100.jpg", "i2-100.jpg" }, fotos.Interiores.Select(f => f.IMG100));
            Assert.Equal("Frente", Assert.Single(fotos.Exteriores).Desc_Cat);
            // A version with no interior photos leaves Interiores null, not an empty list.
            Assert.Null(versiones[1].DetalleFotos.Interiores);
        }
    }
}
