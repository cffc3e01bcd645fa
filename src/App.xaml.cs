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
        /// Puts the settings of App.config into uSistema, loads the system tables and opens the main
        /// search.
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
