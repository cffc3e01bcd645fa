namespace xCore
{
    /// <summary>
    /// Lo que devuelve la búsqueda de ucBusqueda; nadie lo lee.
    /// </summary>
    public class uRetorno
    {
    }
}
