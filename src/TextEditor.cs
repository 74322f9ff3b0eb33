using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Resources;

namespace DjvuBookmarker
{
    /// <summary>
    /// Checking and fixing tools of the text view. Error k of the last check is line _errors[k] of
    /// tbClipboard and line k of tbReport. Lines are counted by the '\n' breaks in Text, so
    /// wrapped lines do not count, and a "\r\n" break (kept by Mono) is passed over whole.
    /// </summary>
    internal class TextEditor
    {
        private RichTextBox _tbClipboard;
        private RichTextBox _tbReport;
        private List<int> _errors = new List<int>();
        private int _current;

        /// <summary>
        /// locRM is not kept: MainForm passes the report messages to AddReport.
        /// </summary>
        public TextEditor(RichTextBox tbClipboard, RichTextBox tbReport, ResourceManager locRM)
        {
            _tbClipboard = tbClipboard;
            _tbReport = tbReport;
        }

        /// <summary>
        /// The run of digits at the end of the line: "Intro ... 15" gives "15", "Part 2." gives "".
        /// </summary>
        public static string GetPageNumber(string line)
        {
            int start = line.Length;
            while (start > 0 && line[start - 1] >= '0' && line[start - 1] <= '9')
                start--;
            return line.Substring(start);
        }

        public void Init()
        {
            _errors.Clear();
            _current = 0;
        }

        /// <summary>
        /// Appends a report line like "3: message: line" (line numbers from 1).
        /// </summary>
        public void AddReport(string line, int lineIndex, string message, StringBuilder report)
        {
            _errors.Add(lineIndex);
            report.AppendLine((lineIndex + 1) + ": " + message + ": " + line);
        }

        /// <summary>
        /// Rewrites the text only when it holds blank lines, so a recheck keeps the caret.
        /// </summary>
        public void ClearFreeLines()
        {
            string[] lines = _tbClipboard.Lines;
            string[] filled = lines.Where(line => line.Trim(' ') != "").ToArray();
            if (filled.Length != lines.Length)
                _tbClipboard.Lines = filled;
        }

        public void FindFirstError()
        {
            ShowError(0);
        }

        public void FindNextError()
        {
            ShowError(Math.Min(_current + 1, _errors.Count - 1));
        }

        public void FindPrevError()
        {
            ShowError(Math.Max(_current - 1, 0));
        }

        /// <summary>
        /// Makes current the error of the tbReport line under the caret.
        /// </summary>
        public void SelectError()
        {
            int index = LineAt(_tbReport.Text, _tbReport.SelectionStart);
            if (index < _errors.Count)
                ShowError(index);
        }

        public void MergePrevLine()
        {
            MergeLines(new int[] { CaretLine() - 1 });
        }

        public void MergeNextLine()
        {
            MergeLines(new int[] { CaretLine() });
        }

        public void MergePrevLines()
        {
            MergeLines(_errors.Select(line => line - 1));
        }

        public void MergeNextLines()
        {
            MergeLines(_errors);
        }

        /// <summary>
        /// "15 Introduction" becomes "Introduction 15".
        /// </summary>
        public void PageNumberToEnd()
        {
            int line = CaretLine();
            // Empty text has no lines at all.
            string text = (_tbClipboard.Lines.ElementAtOrDefault(line) ?? "").Trim(' ');
            int digits = text.TakeWhile(c => c >= '0' && c <= '9').Count();
            if (digits > 0 && digits < text.Length)
                ReplaceLines(line, line, text.Substring(digits).TrimStart(' ') + " " + text.Substring(0, digits));
        }

        /// <summary>
        /// Gives the caret's line the page of the nearest following line that has one.
        /// </summary>
        public void SetPageNumber()
        {
            string[] lines = _tbClipboard.Lines;
            int line = CaretLine();
            for (int i = line + 1; i < lines.Length; i++)
            {
                string page = GetPageNumber(lines[i].TrimEnd(' '));
                if (page != "")
                {
                    ReplaceLines(line, line, lines[line].TrimEnd(' ') + " " + page);
                    return;
                }
            }
        }

        public void RomanToArabic()
        {
            new Roman().ToArabic(_tbClipboard);
        }

        /// <summary>
        /// Selects error index's line in tbClipboard and its report line; does nothing without
        /// errors.
        /// </summary>
        private void ShowError(int index)
        {
            if (_errors.Count == 0)
                return;
            _current = index;
            SelectLines(_tbReport, index, index);
            SelectLines(_tbClipboard, _errors[index], _errors[index]);
            _tbClipboard.ScrollToCaret();
            _tbClipboard.Focus();
        }

        /// <summary>
        /// Joins each listed line with the next one by a single space, from the last line back so
        /// the earlier indexes stay right. Indexes without a next line are skipped.
        /// </summary>
        private void MergeLines(IEnumerable<int> firstLines)
        {
            foreach (int line in firstLines.Distinct().OrderByDescending(i => i))
            {
                string[] lines = _tbClipboard.Lines;
                if (line >= 0 && line < lines.Length - 1)
                    ReplaceLines(line, line + 1, lines[line].TrimEnd(' ') + " " + lines[line + 1].TrimStart(' '));
            }
        }

        /// <summary>
        /// Replaces lines first..last through the selection, which keeps the scroll position and
        /// leaves the caret after the new text.
        /// </summary>
        private void ReplaceLines(int first, int last, string text)
        {
            SelectLines(_tbClipboard, first, last);
            _tbClipboard.SelectedText = text;
        }

        private int CaretLine()
        {
            return LineAt(_tbClipboard.Text, _tbClipboard.SelectionStart);
        }

        private static int LineAt(string text, int index)
        {
            return text.Take(index).Count(c => c == '\n');
        }

        private static int LineStart(string text, int line)
        {
            int start = 0;
            for (int i = 0; i < line; i++)
                start = text.IndexOf('\n', start) + 1;
            return start;
        }

        private static void SelectLines(RichTextBox tb, int first, int last)
        {
            string text = tb.Text;
            int start = LineStart(text, first);
            int end = text.IndexOf('\n', LineStart(text, last));
            if (end < 0)
                end = text.Length;
            else if (end > 0 && text[end - 1] == '\r')
                end--;
            tb.Select(start, end - start);
        }
    }
}
