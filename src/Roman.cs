/*
 * Converts trailing Roman numerals in text to Arabic digits. GetRoman cuts the run of Roman
 * letters from the end of a line, and GetArabic evaluates it. ToArabic applies both to the lines
 * of a RichTextBox and writes the text back.
 */
using System;
using System.Text;
using System.Windows.Forms;


namespace DjvuBookmarker
{
    class Roman
    {
        /// <summary>
        /// Parallel arrays: the letter at each index of _roman has the value at the same index of
        /// _arabic. Only upper-case letters match.
        /// </summary>
        char[] _roman = new char[] {'I','V','X','L','C','D','M'};
        int[] _arabic = new int[] {1,5,10,50,100,500,1000};

        public void ToArabic(RichTextBox tb)
        {
            string s;
            StringBuilder sb = new StringBuilder();
            int first = -1;
            for (int i = 0; i < tb.Lines.Length; i++)
            {
                s = GetRoman(tb.Lines[i]);
                // Lines are converted only within the unbroken run of numbered lines that starts
                // at the first line. For lines ending in I, II, nothing and IV, only the first two
                // change.
                if (i == 0 && s != "")
                {
                    first = i;
                }
                else if (first == i - 1 && s != "")
                {
                    first = i;
                }
                if (s != "" && first == i)
                {
                    // GetRoman trims the line, so the numeral is cut from the trimmed end.
                    string line = tb.Lines[i].TrimEnd(' ');
                    // Cuts the numeral and the one character before it from the space-trimmed
                    // line, then appends the value directly.
                    sb.Append(line.Substring(0, Math.Max(0, line.Length - s.Length - 1)));
                    sb.Append(GetArabic(s));
                }
                else sb.Append(tb.Lines[i]);
                sb.Append(Environment.NewLine);
            }
            tb.Text = sb.ToString();
        }


        private int GetArabic(char c)
        {
            for (int i = 0; i < _arabic.Length; i++)
            {
                if (_roman[i] == c)
                {
                    return _arabic[i];
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads right to left. A value at least as large as the largest seen so far is added, and
        /// a smaller one is subtracted. Two smaller values in a row, or any non-Roman letter,
        /// return the input unchanged. "XIV" gives 5, then 4, then 14, while "IIX" comes back as
        /// is, and an empty string gives "0".
        /// </summary>
        public string GetArabic(string s)
        {
            int last = 1;
            int arabic = 0;
            int error = 0;
            int final = 0;
            for (int i = s.Length - 1; i >= 0; i--)
            {
                arabic = GetArabic(s[i]);
                if (arabic == 0)
                    return s;
                if (arabic < last)
                {
                    error++;
                    if (error > 1)
                        return s;
                    final -= arabic;

                }
                else
                {
                    last = arabic;
                    final += arabic;
                    error = 0;
                }
            }
            return final.ToString();
        }

        public static bool IsRoman(char c)
        {
            if ("IVXLCDM".Contains(c.ToString()))
                return true;
            return false;
        }
        /// <summary>
        /// An empty string counts as Roman, since no character fails the check.
        /// </summary>
        public static bool IsRoman(string s)
        {
            bool IsR = true;
            for (int i = 0; i < s.Length; i++)
            {
                if (!IsRoman(s[i]))
                {
                    IsR = false;
                    break;
                }
            }
            return IsR;
        }

        public string GetRoman(string s)
        {
            // Trimmed and upper-cased, so the numeral is found regardless of case and trailing
            // spaces.
            s = s.Trim(' ').ToUpper();
            string roman = "";
            for (int i = s.Length - 1; i >= 0; i--)
            {
                if (Char.IsSeparator(s[i]) || Char.IsPunctuation(s[i]) || !IsRoman(s[i]))
                    break;
                else
                    roman = s[i] + roman;
            }
            return roman;
        }
    }
}
