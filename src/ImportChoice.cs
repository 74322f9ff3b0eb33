namespace DjvuBookmarker
{
    /// <summary>
    /// How the start dialog was left; NoChoice means it was closed without a choice.
    /// </summary>
    public enum ImportChoice { NoChoice, New, Clipboard, Html, DjVu }
}
