/*
 * A bank entity's id and name. row2cEntidadBancaria builds one from a row, and a DBNull name
 * becomes null while a DBNull id throws.
 */
using System;
using System.Data;

namespace ERP.Clase.Maestros
{
    public class cEntidadBancaria
    {
        public Int64 id { get; set; }
        public string nombreEntidad { get; set; }

        public static cEntidadBancaria row2cEntidadBancaria(DataRow row)
        {
            return new cEntidadBancaria { id = Convert.ToInt64(row["id"]), nombreEntidad = row["nombreEntidad"] as string };
        }
    }
}
