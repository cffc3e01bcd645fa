using System;
using System.Data;
using Npgsql;

namespace xCore
{
    /// <summary>
    /// System settings, set by App at start.
    /// </summary>
    public class uCoreConfig
    {
        public string ImageAdquireDeviceID;
    }

    /// <summary>
    /// The program's shared state: connection, productivo mode and system tables.
    /// </summary>
    public static class uSistema
    {
        public static string cadenaConexion;
        public static bool productivo;

        // no valid date is earlier than this one
        public static readonly DateTime FechaCERO = new DateTime(1900, 1, 1);

        public static uCoreConfig coreConfig = new uCoreConfig();

        public static DataSet ds_Sistema = new DataSet();

        /// <summary>
        /// Loads every row of the system tables; the controls filter marcaBorrado themselves.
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
