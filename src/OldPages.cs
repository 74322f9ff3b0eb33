/*
 * Declares two internal enum values, Prev and PrevPrev, for older pages.
 */
namespace DjvuBookmarker
{
    internal enum OldPages { Prev, PrevPrev }
}
