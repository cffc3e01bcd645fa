using System;
using System.Drawing.Imaging;
using System.IO;

namespace xCore
{
    public static class xComun
    {
        /// <summary>
        /// Los bytes de la imagen en PNG: un Bitmap hecho en memoria no se guarda en su propio formato.
        /// </summary>
        public static byte[] imageToByteArray(System.Drawing.Image imagen)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                imagen.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Las palabras del texto separadas por espacios, sin piezas vacías.
        /// </summary>
        public static string[] partirStringEnXpedazosPorEspacios(string texto)
        {
            return texto.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
