using System.Windows.Forms;

namespace IMPServer
{
    /// <summary>
    /// Formular to configure chart-axis limits in IMP2Text.
    /// Use mouse double-click on the axis in the graphic
    /// </summary>
    public partial class FormAxesOptions : Form
    {
    }
}
