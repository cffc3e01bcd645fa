/*
 * Turns the rows of a search query into cBusquedaCRM_ items and sets up a DataGrid to list them.
 * BuscarMuchosCriterioList runs the SQL text as given, with no parameters, through
 * uSistema.ejecutarConsulta and maps each column by name. gridAdjust binds one column to each
 * property under the same name, so the query's columns, the properties and the bindings must keep
 * the same six names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Controls;
using System.Windows.Data;
using xCore;

namespace ERP.Clase
{
    /// <summary>
    /// One row of fBuscar's results, with the columns of its queries.
    /// </summary>
    public class cBusquedaCRM_
    {
        public Int64 id { get; set; }
        public string tipo { get; set; }
        public string nif { get; set; }
        public string nombre { get; set; }
        public string apellido { get; set; }
        public string criterio { get; set; }

        public static List<cBusquedaCRM_> BuscarMuchosCriterioList(string query)
        {
            List<cBusquedaCRM_> lista = new List<cBusquedaCRM_>();
            // A missing column makes row[...] throw, and so does a null id in Convert.ToInt64;
            // null text columns simply become null.
            foreach (DataRow row in uSistema.ejecutarConsulta(query).Rows)
            {
                lista.Add(new cBusquedaCRM_
                {
                    id = Convert.ToInt64(row["id"]),
                    tipo = row["tipo"] as string,
                    nif = row["nif"] as string,
                    nombre = row["nombre"] as string,
                    apellido = row["apellido"] as string,
                    criterio = row["criterio"] as string
                });
            }
            return lista;
        }

        /// <summary>
        /// One text column a property; the headers are literals, since fBuscar finds them by
        /// comparing references (x.Header == "id").
        /// </summary>
        public static void gridAdjust(ref DataGrid grid, int anchoMinimo)
        {
            // The columns are added by hand below, and generated ones would duplicate them.
            grid.AutoGenerateColumns = false;
            grid.IsReadOnly = true;
            grid.SelectionMode = DataGridSelectionMode.Single;
            grid.SelectionUnit = DataGridSelectionUnit.FullRow;
            foreach (string columna in new[] { "id", "tipo", "nif", "nombre", "apellido", "criterio" })
            {
                grid.Columns.Add(new DataGridTextColumn { Header = columna, Binding = new Binding(columna), MinWidth = anchoMinimo });
            }
        }
    }
}
