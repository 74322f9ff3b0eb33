/*
 * Writes a tree of MyNode bookmarks to a text file as a nested "(bookmarks ...)" outline and reads
 * such a file back into a TreeModel. Each node takes two lines: a quoted title, with non-ASCII
 * UTF-8 bytes as octal escapes, then a quoted "#page" line. Nesting shows only as closing
 * parentheses after a leaf's page line. Loading rebuilds it with a stack of open parents and
 * numbers Ids in file order.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using Aga.Controls.Tree;
using System.Text;

namespace DjvuBookmarker
{
    class Dsed
    {

#region Save
        public static void SaveFile(string fileName, TreeModel model, Aga.Controls.Tree.TreeViewAdv tree)
        {
            using (StreamWriter sw = new StreamWriter(fileName))
            {
                sw.WriteLine(@"(bookmarks");

                for (int i = 0; i < model.Nodes.Count - 1; i++)
                    WriteNode((MyNode)model.Nodes[i], sw, tree, 1, " ");
                // The last top-level node gets level 2, so its final leaf also closes the
                // "(bookmarks" form. An empty model closes it alone, which leaves the document
                // without an outline.
                if (model.Nodes.Count > 0)
                    WriteNode((MyNode)model.Nodes[model.Nodes.Count - 1], sw, tree, 2, " ");
                else
                    sw.WriteLine(")");

                sw.Close();
            }
        }

        /// <summary>
        /// The lowest octal digit is computed first and prepended, so 208 yields 0, 2, 3 and
        /// becomes "\320"; three digits always suffice up to 377.
        /// </summary>
        private static string GetOctValue(byte b)
        {
            string res = "";
            for (int i = 0; i < 3; i++)
            {
                res = (b % 8).ToString() + res;
                b >>= 3;
            }
            return "\\" + res;
        }

        private static string EncodeUtf8(string s)
        {
            StringBuilder builder = new StringBuilder();
            // Each byte of a multi-byte character becomes its own escape, while ASCII bytes pass
            // through.
            byte[] utf8Bytes = Encoding.UTF8.GetBytes(s);
            foreach (byte b in utf8Bytes)
                if (b < 128)
                {
                    // Quotes and backslashes are escaped so they do not end the title string
                    // early or read as an escape.
                    if (b == '"' || b == '\\')
                        builder.Append("\\");
                    builder.Append((char)b);
                }
                else
                    builder.Append(GetOctValue(b));
            return builder.ToString();
        }
        
        private static void WriteNode(MyNode node, StreamWriter sw, Aga.Controls.Tree.TreeViewAdv tree, int level, string prefix)
        {
            // The space before the closing quote is padding that DecodeUtf8 trims off.
            sw.WriteLine(prefix + "(" + "\"" + EncodeUtf8(node.Text) + " \"");
            int page = node.DjvuPage;
            if (node.Nodes.Count > 0)
            {
                sw.WriteLine(prefix + " \"#" + page + "\"");
                for (int i = 0; i < node.Nodes.Count - 1; i++)
                    WriteNode((MyNode)node.Nodes[i], sw, tree, 1, prefix + " ");
                // Only the last child inherits this node's closing count plus one, so the deepest
                // last leaf closes every form ending with it.
                WriteNode((MyNode)node.Nodes[node.Nodes.Count - 1], sw, tree, level + 1, prefix + " ");
            }
            else
            {
                string s = "";
                // A leaf at level 3 writes " ) ) )", closing itself, its parent and, on the last
                // top-level chain, "(bookmarks".
                for (int i = 0; i < level; i++)
                    s += " )";
                sw.WriteLine(prefix + " \"#" + page + "\"" + s);
            }   
        }
#endregion
        private static string DecodeUtf8(string s)
        {
            UTF8Encoding utf8 = new UTF8Encoding();
            List<byte> bytes = new List<byte>();
            for (int i = 0; i < s.Length; )
                if (s[i] != '\\')
                    bytes.Add((byte)s[i++]);
                else
                {
                    // Digits are read high first, so "\320" gives 3*64 + 2*8 + 0 = 208; this
                    // relies on three digits following the backslash.
                    if (char.IsDigit(s[i + 1]))
                    {
                        byte low = byte.Parse(s[i + 3].ToString());
                        byte middle = byte.Parse(s[i + 2].ToString());
                        byte high = byte.Parse(s[i + 1].ToString());

                        byte b = (byte)(low + middle * 8 + high * 64);
                        bytes.Add(b);
                        i += 4;
                    }
                    else
                    {
                        // An escaped character, such as \" or \\, is kept as it is.
                        bytes.Add((byte)s[i + 1]);
                        i += 2;
                    }
                }
            string line = utf8.GetString(bytes.ToArray()).Trim(' ');
            // The trimmed line starts with the parenthesis and opening quote and ends with the
            // closing quote, so those three characters are cut before the padding is trimmed.
            return line.Substring(2, line.Length - 3).Trim(' ');
        }

        public static bool OpenFile(string fileName, TreeModel model)
        {
            bool openOk = false;
            List<string> info = new List<string>();
            using (StreamReader sr = new StreamReader(fileName))
            {
                // The "(bookmarks" header line is skipped; later lines are taken as title and page
                // pairs.
                sr.ReadLine();
                while (!sr.EndOfStream)
                {
                    info.Add(DecodeUtf8(sr.ReadLine()));
                    info.Add(sr.ReadLine());
                }

                sr.Close();
            }
            // The model is cleared only after the whole file has been read.
            model.Nodes.Clear();
            Stack<MyNode> stack = new Stack<MyNode>();
            int i = 1, id = 0, page = 0;
            string s;
            MyNode curNode;
            for (; i < info.Count; i += 2)
            {
                s = info[i];
                curNode = new MyNode(info[i-1]);
                curNode.Id = id++;
                // The page is the text inside the first quotes, with '#' and literal "\t" turned
                // into spaces, so " \"#12\"" gives 12.
                page = Convert.ToInt32(s.Split('"')[1].Replace('#', ' ').Replace("\\t", " ").Trim(new char[] {' '}));
                curNode.DjvuPage = page;
                openOk = true;
                if (stack.Count == 0)
                    model.Nodes.Add(curNode);                
                else
                    stack.Peek().Nodes.Add(curNode);
                if (s.Contains(")"))
                {
                    string[] ss = s.Split(')');
                    // A line with n closing parentheses splits into n+1 pieces; one closes the
                    // leaf itself, never pushed, so n-1 parents are popped, and the empty-stack
                    // check absorbs the parenthesis closing "(bookmarks".
                    for (int j = 0; j < ss.Length - 2; ++j)
                        if (stack.Count > 0)
                        {
                            stack.Pop();
                        }
                }
                else
                    stack.Push(curNode);
            }
            return openOk;
        }
    }
}
