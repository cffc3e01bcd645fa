/*
 * Takes one picture of the given size from the device with the held id and hands it back through
 * the caller's Deleg_param_retorn before closing: Capturar puts it in Objeto with Cancelo false,
 * Cancelar sets only Cancelo true.
 */
using System.Windows;

namespace xCore.Formulario
{
    /// <summary>
    /// Takes a picture of ancho x alto from the capture device and hands it back as Objeto through
    /// Deleg_param_retorn.
    /// </summary>
    public partial class ufImageAdquire : Window
    {
        uParametroForm paramForm;
        int ancho;
        int alto;
        string idDispositivo;

        public ufImageAdquire(uParametroForm paramForm_, int ancho_, int alto_, string idDispositivo_)
        {
            InitializeComponent();
            paramForm = paramForm_;
            ancho = ancho_;
            alto = alto_;
            idDispositivo = idDispositivo_;
        }

        private void btn_Capturar_Click(object sender, RoutedEventArgs e)
        {
            paramForm.Objeto = uDispositivoCaptura.capturar(idDispositivo, ancho, alto);
            paramForm.Cancelo = false;
            // The caller is called back before Close, while this window is still open.
            paramForm.Deleg_param_retorn(paramForm);
            this.Close();
        }

        private void btn_Cancelar_Click(object sender, RoutedEventArgs e)
        {
            // Objeto keeps whatever it held, so callers must check Cancelo first.
            paramForm.Cancelo = true;
            paramForm.Deleg_param_retorn(paramForm);
            this.Close();
        }
    }
}
