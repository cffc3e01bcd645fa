/*
 * Lets a cCuentaBancaria be edited through data binding. The constructor loads the undeleted
 * EntidadBancaria rows, sorted by name, from the shared system dataset. The Loaded handler feeds
 * that list to the combo box, and setCuentaBancaria makes a record the DataContext.
 */
using ERP.Clase.Maestros;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ERP.UserCtrl
{
    /// <summary>
    /// Interaction logic for ucCuentaBancaria.xaml
    /// </summary>
    public partial class ucCuentaBancaria : UserControl
    {
        List<cEntidadBancaria> listaEntidadBancaria;

        cCuentaBancaria cuentaBancaria;
        public cCuentaBancaria CuentaBancaria { get => cuentaBancaria; set => cuentaBancaria = value; }

        public ucCuentaBancaria()
        {
            InitializeComponent();
            
            // In design mode the constructor stops here, so the list and cuentaBancaria stay null
            // and no system data is touched.
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject())) return;

            if (xCore.uSistema.productivo) { lblId.Visibility = Visibility.Hidden; id.Visibility = Visibility.Hidden; }

            listaEntidadBancaria = new List<cEntidadBancaria>();
            // isnull maps a null marcaBorrado to 0, so rows with no value count as not deleted.
            foreach (DataRow row in xCore.uSistema.ds_Sistema.Tables["EntidadBancaria"].Select("isnull(marcaBorrado,0)=0", "nombreEntidad").ToArray())
            { listaEntidadBancaria.Add(cEntidadBancaria.row2cEntidadBancaria(row)); }

            cuentaBancaria = new cCuentaBancaria();
        }

        private void fCuentaBancaria_Loaded(object sender, RoutedEventArgs e)
        {
            cmb_idEntidadBancaria.ItemsSource = listaEntidadBancaria;
        }
        public void setCuentaBancaria(cCuentaBancaria cuentaBancaria_)
        {
            // A null argument becomes a blank record, so the bindings always have a target.
            if (cuentaBancaria_ == null) { cuentaBancaria_ = new cCuentaBancaria(); }
            cuentaBancaria = cuentaBancaria_;
            // The record itself is the DataContext, so edits change the instance the
            // CuentaBancaria property returns.
            this.DataContext = cuentaBancaria;
        }
    }
}
