namespace DjvuBookmarker
{
    /// <summary>
    /// Interface languages; English comes first, because the neutral resources are English.
    /// </summary>
    public enum Languages { English, Russian }
}
