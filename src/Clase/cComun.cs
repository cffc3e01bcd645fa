using System.Windows;
using System.Windows.Controls;

namespace ERP.Clase
{
    public static class cComun
    {
        public static void SetAutoWithDataGridColumn(ref DataGrid grid)
        {
            foreach (DataGridColumn columna in grid.Columns)
            {
                columna.Width = DataGridLength.Auto;
            }
        }

        /// <summary>
        /// Takes the control out of the panel or content control that holds it, or closes the window
        /// that holds it itself.
        /// </summary>
        public static void cerrarUserControl(UserControl uc)
        {
            if (uc.Parent is Window ventana)
            {
                ventana.Close();
            }
            else if (uc.Parent is Panel panel)
            {
                panel.Children.Remove(uc);
            }
            else if (uc.Parent is ContentControl contenedor)
            {
                contenedor.Content = null;
            }
        }
    }
}
