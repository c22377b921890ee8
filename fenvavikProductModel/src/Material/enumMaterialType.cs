/*
 * Numbers four material kinds from 1 to 4; later members reuse those values, so each alias
 * compares equal to its base kind.
 */
using System.Data.SqlClient;




namespace fenvavik.ProductModel.Material
{
    public enum enumMaterialType
    {
        Background = 1,
        Clipart = 2,
        Mask = 3,
        Texture = 4,
        Cliparts = Clipart,
        Backgroud = Background,
        enumMaterialTypeBackground = Background,
        enumMaterialTypeCliparts = Clipart,
        enumMaterialTypeMasks = Mask,
    }
}
