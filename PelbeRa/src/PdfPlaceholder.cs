/*
 * Declares an empty class with no members or behavior.
 */
namespace PelbeRa
{
    public class PdfPlaceholder
    {
    }
}
