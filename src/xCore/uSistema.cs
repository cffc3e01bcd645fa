using System;
using System.Data;
using Npgsql;

namespace xCore
{
    /// <summary>
    /// Configuración del sistema: la fija App al arrancar.
    /// </summary>
    public class uCoreConfig
    {
        public string ImageAdquireDeviceID;
    }

    /// <summary>
    /// Estado común del programa: conexión, modo productivo y tablas del sistema.
    /// </summary>
    public static class uSistema
    {
        public static string cadenaConexion;
        public static bool productivo;

        // ninguna fecha valida es anterior a esta
        public static readonly DateTime FechaCERO = new DateTime(1900, 1, 1);

        public static uCoreConfig coreConfig = new uCoreConfig();

        public static DataSet ds_Sistema = new DataSet();

        /// <summary>
        /// Carga todas las filas de las tablas del sistema; los controles filtran marcaBorrado.
        /// </summary>
        public static void cargarTablasSistema()
        {
            DataSet ds = new DataSet();
            foreach (string tabla in new[] { "TipoContacto", "EntidadBancaria", "Pais" })
            {
                DataTable dt = ejecutarConsulta("select * from " + tabla);
                dt.TableName = tabla;
                ds.Tables.Add(dt);
            }
            ds_Sistema = ds;
        }

        public static DataTable ejecutarConsulta(string query, params NpgsqlParameter[] parametros)
        {
            DataTable dt = new DataTable();
            using (NpgsqlConnection conexion = new NpgsqlConnection(cadenaConexion))
            using (NpgsqlCommand comando = new NpgsqlCommand(query, conexion))
            {
                comando.Parameters.AddRange(parametros);
                new NpgsqlDataAdapter(comando).Fill(dt);
            }
            return dt;
        }
    }
}
