/*
 * A contact type read from one TipoContacto row. Both columns go through as string, so DBNull or a
 * non-string value becomes null.
 */
using System.Data;

namespace ERP.Clase.Maestros
{
    public class cTipoContacto
    {
        public string idTipoContacto { get; set; }
        public string tipoContacto { get; set; }

        public static cTipoContacto row2cTipoContacto(DataRow row)
        {
            return new cTipoContacto { idTipoContacto = row["idTipoContacto"] as string, tipoContacto = row["tipoContacto"] as string };
        }
    }
}
