/*
 * Plain data for one bank account: its id, the bank entity's id, branch, IBAN, SWIFT code and
 * notes.
 */
using System;

namespace ERP.Clase.Maestros
{
    public class cCuentaBancaria
    {
        public Int64 id { get; set; }
        public Int64 idEntidadBancaria { get; set; }
        public string sucursal { get; set; }
        public string IBAN { get; set; }
        public string SWIFT { get; set; }
        public string observaciones { get; set; }
    }
}
