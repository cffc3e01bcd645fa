/*
 * Tests the master-data classes against erp_test. The static constructor seeds each system table
 * with one row marked deleted and one with a null mark, and adds one full Empresa. One test
 * reloads the system tables and filters them as the controls do. Another loads that Empresa and
 * then an id that does not exist.
 */
using System;
using System.Linq;
using ERP.Clase.Maestros;
using xCore;
using Xunit;

namespace ERP.Tests
{
    public class cMaestrosTests
    {
        static cMaestrosTests()
        {
            uSistema.cadenaConexion = cConexionTest.cadena;
            // These inserts give no column list, so the values follow the tables' column order,
            // which ends with marcaBorrado; 1 marks a row deleted.
            uSistema.ejecutarConsulta("insert into TipoContacto values ('T_BORR', 'Borrado', 1), ('T_NULL', 'Sin marca', null)");
            uSistema.ejecutarConsulta("insert into EntidadBancaria values (9101, 'Borrado', 1), (9102, 'Sin marca', null)");
            uSistema.ejecutarConsulta("insert into Pais values (9201, 'Borrado', 1), (9202, 'Sin marca', null)");
            uSistema.ejecutarConsulta("insert into Empresa values (9301, '2020-01-02', 'B12', 'Razon', 'Comercial', 'Calle 1', 'Vigo', 'Pontevedra', '36201', 1, '1999-12-31')");
        }

        /// <summary>
        /// The filter and sort that the controls use on the system tables.
        /// </summary>
        static System.Data.DataRow[] noBorradas(string tabla, string orden)
        {
            // isnull(marcaBorrado,0)=0 keeps rows whose mark is null or 0, so T_NULL stays and
            // T_BORR, marked 1, goes; the second argument sorts by the named column.
            return uSistema.ds_Sistema.Tables[tabla].Select("isnull(marcaBorrado,0)=0", orden);
        }

        [Fact]
        public void tablasDelSistema_elFiltroDeLosControlesDejaFueraLoBorrado()
        {
            // The reload must follow the seeding inserts, which the static constructor runs first;
            // ds_Sistema is replaced as a whole.
            uSistema.cargarTablasSistema();

            var tipos = noBorradas("TipoContacto", "tipoContacto").Select(cTipoContacto.row2cTipoContacto).Select(x => x.idTipoContacto).ToList();
            Assert.Contains("T_NULL", tipos);
            Assert.DoesNotContain("T_BORR", tipos);

            var entidades = noBorradas("EntidadBancaria", "nombreEntidad").Select(cEntidadBancaria.row2cEntidadBancaria).Select(x => x.id).ToList();
            Assert.Contains(9102L, entidades);
            Assert.DoesNotContain(9101L, entidades);

            var paises = noBorradas("Pais", "Descripcion").Select(cPais.row2cPais).Select(x => x.id).ToList();
            Assert.Contains(9202L, paises);
            Assert.DoesNotContain(9201L, paises);
        }

        [Fact]
        public void cargar_daLaFilaDeEseId_oDejaLaEmpresaVacia()
        {
            cEmpresa empresa = new cEmpresa();
            empresa.cargar(9301);
            Assert.Equal((9301L, "B12", "Razon", "Comercial", "Calle 1", "Vigo", "Pontevedra", "36201", (long?)1),
                (empresa.id, empresa.cif, empresa.razonSocial, empresa.nombreComercial, empresa.domicilioFiscal, empresa.poblacion, empresa.provincia, empresa.codigoPostal, empresa.idPais));
            Assert.Equal(new DateTime(2020, 1, 2), empresa.fechaAlta);
            Assert.Equal(new DateTime(1999, 12, 31), empresa.fechaCreacion);

            cEmpresa vacia = new cEmpresa();
            // No row has id -1, so the loop in cargar never runs and the new object keeps its
            // defaults: 0 and nulls.
            vacia.cargar(-1);
            Assert.Equal((0L, null, null), (vacia.id, vacia.razonSocial, vacia.idPais));
        }
    }
}
