using System;
using System.Data;
using Npgsql;
using xCore;

namespace ERP.Clase.Maestros
{
    /// <summary>
    /// Las fechas admiten null, como un DatePicker vacío. La fotografía no se guarda en la base.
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
        /// Carga la fila de Empresa con ese id; si no está, la empresa queda como estaba.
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
