using System;
using System.Data;
using Npgsql;
using xCore;

namespace ERP.Clase.Maestros
{
    /// <summary>
    /// Dates take null, as an empty DatePicker gives. The fotografia is not kept in the database.
    /// </summary>
    public class cEmpresa
    {
        public Int64 id { get; set; }
        public DateTime? fechaAlta { get; set; }
        public string cif { get; set; }
        public string razonSocial { get; set; }
        public string nombreComercial { get; set; }
        public string domicilioFiscal { get; set; }
        public string poblacion { get; set; }
        public string provincia { get; set; }
        public string codigoPostal { get; set; }
        public Int64? idPais { get; set; }
        public DateTime? fechaCreacion { get; set; }
        public System.Drawing.Image fotografia { get; set; }

        /// <summary>
        /// Loads the Empresa row of that id; an id that is not there leaves the empresa as it was.
        /// </summary>
        public void cargar(Int64 id_)
        {
            foreach (DataRow row in uSistema.ejecutarConsulta("select * from Empresa where id = @id", new NpgsqlParameter("id", id_)).Rows)
            {
                id = Convert.ToInt64(row["id"]);
                fechaAlta = row["fechaAlta"] as DateTime?;
                cif = row["cif"] as string;
                razonSocial = row["razonSocial"] as string;
                nombreComercial = row["nombreComercial"] as string;
                domicilioFiscal = row["domicilioFiscal"] as string;
                poblacion = row["poblacion"] as string;
                provincia = row["provincia"] as string;
                codigoPostal = row["codigoPostal"] as string;
                idPais = row["idPais"] as Int64?;
                fechaCreacion = row["fechaCreacion"] as DateTime?;
            }
        }
    }
}
