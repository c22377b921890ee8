using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Tablas;

using System.Data.SqlClient;


namespace fenvavik.ProductModel.Products {
  /// <summary>
  /// No explicit values are given, so UseTemplate is 0 and the default. Reordering members changes
  /// any stored number.
  /// </summary>
  public enum AlbumEditMode {
    /// <summary>
    /// The album is rendered based on the template page (Margin, Bleed, Slug).
    /// </summary>
    UseTemplate,
    /// <summary>
    /// The album is not rendered with any background. It could be from the clipart wallpaper or from no wallpaper (white).
    /// The layout is partitioned evenly based on the page count and the gutters.
    /// </summary>
    FullAutomaticMode,
    /// <summary>
    /// Almost the same as automatic, except that it will try to use the template wallpaper. Glass mat will be applied only if the wallpaper color is a gray shade.
    /// If there's a wallpaper it will sent it "as is", without background (important for covers).
    /// </summary>
    AutoAllowEdit,
  }
}
