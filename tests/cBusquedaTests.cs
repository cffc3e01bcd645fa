/*
 * A static constructor points uSistema at the test database and inserts one Persona and one
 * Empresa. Each theory case pulls one query out of fBuscar's source, runs it, and checks which
 * tipo values come back and how the columns of those two rows are filled. A last fact checks
 * xComun's word splitting.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using ERP.Clase;
using xCore;
using Xunit;

namespace ERP.Tests
{
    /// <summary>
    /// fBuscar's three queries, read from its source (a Window can't be loaded here), through
    /// cBusquedaCRM_.BuscarMuchosCriterioList against erp_test.
    /// </summary>
    public class cBusquedaTests
    {
        static cBusquedaTests()
        {
            uSistema.cadenaConexion = cConexionTest.cadena;
            // The nie has spaces around it and apellido is null, so the criterio assertion below
            // pins down how the query treats both.
            uSistema.ejecutarConsulta("insert into Persona (id, nie, nombre, apellido) values (9001, ' X123 ', 'Ana', null)");
            uSistema.ejecutarConsulta("insert into Empresa (id, cif, razonSocial, nombreComercial) values (9002, 'B99', 'Acme SL', 'Acme')");
        }

        static string consulta(string nombre)
        {
            // The lazy match stops at the first quote followed by a semicolon, so a doubled quote
            // inside the verbatim query stays doubled.
            return Regex.Match(File.ReadAllText("fBuscar.xaml.cs"), nombre + @" = @""(.*?)"";", RegexOptions.Singleline).Groups[1].Value;
        }

        [Theory]
        [InlineData("queryPersona", true, false)]
        [InlineData("queryEmpresa", false, true)]
        [InlineData("queryMain", true, true)]
        public void cadaConsultaDaSusTiposConSuCriterio(string query, bool personas, bool empresas)
        {
            var lista = cBusquedaCRM_.BuscarMuchosCriterioList(consulta(query));

            var persona = lista.SingleOrDefault(x => x.tipo == "Persona" && x.id == 9001);
            var empresa = lista.SingleOrDefault(x => x.tipo == "Empresa" && x.id == 9002);
            Assert.Equal(personas, lista.Any(x => x.tipo == "Persona"));
            Assert.Equal(empresas, lista.Any(x => x.tipo == "Empresa"));
            if (personas)
            {
                Assert.Equal(("Ana", null, "9001 X123 Ana "), (persona.nombre, persona.apellido, persona.criterio));
            }
            if (empresas)
            {
                // For an Empresa the query puts the cif in nif, and the razonSocial and
                // nombreComercial in nombre and apellido.
                Assert.Equal(("B99", "Acme SL", "Acme", "9002 B99 Acme SL Acme"), (empresa.nif, empresa.nombre, empresa.apellido, empresa.criterio));
            }
        }

        [Fact]
        public void partirStringEnXpedazosPorEspacios_dejaFueraLosPedazosVacios()
        {
            Assert.Equal(new[] { "ANA", "12" }, xComun.partirStringEnXpedazosPorEspacios("  ANA   12 "));
            Assert.Empty(xComun.partirStringEnXpedazosPorEspacios("   "));
        }
    }
}
