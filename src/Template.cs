/*
 * Pairs a template text with the zero-based index of its level group.
 */
using System.Windows.Forms;

namespace DjvuBookmarker
{
    struct Template
    {
        public string Text;
        public int Level;

        public Template(string text, int level)
        {
            Text = text;
            Level = level;

        }
    }
}
