namespace xCore
{
    /// <summary>
    /// What ucBusqueda's search delegate returns; nothing reads it.
    /// </summary>
    public class uRetorno
    {
    }
}
