using System.Configuration;
using System.Windows;
using ERP.Formulario;
using xCore;

namespace ERP
{
    /// <summary>
    /// Lógica de interacción para App.xaml
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Pasa la configuración de App.config a uSistema, carga las tablas del sistema y abre la
        /// búsqueda principal.
        /// </summary>
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            uSistema.cadenaConexion = ConfigurationManager.ConnectionStrings["ERP"].ConnectionString;
            uSistema.productivo = bool.Parse(ConfigurationManager.AppSettings["productivo"]);
            uSistema.coreConfig.ImageAdquireDeviceID = ConfigurationManager.AppSettings["ImageAdquireDeviceID"];
            uSistema.cargarTablasSistema();

            this.MainWindow = new fBuscar(new uParametroForm((int)fBuscar.modoBusqueda.mainWindow, "mainWindow"));
            this.MainWindow.Show();
        }
    }
}
