/*
 * Editable grid of contacts held in a plain List<cContacto>, with a combo in each row listing the
 * active contact types from the shared system dataset. Because the list raises no change
 * notifications, every add or remove is followed by Items.Refresh so the grid redraws. The grid is
 * bound to the current list when the control loads or when setListaContactos is called. valida
 * walks the list and stops at the first row missing a type or a contact, putting that cell into
 * edit mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ERP.Clase;
using ERP.Clase.Maestros;

namespace ERP.UserCtrl
{
    /// <summary>
    /// Lógica de interacción para ucContactos.xaml
    /// </summary>
    public partial class ucContactos : UserControl
    {
        #region Atributos y Propiedades

        private List<cTipoContacto> listaTipoContacto;

        private List<cContacto> _listaContactos;
        public List<cContacto> ListaContactos
        {
            get { return _listaContactos; }
            // The setter only swaps the field. The grid keeps showing the old list until
            // setListaContactos runs or Loaded fires again.
            set { _listaContactos = value; }
        }

        #endregion

        public ucContactos()
        {
            this.InitializeComponent();

            // no saltear esta instrucción del constructor por defecto
            if (DesignerProperties.GetIsInDesignMode(new DependencyObject()))
            {
                // In the designer the constructor stops here, before it touches the system
                // dataset, so listaTipoContacto and _listaContactos stay null.
                return;
            }

            listaTipoContacto = new List<cTipoContacto>();
            // The filter keeps rows whose marcaBorrado is null or 0, sorted by tipoContacto.
            foreach (DataRow row in xCore.uSistema.ds_Sistema.Tables["TipoContacto"].Select("isnull(marcaBorrado,0)=0", "tipoContacto").ToArray())
            {
                listaTipoContacto.Add(cTipoContacto.row2cTipoContacto(row));
            }

            _listaContactos = new List<cContacto>();

        }

        private void gridContactos_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            if (e.WidthChanged)
            {
                // Splits the width 20/40/40 after taking 10 off. For example, a width of 510 gives
                // columns of 100, 200 and 200.
                double anchoTotal = e.NewSize.Width - 10 /*  Le quito no sé por qué 10px aprox */;
                double anchoColumn1 = anchoTotal * 0.2;
                double anchoColumn2 = anchoTotal * 0.4;
                double anchoColumn3 = anchoTotal * 0.4;

                // Columns are found by their header text. Single throws if a header is not a
                // TextBlock or if not exactly one column has that text, so renaming a header
                // breaks this.
                DataGridColumn temp1 = gridContactos.Columns.Single(x => ((TextBlock)x.Header).Text == "Tipo");
                temp1.Width = anchoColumn1;
                DataGridColumn temp2 = gridContactos.Columns.Single(x => ((TextBlock)x.Header).Text == "Contacto");
                temp2.Width = anchoColumn2;
                DataGridColumn temp3 = gridContactos.Columns.Single(x => ((TextBlock)x.Header).Text == "Observaciones");
                temp3.Width = anchoColumn3;
            }
        }

        private void btn_AñadirContacto_Click(object sender, RoutedEventArgs e)
        {
            _listaContactos.Add(new cContacto());
            gridContactos.Items.Refresh();
        }

        private void btn_EliminarContacto_Click(object sender, RoutedEventArgs e)
        {
            // SelectedIndex is -1 when no row is selected. Remove drops the first matching item.
            if (gridContactos.SelectedIndex > -1)
            {
                _listaContactos.Remove((cContacto)gridContactos.SelectedItem);
                gridContactos.Items.Refresh();
            }
        }

        private void cmbIdTipoContacto_Loaded(object sender, RoutedEventArgs e)
        {
            ComboBox cmbIdTipoContacto = (ComboBox)sender;
            // Every type combo in the grid shares the same list, which is loaded once in the
            // constructor.
            cmbIdTipoContacto.ItemsSource = listaTipoContacto;
        }

        private void uContacto_Loaded(object sender, RoutedEventArgs e)
        {
            gridContactos.ItemsSource = _listaContactos;
        }

        public void setListaContactos(List<cContacto> ListaContactos_)
        {
            _listaContactos = ListaContactos_; // DE PREFERENCIA SIEMPRE LLAMAR AL METODO SET !!!
            // The grid is bound to the caller's list itself, so edits made in the grid land in
            // that list.
            gridContactos.ItemsSource = _listaContactos;
            gridContactos.Items.Refresh();
        }

        public bool valida()
        {
            bool retorno = true;

            // A null or empty list passes. Each row is checked for a type before its contact text,
            // and a blank or whitespace-only value counts as missing. With a valid row followed by
            // a row without a type, the type message is shown for the second row and the method
            // returns false.
            if (ListaContactos != null)
            {
                foreach (cContacto IterContacto in ListaContactos)
                {
                    if (IterContacto.idTipoContacto == null || IterContacto.idTipoContacto.Trim() == "")
                    {
                        MessageBox.Show("Por favor informe un Tipo de Contacto", "Atencion", MessageBoxButton.OK, MessageBoxImage.Warning);

                        gridContactos.Focus();
                        var cell = new DataGridCellInfo(IterContacto, gridContactos.Columns.Single(x => ((TextBlock)x.Header).Text == "Tipo"));
                        gridContactos.CurrentCell = cell;
                        gridContactos.ScrollIntoView(IterContacto);
                        gridContactos.BeginEdit();

                        retorno = false;
                        break;
                    }
                    else if (IterContacto.contacto == null || IterContacto.contacto.Trim() == "")
                    {
                        MessageBox.Show("Por favor informe el contacto", "Atencion", MessageBoxButton.OK, MessageBoxImage.Warning);

                        gridContactos.Focus();
                        var cell = new DataGridCellInfo(IterContacto, gridContactos.Columns.Single(x => ((TextBlock)x.Header).Text == "Contacto"));
                        gridContactos.CurrentCell = cell;
                        gridContactos.ScrollIntoView(IterContacto);
                        gridContactos.BeginEdit();

                        retorno = false;
                        break;
                    }
                }
            }

            return retorno;
        }
    }
}
