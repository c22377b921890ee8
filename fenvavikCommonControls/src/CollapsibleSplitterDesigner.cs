using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace fenvavik.CommonControls
{
  public class CollapsibleSplitterDesigner : ControlDesigner
  {
    public CollapsibleSplitterDesigner()
    {
    }

    // This is very important
    // So that you do not see those props on the VS.NET Designer
    // Since we are giving standard VS.NET-Behavior UI-Look
    protected override void PreFilterProperties(System.Collections.IDictionary properties)
    {
      // Removing these keys hides IsCollapsed, BorderStyle and Size from the designer's property
      // grid; code can still set them at runtime.
      properties.Remove("IsCollapsed");
      properties.Remove("BorderStyle");
      properties.Remove("Size");
    }
  }
}
