/*
 * Reusable search panel: the host passes in its own DataGrid plus delegates, and the control runs
 * the search, shows the results grid inside its scroll container, and hands selected rows back.
 * Pressing Return in the criteria box and clicking the search button both call DelegadoMakeSearch
 * with the box's text and then refresh the legend from DelegadoLeyenda, in that order. A double
 * click on the grid passes the selected rows to DelegadoSeleccion, and the inactive-records
 * checkbox reports its state through DelegadoIncludeInactivesChanged. Only the constructors that
 * take a grid wire these handlers; the parameterless one just loads the XAML.
 */
using ERP.Properties;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using xCore;
using static System.Windows.MessageBox;

namespace ERP.UserCtrl
{
    /// <summary>
    /// Lógica de interacción para ucBusqueda.xaml
    /// </summary>
    public partial class ucBusqueda : UserControl
    {
        public delegate uRetorno TypeDelegadoMakeSearch(string criterio);
        public delegate void TypeDelegadoSeleccion(object objeto);
        public delegate string TypeDelegadoLeyenda();
        public delegate void TypeDelegadoCheckActiveChanged(bool includeInactives);

        private TypeDelegadoSeleccion _delegadoSeleccion;
        private TypeDelegadoMakeSearch _delegadoMakeSearch;
        private TypeDelegadoLeyenda _delegadoLeyenda;
        private TypeDelegadoCheckActiveChanged _delegadoIncludeInactivesChanged;

        #region propiedades
        public TypeDelegadoSeleccion DelegadoSeleccion
        {
            get { return _delegadoSeleccion; }
            set { _delegadoSeleccion = value; }
        }

        public TypeDelegadoMakeSearch DelegadoMakeSearch
        {
            get { return _delegadoMakeSearch; }
            set { _delegadoMakeSearch = value; }
        }
        public TypeDelegadoLeyenda DelegadoLeyenda
        {
            get { return _delegadoLeyenda; }
            set { _delegadoLeyenda = value; }
        }
        public TypeDelegadoCheckActiveChanged DelegadoIncludeInactivesChanged
        {
            get { return _delegadoIncludeInactivesChanged; }
            set { _delegadoIncludeInactivesChanged = value; }
        }
        #endregion

        public ucBusqueda()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the three-argument constructor first, so the grid is wired before the legend and
        /// checkbox are set. Setting IsChecked here does not raise Click, so
        /// DelegadoIncludeInactivesChanged is not called for the initial value.
        /// </summary>
        public ucBusqueda(TypeDelegadoSeleccion delegadoSeleccion_, DataGrid gridBusqueda_, TypeDelegadoMakeSearch delegadoMakeSearch_, TypeDelegadoLeyenda delegadoLeyenda_, TypeDelegadoCheckActiveChanged delegadoIncludeInactivesChanged_, bool includeInactivesInitialValue_) : this(delegadoSeleccion_, gridBusqueda_, delegadoMakeSearch_)
        {
            this.DelegadoLeyenda = delegadoLeyenda_;
            this.DelegadoIncludeInactivesChanged = delegadoIncludeInactivesChanged_;
            this.chkInactivos.IsChecked = includeInactivesInitialValue_;
        }

        public ucBusqueda(TypeDelegadoSeleccion delegadoSeleccion_, DataGrid gridBusqueda_, TypeDelegadoMakeSearch delegadoMakeSearch_) : this()
        {
            // The caller's grid replaces the field and becomes the content of
            // dockPanelGridBusqueda. Columns are not generated, so the caller must define them.
            gridBusqueda = gridBusqueda_;
            gridBusqueda.AutoGenerateColumns = false;
            gridBusqueda.SelectionUnit = DataGridSelectionUnit.FullRow;
            gridBusqueda.AddHandler(DataGrid.MouseDoubleClickEvent, new MouseButtonEventHandler(gridBusqueda_MouseDoubleClick));
            gridBusqueda.AddHandler(DataGrid.PreviewMouseWheelEvent, new MouseWheelEventHandler(gridBusqueda_PreviewMouseWheel));
            dockPanelGridBusqueda.Content = gridBusqueda_;
            
            _delegadoSeleccion = delegadoSeleccion_;
            _delegadoMakeSearch = delegadoMakeSearch_;
        }

        /// <summary>
        /// The uRetorno returned by the search delegate is discarded. The legend is read only after
        /// the search has run, so it can reflect the search's outcome.
        /// </summary>
        public void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            // buscar
            this.DelegadoMakeSearch(this.criterioBusqueda.Text);
            // leyenda
            if(this.DelegadoLeyenda != null)
            {
                this.leyenda.Text = this.DelegadoLeyenda();
            }
        }

        private void gridBusqueda_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (gridBusqueda.SelectedItems.Count > 0)
            {
                // Skips the blank new-row entry, whose ToString is "{NewItemPlaceholder}". Only
                // the current SelectedItem is checked, not each selected row.
                if (gridBusqueda.SelectedItem.ToString() != "{NewItemPlaceholder}")
                {
                    List<Object> list = new List<Object>();
                    foreach (Object item in this.gridBusqueda.SelectedItems)
                    {
                        list.Add(item);
                    }
                    // A List<object> of all selected rows is passed, even when only one row is
                    // selected, so the receiver must cast the object argument to that list.
                    _delegadoSeleccion.Invoke(list);
                }
            }
        }

        private void criterioBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Return)
            {
                // buscar
                this.DelegadoMakeSearch(this.criterioBusqueda.Text);

                // leyenda
                if (this.DelegadoLeyenda != null)
                {
                    this.leyenda.Text = this.DelegadoLeyenda();
                }
            }
        }

        private void gridBusqueda_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            // Moves the outer scroll container instead. A wheel notch up gives a Delta of 120, so
            // an offset of 300 becomes 180. e.Handled stays false.
            dockPanelGridBusqueda.ScrollToVerticalOffset(dockPanelGridBusqueda.VerticalOffset - e.Delta);
        }

        private void chkInactivos_Click(object sender, RoutedEventArgs e)
        {
            if (this.DelegadoIncludeInactivesChanged != null)
            {
                // A null (indeterminate) IsChecked is reported as false.
                this.DelegadoIncludeInactivesChanged(chkInactivos.IsChecked.GetValueOrDefault());
            }
        }
    }
}
