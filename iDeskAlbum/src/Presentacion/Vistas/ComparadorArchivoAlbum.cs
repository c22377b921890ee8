using System;
using System.Collections;

using Fenvavik.Controles.Mosaico;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;

namespace iDeskAlbum.Presentacion.Vistas {
  /// <summary>
  /// Ordena ItemMosaico que contienen un ArchivoCatalogoAlbumes por Nombre.
  /// </summary>
  public sealed class ComparadorArchivoAlbum : IComparer {
    /// <summary>
    /// Crea una instancia de la clase <see cref="ComparadorArchivoAlbum"/>.
    /// </summary>
    public ComparadorArchivoAlbum() {
    }

    
    /// <summary>
    /// Compara dos ItemMosaico que contienen un ArchivoCatalogoAlbumes por el Nombre.
    /// </summary>
    /// <param name="x">Primer ItemMosaico a comparar.</param>
    /// <param name="y">Segunda ItemMosaico a comparar.</param>
    /// <returns>Devuelve 0 si son iguales; -1 si el primer valor es menor que el segundo o 1 si el primer valor mayor que el segundo.</returns>
    public int Compare(object x, object y) {
      // A non-ItemMosaico argument becomes null here, so it sorts like a null entry instead of
      // throwing.
      ItemMosaico item1 = x as ItemMosaico;
      ItemMosaico item2 = y as ItemMosaico;

      if (item1 == null && item2 == null) {
        return 0;
      }

      // Null or foreign entries always sort before real tiles, keeping the order consistent for
      // any pair.
      if (item1 == null) {
        return -1;
      }

      if (item2 == null) {
        return 1;
      }

      ArchivoCatalogoAlbumes archivoAlbum1 = item1.Objeto as ArchivoCatalogoAlbumes;
      ArchivoCatalogoAlbumes archivoAlbum2 = item2.Objeto as ArchivoCatalogoAlbumes;

      // Tiles holding something other than ArchivoCatalogoAlbumes are treated as empty and also go
      // first.
      if (archivoAlbum1 == null && archivoAlbum2 == null) {
        return 0;
      }

      if (archivoAlbum1 == null) {
        return -1;
      }

      if (archivoAlbum2 == null) {
        return 1;
      }

      // String.CompareTo is culture-sensitive, so the order follows the current UI culture; the
      // result may be any sign-bearing int, not only -1 or 1.
      return archivoAlbum1.ArchivoCatalogo.Info.Nombre.CompareTo(archivoAlbum2.ArchivoCatalogo.Info.Nombre);
    }
  }
}
