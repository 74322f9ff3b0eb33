/*
 * Declares a public delegate type that takes no arguments and returns nothing.
 */
using Aga.Controls.Tree;

namespace DjvuBookmarker
{
    public delegate void StructureChangedEventHandler();
}
