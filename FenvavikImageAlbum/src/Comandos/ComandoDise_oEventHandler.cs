#region Using directives


#endregion

namespace Fenvavik.ImageAlbum.Comandos
{
    /// <summary>
    /// Gestión de eventos que se ejecutan cuando el estado de un comando ha sido modificado
    /// </summary>
    public delegate void ComandoDiseñoEventHandler(object sender, ComandoDiseñoEventArgs e);
}
