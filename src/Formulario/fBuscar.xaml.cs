/*
 * Search window that lists persons, companies or both, chosen by the mode held in the
 * uParametroForm passed to the constructor. Each search reruns one of three SQL queries through
 * cBusquedaCRM_.BuscarMuchosCriterioList and then filters the rows in memory against the words
 * typed in criterioBusqueda. In the person and company modes, double-clicking a row hands its id
 * back through the caller's Deleg_param_retorn delegate and closes the window. The remaining
 * handlers give the borderless window its drag, maximize, minimize, close and hover-image
 * behaviour.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using xCore;
using ERP.Clase;

namespace ERP.Formulario
{
    /// <summary>
    /// Lógica de interacción para fbuscar.xaml
    /// </summary>
    public partial class fBuscar : Window
    {
        /// <summary>
        /// Members keep their default values 0, 1 and 2, which the switches match against
        /// paramForm.modo cast to int; a mode outside these matches no case.
        /// </summary>
        public enum modoBusqueda
        {
            mainWindow,
            buscarPersonas,
            buscarEmpresas
        }

        /// <summary>
        /// Holds the search mode and the return delegate used to send the selected id back to the
        /// opener.
        /// </summary>
        uParametroForm paramForm;

        /// <summary>
        /// Unites persons and companies under shared column names (cif as nif, razonSocial as
        /// nombre, nombreComercial as apellido), so both fit one grid. Criterio joins the trimmed
        /// id, nif and two name fields with spaces, using isnull so a NULL field becomes empty
        /// instead of making the whole concatenation NULL. UNION also drops duplicate rows.
        /// </summary>
        private string queryMain = @"SELECT id, 'Persona' as tipo,  nie as nif, nombre, apellido,  ltrim(rtrim(cast(id as varchar))) + ' '+ ltrim(rtrim(isnull(nie,''))) + ' '+ ltrim(rtrim(isnull(nombre,'')))+ ' '+ ltrim(rtrim(isnull(apellido,''))) as criterio  	FROM Persona   UNION  select id, 'Empresa' as tipo, cif as nif, razonSocial as nombre, nombreComercial as apellido,   ltrim(rtrim(cast(id as varchar))) + ' '+ ltrim(rtrim(isnull(cif,''))) + ' '+ ltrim(rtrim(isnull(razonSocial,'')))+ ' '+ ltrim(rtrim(isnull(nombreComercial,''))) as criterio from Empresa  ";

        /// <summary>
        /// Same column shape as queryMain, so the grid and the filter treat every mode alike.
        /// </summary>
        private string queryPersona = @"SELECT id, 'Persona' as tipo,  nie as nif, nombre, apellido,  ltrim(rtrim(cast(id as varchar))) + ' '+ ltrim(rtrim(isnull(nie,''))) + ' '+ ltrim(rtrim(isnull(nombre,'')))+ ' '+ ltrim(rtrim(isnull(apellido,''))) as criterio  	FROM Persona  ";

        private string queryEmpresa = @" select id, 'Empresa' as tipo, cif as nif, razonSocial as nombre, nombreComercial as apellido,   ltrim(rtrim(cast(id as varchar))) + ' '+ ltrim(rtrim(isnull(cif,''))) + ' '+ ltrim(rtrim(isnull(razonSocial,'')))+ ' '+ ltrim(rtrim(isnull(nombreComercial,''))) as criterio from Empresa  ";

        public fBuscar(uParametroForm modo_)
        {
            InitializeComponent();
            this.paramForm = modo_;
        }

        /// <summary>
        /// Enter raises the search button's Click event, so the same btnBuscar_Click handler runs
        /// as for a mouse click.
        /// </summary>
        private void criterioBusqueda_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                this.btnBuscar.RaiseEvent(new System.Windows.RoutedEventArgs(Button.ClickEvent));
            }
           
        }

        private void fMainContact_Loaded(object sender, RoutedEventArgs e)
        {
          
            // The lookups below use Single, which throws if the grid does not have exactly one
            // column with that header, so id, criterio and tipo must all exist after gridAdjust.
            cBusquedaCRM_.gridAdjust(ref this.gridBusqueda, 5);
            // ocultar columna [id]
            this.gridBusqueda.Columns[this.gridBusqueda.Columns.Single(x => x.Header == "id").DisplayIndex].Visibility = Visibility.Hidden;
            // The columns are hidden, not removed, so the rows keep the criterio text the filter
            // needs and the id the double-click returns.
            this.gridBusqueda.Columns[this.gridBusqueda.Columns.Single(x => x.Header == "criterio").DisplayIndex].Visibility = Visibility.Hidden;
            this.gridBusqueda.Columns[this.gridBusqueda.Columns.Single(x => x.Header == "tipo").DisplayIndex].Visibility = Visibility.Hidden;

            cComun.SetAutoWithDataGridColumn(ref this.gridBusqueda);
            
            // Only the person and company modes show the add buttons; in mainWindow mode they keep
            // their initial visibility.
            switch ((int)this.paramForm.modo)
            {
                case (int)modoBusqueda.mainWindow:
                    break;

                case (int)modoBusqueda.buscarPersonas:
                    this.btn_AñadirEmpresa.Visibility = Visibility.Visible;
                    this.btn_AñadirPersona.Visibility = Visibility.Visible;
                    break;

                case (int)modoBusqueda.buscarEmpresas:
                    this.btn_AñadirEmpresa.Visibility = Visibility.Visible;
                    this.btn_AñadirPersona.Visibility = Visibility.Visible;
                    break;

            }

        }

        /// <summary>
        /// The selected row is read only when SelectedIndex is at least 0, so double-clicking with
        /// no row selected does nothing.
        /// </summary>
        private void gridBusqueda_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            uParametroForm p;
            switch ((int)this.paramForm.modo)
            {
                case (int)modoBusqueda.mainWindow:

                    if (this.gridBusqueda.SelectedIndex >= 0)
                    {
                        cBusquedaCRM_ obj_ = ((cBusquedaCRM_)this.gridBusqueda.SelectedItem);
                        switch (obj_.tipo)
                        {

                            case "Persona":
                                break;

                            case "Empresa":
                                break;
                        }
                    }

                    break;

                case (int)modoBusqueda.buscarPersonas:
                    if (this.gridBusqueda.SelectedIndex < 0)
                        break;
                    // The id is wrapped in a new uParametroForm whose text, retornoIdPersona or
                    // retornoIdEmpresa, tells the receiver what kind of id it is getting.
                    p = new uParametroForm(-1, "retornoIdPersona");
                    p.Objeto = ((cBusquedaCRM_)this.gridBusqueda.SelectedItem).id;
                    // The callback runs while this window is still open; Close follows it.
                    this.paramForm.Deleg_param_retorn(p);
                    this.Close();
                    break;

                case (int)modoBusqueda.buscarEmpresas:
                    if (this.gridBusqueda.SelectedIndex < 0)
                        break;
                    p = new uParametroForm(-1, "retornoIdEmpresa");
                    p.Objeto = ((cBusquedaCRM_)this.gridBusqueda.SelectedItem).id;
                    this.paramForm.Deleg_param_retorn(p);
                    this.Close();
                    break;
            }
        }

        /// <summary>
        /// The database is queried again on every search, so the filter always runs against current
        /// rows; with no matching mode the list stays empty and the grid ends up cleared.
        /// </summary>
        private void btnBuscar_Click(object sender, RoutedEventArgs e)
        {
            List<cBusquedaCRM_> listaArranque = new List<cBusquedaCRM_>();

            switch ((int)this.paramForm.modo)
            {
                case (int)modoBusqueda.mainWindow:
                    listaArranque = cBusquedaCRM_.BuscarMuchosCriterioList(this.queryMain);
                    break;

                case (int)modoBusqueda.buscarPersonas:
                    listaArranque = cBusquedaCRM_.BuscarMuchosCriterioList(this.queryPersona);
                    break;

                case (int)modoBusqueda.buscarEmpresas:
                    listaArranque = cBusquedaCRM_.BuscarMuchosCriterioList(this.queryEmpresa);
                    break;
            }
            
            // Clearing first keeps earlier results from mixing with this search.
            this.gridBusqueda.Items.Clear();
            bool pasarCriterio;

            // The typed text is upper-cased and trimmed before splitting, and each criterio is
            // upper-cased too, so the match ignores case.
            var cadena = xComun.partirStringEnXpedazosPorEspacios(this.criterioBusqueda.Text.ToUpper().Trim());
            // A row is kept only if its criterio contains every piece. For example, typing "ana
            // 12" gives "ANA 12"; if that splits into ANA and 12, a row whose criterio is "12 X1
            // Ana Ruiz" (ANA and 12 both present) is kept, while "3 X1 Ana Ruiz" is dropped.
            if (cadena != null && cadena.Count() > 0)
                {
                    foreach (cBusquedaCRM_ item in listaArranque)
                    {
                        pasarCriterio = true;
                        foreach (string substring in cadena)
                            if (item.criterio == null || !item.criterio.ToUpper().Contains(substring))
                                pasarCriterio = false;
                        if (pasarCriterio)
                            this.gridBusqueda.Items.Add(item);
                    }
                }
                else
                {
                    // An empty or blank search shows every row the query returned.
                    foreach (cBusquedaCRM_ item in listaArranque)
                    {
                        this.gridBusqueda.Items.Add(item);
                    }
                }


        }

        private void btn_AñadirEmpresa_Click(object sender, RoutedEventArgs e)
        {
        }

        private void btn_AñadirPersona_Click(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// The window can be dragged from any left-button press it receives, since it supplies its
        /// own title-bar buttons.
        /// </summary>
        private void formulario_MouseDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ChangedButton == MouseButton.Left)
            {
                this.DragMove();
            }
        }

        private void btn_Salir_Click(object sender, RoutedEventArgs e)
        {
          
            this.Close();
        }

        private void formulario_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only Normal and Maximized are toggled; any other state is left unchanged.
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else if (this.WindowState == WindowState.Maximized)
            {
                this.WindowState = WindowState.Normal;
            }
        }

        /// <summary>
        /// All three caption buttons change image together when the pointer enters their group and
        /// revert on leave; FindResource throws if a key is missing, and a resource that is not an
        /// ImageBrush leaves the background null.
        /// </summary>
        private void buttons_MouseEnter(object sender, MouseEventArgs e)
        {
            this.btnMinimizar.Background = this.GridButtons.FindResource("Min_act") as ImageBrush;
            this.btnMaximizar.Background = this.GridButtons.FindResource("Max_act") as ImageBrush;
            this.btnCerrar.Background = this.GridButtons.FindResource("Close_act") as ImageBrush;
        }

        private void buttons_MouseLeave(object sender, MouseEventArgs e)
        {
            this.btnMinimizar.Background = this.GridButtons.FindResource("Min_inact") as ImageBrush;
            this.btnMaximizar.Background = this.GridButtons.FindResource("Max_inact") as ImageBrush;
            this.btnCerrar.Background = this.GridButtons.FindResource("Close_inact") as ImageBrush;
        }

        private void btnMaximizar_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the double-click toggle, any state other than Normal, including Minimized,
            // goes back to Normal.
            if (this.WindowState == WindowState.Normal)
            {
                this.WindowState = WindowState.Maximized;
            }
            else
            {
                this.WindowState = WindowState.Normal;
            }
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void btnMinimizar_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
    }
}
