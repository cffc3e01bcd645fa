namespace xCore
{
    /// <summary>
    /// The parameter handed to a window, which hands it back through Deleg_param_retorn.
    /// </summary>
    public class uParametroForm
    {
        public enum Modo
        {
            nuevo
        }

        public delegate void TypeDelegadoRetorno(uParametroForm param_ret);

        // the int is kept as its number, since fBuscar casts it back to modoBusqueda
        public Modo modo;
        public string descripcion;
        public object Objeto;
        public bool Cancelo;
        public bool formEnabled;
        public TypeDelegadoRetorno Deleg_param_retorn;

        public uParametroForm(int modo_, string descripcion_)
        {
            modo = (Modo)modo_;
            descripcion = descripcion_;
        }

        public uParametroForm(int modo_, string descripcion_, bool Cancelo_, bool formEnabled_, TypeDelegadoRetorno Deleg_param_retorn_) : this(modo_, descripcion_)
        {
            Cancelo = Cancelo_;
            formEnabled = formEnabled_;
            Deleg_param_retorn = Deleg_param_retorn_;
        }
    }
}
