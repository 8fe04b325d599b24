/*
 * Prints three lookups from the configured database: the brand list, the versions of every model
 * of the first brand with their size-300 photo URL, and the branches of state 9 in every zone.
 * Each call builds its own business object, and nothing is shared between the calls.
 */
using System;
using Business.Autos;
using Business.General;
using Entidad.Autos;
using Entidad.General;

namespace Example
{
    // Calls a few of the jobs as a page of the site would, and prints what they return.
    public class Program
    {
        public static void Main()
        {
            var marcas = new BusinessMarcasSitio().SP_GET_MarcasSitio(new ParametrosMarcasSitioEntidad());
            Console.WriteLine("Marcas:");
            foreach (var marca in marcas)
                Console.WriteLine("  " + marca.IdMarca + " " + marca.DesMarcLocal);

            // marcas[0] needs at least one brand, so an empty brand list makes this line fail
            // before the catalogue is printed.
            Console.WriteLine("Catalogo de " + marcas[0].DesMarcLocal + ":");
            // An empty IdModelo asks for all models of the brand. UrlImg is the prefix that the
            // photo paths are appended to.
            var parametros = new ParametrosVehiculosPaisanoEntidad { IdMarca = marcas[0].IdMarca.ToString(), IdModelo = "", UrlImg = "http://www.fotos-vehiculos.example/PHOTOS/" };
            foreach (var version in new BusinessVehiculosPaisano().F_GET_VEHICULOS_SITMAR(parametros))
                Console.WriteLine("  " + version.DescModelo + " " + version.DescVersion + " " + version.Anio + " $" + version.Precio + " " + version.UrlImg300);

            Console.WriteLine("Sucursales del estado 9:");
            // An empty Zona_suc returns every zone of the state.
            foreach (var sucursal in new BusinessTbl_Sucursales().SP_GET_Tbl_Sucursales(new ParametrosTbl_SucursalesEntidad { Edo_suc = "9", Zona_suc = "" }))
                Console.WriteLine("  " + sucursal.CveSuc + " " + sucursal.Nom_suc + ", " + sucursal.Domicilio_suc + ", zona " + sucursal.Zona_suc);
        }
    }
}
