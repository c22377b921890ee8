namespace fenvavik.EmbeddedNavigator
{
    /// <summary>
    /// Texts of the embedded navigator: Spanish defaults, replaced by the translator's literals.
    /// </summary>
    public class EmbeddedNavigatorLocalization
    {
        public string Button1Text = "Siguiente";
        public string Button2Text = "Cancelar operación";
        public string InfoText = "";
    }
}
