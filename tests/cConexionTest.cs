namespace ERP.Tests
{
    /// <summary>
    /// erp_test, que .ci/run hace de nuevo en cada corrida.
    /// </summary>
    public static class cConexionTest
    {
        public const string cadena = "Host=localhost;Database=erp_test;Username=erp;Password=erp";
    }
}
