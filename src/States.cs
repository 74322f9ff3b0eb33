/*
 * Declares four internal states, NotLoaded, NotSaved, NotSavedAfterText and Saved.
 */
namespace DjvuBookmarker
{
    internal enum States { NotLoaded, NotSaved, NotSavedAfterText, Saved }
}
