/*
 * Plain data for one contact: its type id, the contact text and notes.
 */
namespace ERP.Clase.Maestros
{
    public class cContacto
    {
        public string idTipoContacto { get; set; }
        public string contacto { get; set; }
        public string observaciones { get; set; }
    }
}
