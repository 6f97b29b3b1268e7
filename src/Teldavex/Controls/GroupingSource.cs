using System.Windows.Forms;

namespace Teldavex.Controls
{
    /// <summary>
    /// A binding source over the list it groups, held in DataSource.
    /// </summary>
    public class GroupingSource : BindingSource
    {
    }
}
