using System;
using System.Collections;
using Fenvavik.Util.Traza;

namespace Fenvavik.ImageAlbum
{
  /// <summary>
  /// Represents a shared theme file to be used by many albums
  /// </summary>
  public sealed class ArchivoTemaVinculado : EmisorTraza, IDisposable
  {
    #region Miembros

    LectorAlbum lector;
    string ubicacion;
    Album album;

    #endregion

    #region Constructores

    /// <summary>
    /// Create a new instance
    /// </summary>
    public ArchivoTemaVinculado(IContextoTraza traza, string ubicacion) : base(traza)
    {
      if (ubicacion == null)
      {
        throw new ArgumentNullException("ubicacion");
      }

      this.ubicacion = ubicacion;

      this.lector = new LectorAlbum(traza, false);
    }

    #endregion

    #region IDisposable

    /// <summary>
    /// Release all resources
    /// </summary>
    public void Dispose()
    {
      // The album exists only after Abrir, so it may still be null here. It is released before the
      // reader that produced it.
      if (album != null)
      {
        album.Dispose();
      }

      if (lector != null)
      {
        lector.Dispose();
      }
    }

    #endregion

    #region Propiedades públicas

    /// <summary>
    /// Path of theme file
    /// </summary>
    public string UbicacionArchivo
    {
      get
      {
        return this.ubicacion;
      }
    }

    /// <summary>
    /// Indica si el archivo está abierto
    /// </summary>
    public bool EsAbierto
    {
      get
      {
        // The open state depends only on whether the album has been read.
        return null != album;
      }
    }

    #endregion

    #region Métodos públicos

    /// <summary>
    /// Abrir el archivo vinculado.
    /// Si ya estaba abierto no hace nada.
    /// </summary>
    public void Abrir()
    {
      // A second call keeps the album already read and does not link the themes again.
      if (!EsAbierto)
      {
        album = lector.LeerAlbum(this.ubicacion);

        // Every theme read from the file is linked back to this instance, so each theme knows
        // which shared file it comes from.
        foreach (TemaAlbum tema in album.CatalogoTemas)
        {
          tema.Vincular(this);
        }
      }
    }

    #endregion

    #region Métodos privados

    private void ComprobarAbierto()
    {
      if (album == null)
      {
        throw new InvalidOperationException("Theme file is not open");
      }
    }

    #endregion

    #region Uso de recursos del album

    /// <summary>
    /// Temas. Mientras el archivo este abierto es la lista que debe usarse.
    /// </summary>
    public IList Temas
    {
      get
      {
        // This throws InvalidOperationException until Abrir has been called.
        ComprobarAbierto();

        return album.CatalogoTemas.Temas;
      }
    }

    /// <summary>
    /// Image manager. To be used when file is open.
    /// </summary>
    public GestorImagenesAlbum GestorImagenes
    {
      get
      {
        ComprobarAbierto();

        return album.GestorImagenes;
      }
    }
    #endregion

    /// <summary>
    /// Aplica un tema del album al album de destino sin incluirlo
    /// (se debe emplear este método)
    /// </summary>
    public void AplicarTemaPorCodigo(Album albumDestino, string codigoTema)
    {
      TemaAlbum tema;
      // An unknown code or a theme that is not available leaves the destination album unchanged,
      // with no error raised.
      if (album.CatalogoTemas.ObtenerTemaPorCodigo(codigoTema, out tema))
      {
        if (tema.Disponible)
        {
          // The theme is imported from this shared album into the destination album without being
          // stored in it.
          albumDestino.ImportarTema(album, tema);
        }
      }
    }
  }
}
