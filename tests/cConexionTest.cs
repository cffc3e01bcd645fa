namespace ERP.Tests
{
    /// <summary>
    /// erp_test, which .ci/run makes afresh each run.
    /// </summary>
    public static class cConexionTest
    {
        public const string cadena = "Host=localhost;Database=erp_test;Username=erp;Password=erp";
    }
}
