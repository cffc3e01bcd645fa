using System;
using System.Drawing.Imaging;
using System.IO;

namespace xCore
{
    public static class xComun
    {
        /// <summary>
        /// The picture's bytes as PNG: a Bitmap made in memory cannot be saved in its own format.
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
        /// The words of the text split on spaces, with no empty pieces, so a blank text gives none.
        /// </summary>
        public static string[] partirStringEnXpedazosPorEspacios(string texto)
        {
            return texto.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
