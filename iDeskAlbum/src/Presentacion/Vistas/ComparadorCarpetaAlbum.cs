using System;
using System.Collections;

using Fenvavik.Controles.Mosaico;
using Fenvavik.ImageAlbum.Catalogacion.Albumes;

namespace iDeskAlbum.Presentacion.Vistas {
  /// <summary>
  /// Ordena ItemMosaico que contienen un CarpetaCatalogoAlbumes por Nombre.
  /// </summary>
  public sealed class ComparadorCarpetaAlbum : IComparer {
    /// <summary>
    /// Crea una instancia de la clase <see cref="ComparadorCarpetaAlbum"/>.
    /// </summary>
    public ComparadorCarpetaAlbum() {
    }


    /// <summary>
    /// Compara dos ItemMosaico que contienen un CarpetaCatalogoAlbumes por el Nombre.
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

      CarpetaCatalogoAlbumes carpetaAlbum1 = item1.Objeto as CarpetaCatalogoAlbumes;
      CarpetaCatalogoAlbumes carpetaAlbum2 = item2.Objeto as CarpetaCatalogoAlbumes;

      // Tiles holding something other than CarpetaCatalogoAlbumes are treated as empty and also go
      // first.
      if (carpetaAlbum1 == null && carpetaAlbum2 == null) {
        return 0;
      }

      if (carpetaAlbum1 == null) {
        return -1;
      }

      if (carpetaAlbum2 == null) {
        return 1;
      }

      // String.CompareTo is culture-sensitive, so the order follows the current UI culture; the
      // result may be any sign-bearing int.
      return carpetaAlbum1.CarpetaCatalogo.Info.Nombre.CompareTo(carpetaAlbum2.CarpetaCatalogo.Info.Nombre);
    }
  }
}
