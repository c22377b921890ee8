/*
 * Empty class with only a parameterless constructor; it holds no state.
 */
namespace iDeskPrintEditor.Localization
{
    public class iDeskPrintEditorLocalization
    {
        public iDeskPrintEditorLocalization()
        {
        }
    }
}
