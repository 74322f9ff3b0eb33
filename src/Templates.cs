/*
 * Parses a template string into levelled templates and uses them, from the constructor, to turn
 * the flat top-level nodes of a TreeModel into a hierarchy. A template is either a literal prefix
 * or a digital form whose '#' stands for separated numbers, counted by GetNumberCount. Once
 * CheckTemplatesSyntax passes, PushNodes walks the levels from innermost to outermost, picks
 * anchor nodes that match a template and reparents the nodes that follow each anchor under it. It
 * refreshes the _nodes snapshot after every node, so each pass sees the current top level. Syntax
 * errors are reported in message boxes and stop the restructuring.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Aga.Controls.Tree;

namespace DjvuBookmarker
{
//#0#  глава
//#.#  подглавка
//#.#.# подсекция
    class Templates
    {
        /// <summary>
        /// Templates in written order, each tagged with its group index. Level 0 is processed last
        /// and receives the rest, so lower levels are the outer headings.
        /// </summary>
        List<Template> _templates;
        int _levelCount;
        /// <summary>
        /// Snapshot of the model's top-level nodes, refreshed by RecreateNodes after each node so
        /// later passes see only nodes still at the root.
        /// </summary>
        List<Node> _nodes;
        TreeModel _model;

        void RecreateNodes()
        {
            // On an exception the message is shown, and _nodes keeps whatever nodes were copied
            // before the failure.
            try
            {
                _nodes = new List<Node>();
                foreach (Node n in _model.Nodes)
                {
                    _nodes.Add(n);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// extracts templates, sorts nodes by templates levels
        /// </summary>
        /// <param name="template"></param>
        public Templates(string template, TreeModel model)
        {
            _model = model;
            // Semicolons separate levels and commas separate alternatives within a level: "Part,
            // Chapter;#." gives "Part" and "Chapter" at level 0 and "#." at level 1, with
            // _levelCount 2.
            string[] levels = template.Split(';');

            RecreateNodes();

            _templates = new List<Template>();
            for (int i = 0; i < levels.Length; i++)
            {
                foreach (string s in levels[i].Split(','))
                {
                    _templates.Add(new Template(s.Trim(' '), i));
                }
            }
            _levelCount = levels.Length;
            if (CheckTemplatesSyntax()) PushNodes();
        }

        /// <summary>
        /// checks for syntax errors - double signs ";;"
        /// returns false if finds some
        /// </summary>
        /// <returns></returns>
        private bool CheckTemplatesSyntax()
        {
            bool result = true;

            foreach (Template t in _templates)
            {
                // An empty text comes from a doubled, leading or trailing separator, such as ";;"
                // or a final ','.
                if (t.Text == "")
                {
                    MessageBox.Show("Ошибка в шаблоне: лишний разделитель шаблонов");
                    result = false;
                    break;
                }

                // A digital template must hold one '#' followed by at least one character, which
                // GetNumberCount reads as the separator between numbers.
                string[] s = t.Text.Split('#');

                if (s.Length == 2)
                {
                    if (s[1] == "")
                    {
                        MessageBox.Show("Ошибка в шаблоне: отсутствует разделитель");
                        result = false;
                        break;
                    }
                }
                else if (s.Length > 2)
                {
                    MessageBox.Show("Ошибка в шаблоне: более одного #");
                    result = false;
                    break;
                }
            }
            
            return result;
        }

        bool IsDigitalTemplate(string t)
        {
            return t.Contains("#");
        }

        /// <summary>
        /// gets numbers counts of digit templates for each node names, finds min and max count of numbers
        /// </summary>
        /// <param name="template"></param>
        /// <returns></returns>
        public MinMax GetMinMax(string template)
        {
            MinMax mm = new MinMax();
            int countsOfNumbers;
            foreach (Node n in this._nodes)
            {
                countsOfNumbers = GetNumberCount(n.Text, template);//template: #.#.#
                // Nodes without numbers are left out, so the range covers only numbered titles:
                // "1. A", "1.2. B" and "Intro" with "#." give Min 1 and Max 2.
                if (countsOfNumbers != 0) mm.Check(countsOfNumbers);
            }

            return mm;
        }

        /// <summary>
        /// returns true if given string starts with some template
        /// </summary>
        /// <param name="nText"></param>
        /// <param name="level"></param>
        /// <returns></returns>
        private bool StartsWithTemplate(string nText, int level)
        {
            bool result = false;
            // Only templates of this level or an outer one count. A digital template matches when
            // the text carries at least one number in its form, not by its literal text.
            for (int i = this._templates.Count - 1; i >= 0; i--)
            {
                if (this._templates[i].Level <= level)//не может быть шаблона с уровнем выше шаблона текущего узла
                {
                    if (nText.StartsWith(_templates[i].Text) || (IsDigitalTemplate(_templates[i].Text) && (GetNumberCount(nText, _templates[i].Text) > 0)))
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Устанавливает иерархию узлов на основании шаблонов
        /// </summary>
        private void PushNodes()
        {
            int nodeTemplateDigitalCount, sourceTempLevel;
            Node actTempNode = new Node(null);
            bool equalsTemplates = false;
            MinMax minmaxDigit = new MinMax();

            // Inner levels are grouped first. Once their nodes hang under an anchor they leave the
            // root list, so outer passes move each anchor together with its subtree.
            for (int levInx = _levelCount - 1; levInx >= 0; levInx--)//цикл по уровням
            {
                for (int tempInx = _templates.Count - 1; tempInx >= 0; tempInx--)//цикл по шаблонам
                {
                    sourceTempLevel = _templates[tempInx].Level;
                    if (sourceTempLevel == levInx)
                    {
                        #region reset variables
                        equalsTemplates = false;
                        #endregion
                        if (IsDigitalTemplate(this._templates[tempInx].Text))
                        {
                            minmaxDigit = this.GetMinMax(_templates[tempInx].Text);
                            // Passes run from the most numbers to the fewest. A node with exactly
                            // mmInx numbers becomes the anchor, and following nodes with more
                            // numbers or with no template match are attached to it. A node with
                            // fewer numbers, or one matching a template of this or an outer level,
                            // ends the run. With "1.", "1.1.", "1.2." and "2.", the pass for 2
                            // anchors the two-number nodes, then the pass for 1 moves them under
                            // "1.".
                            for (int mmInx = minmaxDigit.Max; mmInx >= minmaxDigit.Min; mmInx--)
                            {
                                #region reset variables
                                // Each pass starts with no anchor, so nodes before the first
                                // anchor of the pass stay where they are.
                                equalsTemplates = false;
                                #endregion
                                foreach (Node n in this._nodes)
                                {
                                    nodeTemplateDigitalCount = GetNumberCount(n.Text, _templates[tempInx].Text);

                                    if (nodeTemplateDigitalCount == mmInx)
                                    {
                                        equalsTemplates = true;
                                        actTempNode = n;
                                    }
                                    else
                                    {
                                        if (nodeTemplateDigitalCount == 0)//это не узел с числами
                                        {
                                            if (StartsWithTemplate(n.Text, levInx)) //попадает под один из имеющихся шаблонов
                                            {
                                                equalsTemplates = false;
                                            }
                                        }
                                        else if (nodeTemplateDigitalCount < mmInx) equalsTemplates = false;
                                        if (equalsTemplates) n.Parent = actTempNode;                                                                                                    
                                    }
                                    // Reassigning _nodes does not disturb this foreach, which
                                    // keeps enumerating the list it started with; the fresh list
                                    // serves the next pass.
                                    RecreateNodes();
                                }
                            }
                        }
                        else//если шаблон не цифровой
                        {
                            foreach (Node n in this._nodes)
                            {
                                // A node starting with the literal text becomes the anchor, and
                                // each following node is attached to it until one matches a
                                // template of this or an outer level.
                                if (n.Text.StartsWith(_templates[tempInx].Text))
                                {
                                    equalsTemplates = true;
                                    actTempNode = n;
                                }
                                else
                                {
                                    if (StartsWithTemplate(n.Text, levInx)) //попадает под один из имеющихся шаблонов
                                    {
                                        equalsTemplates = false;
                                    }
                                    if (equalsTemplates) n.Parent = actTempNode;
                                }
                                RecreateNodes();
                            }
                        }
                    }
                
                }
            }
        }

        /// <summary>
        /// checks if string has only digits
        /// </summary>
        /// <param name="s"></param>
        /// <returns></returns>
        public static bool IsDigital(string s)
        {
            bool digital = true;
            // An empty string is not digital, so the empty piece after a trailing separator, as in
            // "1.", ends the count. Char.IsDigit also accepts non-ASCII decimal digits.
            if (s == "") return false;
            foreach (char c in s)
            {
                if (!Char.IsDigit(c))
                {
                    digital = false;
                    break;
                }
            }
            return digital;
        }

        /// <summary>
        /// counts digits number in digital templates
        /// </summary>
        /// <param name="nodeText"></param>
        /// <param name="template"></param>
        /// <returns></returns>
        public static int GetNumberCount(string nodeText, string template)
        {
            int result = 0;
            int sepPos = template.IndexOf('#');
            // This relies on CheckTemplatesSyntax having ensured a character follows '#'.
            char sep = template[sepPos + 1];
            bool hasBegin = false;
            if (sepPos > 0)
            {
                // The prefix drops the character just before '#'. For "Гл #." sepPos is 3 and the
                // prefix is "Гл". A text that ends before sepPos has no number to count.
                hasBegin = nodeText.Length >= sepPos && nodeText.StartsWith(template.Substring(0, sepPos - 1).Trim(' '));
            }
            if (sepPos == 0 || hasBegin)
            {
                // Numbers are read from position sepPos of the node text, whatever sits there,
                // after trimming spaces, up to the next space.
                string[] ss = nodeText.Substring(sepPos).Trim(' ').Split(' ');
                // Only the first word is examined, and counting stops at the first non-digit
                // piece, so "1.2a. X" with "#." yields 1 and "Intro" yields 0.
                for (int i = 0; i < 1; i++)
                {
                    foreach (string lvl in ss[i].Split(sep))
                    {
                        if (!IsDigital(lvl)) break;
                        result++;
                    }
                }
            }
            return result;
        }
    }
}
