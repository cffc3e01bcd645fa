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
        /// Saca el control del panel o contenedor que lo tiene; si lo tiene la ventana misma, la cierra.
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
