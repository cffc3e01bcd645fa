/*
 * Company form bound to a cEmpresa through DataContext. The default constructor builds the active
 * contact-type and country lists from the shared system dataset and starts with an empty cEmpresa,
 * which the other constructors either load by id or replace. The binding and the country combo's
 * source are set when the control loads, while setEmpresa rebinds immediately for later changes.
 * valida checks the two dates and the business name in order. The photo button opens a capture
 * window whose result comes back through metodoCallBack and is stored on the company.
 */
using ERP.Clase;
using ERP.Clase.Maestros;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using xCore.Formulario;
using Image = System.Drawing.Image;
using MessageBox = System.Windows.Forms.MessageBox;

namespace ERP.UserCtrl
{
    /// <summary>
    /// Lógica de interacción para ucEmpresa.xaml
    /// </summary>
    public partial class ucEmpresa : UserControl
    {
        private cEmpresa empresa;
        public cEmpresa Empresa
        {
            get { return empresa; }
            set { empresa = value; }
        }
         
        private List<cTipoContacto> listaTipoContacto;
        private List<cPais> listaPais;

        public ucEmpresa()
        {
            InitializeComponent();

            // no saltear esta instrucción del constructor por defecto
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                // Returns before reading the system dataset when in the designer, so the lists and
                // empresa stay null there.
                return;
            }

            bool productivo = xCore.uSistema.productivo;
            // Hidden keeps the layout space of the id label and field.
            if (productivo) { lblId.Visibility = Visibility.Hidden; id.Visibility = Visibility.Hidden; }

            listaTipoContacto = new List<cTipoContacto>();
            // Both lookups keep rows whose marcaBorrado is null or 0. Contact types are sorted by
            // tipoContacto and countries by Descripcion.
            foreach (DataRow row in xCore.uSistema.ds_Sistema.Tables["TipoContacto"].Select("isnull(marcaBorrado,0)=0", "tipoContacto").ToArray())
            {
                listaTipoContacto.Add(cTipoContacto.row2cTipoContacto(row));
            }

            listaPais = new List<cPais>();
            foreach (DataRow row in xCore.uSistema.ds_Sistema.Tables["Pais"].Select("isnull(marcaBorrado,0)=0", "Descripcion").ToArray())
            {
                listaPais.Add(cPais.row2cPais(row));
            }

            empresa = new cEmpresa();
        }


        /// <summary>
        /// Chains to the default constructor so the lookup lists and an empty cEmpresa are created
        /// first; an id that is not in Empresa leaves that empty cEmpresa.
        /// </summary>
        public ucEmpresa(Int64 id_) : this()
        {
            empresa.cargar(id_);
        }

        /// <summary>
        /// Chains to the default constructor too, so the combos get their lookup lists.
        /// </summary>
        public ucEmpresa(cEmpresa empresa_) : this()
        {
            // DataContext is not set here. Loaded binds to whichever cEmpresa the field holds at
            // that time.
            empresa = empresa_;
        }

        public void setEmpresa(cEmpresa empresa_)
        {
            empresa = empresa_;
            // Rebinds immediately, so a company set after Loaded is shown without waiting for
            // another Loaded.
            this.DataContext = empresa;
        }

        private void fPersona_Loaded(object sender, RoutedEventArgs e)
        {
            this.DataContext = empresa;
            cmb_idPais.ItemsSource = listaPais;
        }

        private void Guardar_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void limpiar()
        {

        }

        public bool valida()
        {
            bool retorno = true;

            // SelectedDate is nullable and a comparison with null is false, so an empty date
            // passes. The checks run in order, and the first failure focuses its field and returns
            // false.
            if (fechaAlta.SelectedDate < xCore.uSistema.FechaCERO)
            {
                System.Windows.MessageBox.Show("Ingrese una fecha de alta valida", "Atencion", System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                fechaAlta.Focus();
                return false;
            }

            if (razonSocial.Text.Trim() == "")
            {
                System.Windows.MessageBox.Show("Por favor informe una Razon Social Valida", "Atencion", System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                razonSocial.Focus();
                return false;
            }

            if (fechaCreacion.SelectedDate < xCore.uSistema.FechaCERO)
            {
                System.Windows.MessageBox.Show("Ingrese una fecha de creacion valida", "Atencion", System.Windows.MessageBoxButton.OK, MessageBoxImage.Warning);
                fechaCreacion.Focus();
                return false;
            }

            return retorno;
        }

        private void btn_AñadirContacto_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void cmbIdTipoContacto_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cmbIdTipoContacto = (ComboBox)sender;
            cmbIdTipoContacto.ItemsSource = listaTipoContacto;
        }

        private void btn_EliminarContacto_Click(object sender, RoutedEventArgs e)
        {
            
        }

        private void gridContactos_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            
        }

        private void btn_AñadirPersonaToEmpresa_Click(object sender, RoutedEventArgs e)
        {
           
        }

        private void metodo_CallBack(xCore.uParametroForm param_ret)
        {
            
            // si fue un cancelar, termino aqui
            if (param_ret.Cancelo)
            {
                // On cancel, only the enabled state passed back in the parameter is restored.
                this.IsEnabled = param_ret.formEnabled;
                return;
            }

            // nuevo
            if (param_ret.modo == xCore.uParametroForm.Modo.nuevo )
            {
                string tmpDescrip = param_ret.descripcion;
            }
        }

        private void Cerrar_Click(object sender, RoutedEventArgs e)
        {
            cComun.cerrarUserControl(this);
        }

        private void btn_Fotografia_Click(object sender, RoutedEventArgs e)
        {
            // The window is shown without blocking, so the image arrives later in metodoCallBack.
            // The "fotografiaCapture" description is the tag that callback checks, and 640 by 480
            // together with the configured device id are passed to the capture window.
            ufImageAdquire ufa = new ufImageAdquire(new xCore.uParametroForm(-1, "fotografiaCapture", false, true, metodoCallBack), 640, 480, xCore.uSistema.coreConfig.ImageAdquireDeviceID);
            ufa.Show();
        }

        private void metodoCallBack(xCore.uParametroForm param_ret)
        {
            // Accepts only an uncancelled result with that tag whose object is a
            // System.Drawing.Image.
            if (param_ret.descripcion == "fotografiaCapture" && !param_ret.Cancelo && param_ret.Objeto is Image)
            {
                empresa.fotografia = (Image)param_ret.Objeto;
                // Clearing DataContext and setting it back makes every binding on the form read
                // empresa again, so the new photo is shown.
                this.DataContext = null;
                this.DataContext = empresa;
            }
        }


    }
}
