// Stand-in for the Aga.Controls tree-control library, which no package registry here serves. It
// holds only the members that DjvuBookmarker calls, written from those callers.
using System.ComponentModel;
using System.Windows.Forms;

namespace Aga.Controls.Tree
{
    public class TreeColumn : Component
    {
        public string Header { get; set; }
        public SortOrder SortOrder { get; set; }
        public string TooltipText { get; set; }
    }
}
