// Stand-in for the image capture device (a camera) that ufImageAdquire reads from: no device can
// be had here, so it gives a blank frame of the size asked for, whatever the device id.
using System.Drawing;

namespace xCore.Formulario
{
    public static class uDispositivoCaptura
    {
        public static Image capturar(string idDispositivo, int ancho, int alto)
        {
            return new Bitmap(ancho, alto);
        }
    }
}
