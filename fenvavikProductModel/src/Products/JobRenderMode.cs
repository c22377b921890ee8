/*
 * Numbers eleven render modes from 1 to 11, each value distinct, so an unset field's default of 0
 * matches none of them.
 */
using System.Xml.XPath;


using fenvavik.ProductModel.Material;
using fenvavik.ProductModel.Tablas;
using System.Runtime.Remoting;

using System.Data.SqlClient;


using System.Runtime.Remoting.Contexts;

namespace fenvavik.ProductModel.Products {
  public enum JobRenderMode {
    Local = 1,
    Background = 2,
    Remote = 3,
    Pdf = 4,
    RemoteRenderJPG = 5,
    JPEG = 6,
    REMOTE = 7,
    CANVAS = 8,
    GALERY = 9,
    SVG5 = 10,
    SVGFILE = 11
  }
}
