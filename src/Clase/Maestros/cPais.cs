/*
 * A country's id and description, made from one Pais row. A DBNull Descripcion becomes null, but a
 * DBNull id throws.
 */
using System;
using System.Data;

namespace ERP.Clase.Maestros
{
    public class cPais
    {
        public Int64 id { get; set; }
        public string Descripcion { get; set; }

        public static cPais row2cPais(DataRow row)
        {
            return new cPais { id = Convert.ToInt64(row["id"]), Descripcion = row["Descripcion"] as string };
        }
    }
}
