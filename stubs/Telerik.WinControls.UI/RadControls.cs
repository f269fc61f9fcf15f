// Stand-in for Telerik UI for WinForms: the controls that GFXMark uses, each the plain
// Windows Forms control beneath it, with nothing added.
using System.Windows.Forms;

namespace Telerik.WinControls.UI
{
    public class RadForm : Form { }

    public class RadGroupBox : GroupBox { }

    public class RadTextBox : TextBox { }

    public class RadButton : Button { }

    public class RadLabel : Label { }
}
