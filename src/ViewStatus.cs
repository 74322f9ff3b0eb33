/*
 * Declares six internal view values: None, single views, and Djvu pairings.
 */
namespace DjvuBookmarker
{
    internal enum ViewStatus { None, Djvu, Text, TextDjvu, Tree, TreeDjvu }
}
