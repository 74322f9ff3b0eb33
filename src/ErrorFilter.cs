namespace DjvuBookmarker
{
    /// <summary>
    /// Error kinds, valued as the indexes of cbErrorsFilter's entries; All (index 0) shows them all.
    /// </summary>
    internal enum ErrorFilter { All, Unnumbered, OnlyNumber, Monotone }
}
