/*
 * Two int-backed enums whose shared names differ by one, e.g. Color is 2 versus 1.
 */
namespace fenvavik.ProductModel
{
	public enum enumMaterialFolderStruct: int
	{
		Material = 1,
		Color = 2,
		Background = 3,
		Clipart = 4,
		Mask = 5,
		Frame = 6
	}

	public enum enumWorkMaterialTypes: int
	{
		Color = 1,
		Background = 2,
		Clipart = 3,
		Mask = 4,
		Frame = 5
	}
}
