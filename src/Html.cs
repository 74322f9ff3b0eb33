/*
 * Converts a tree of bookmark nodes to and from a nested HTML list. SaveFile writes one ul per
 * nesting level and one li per node, with the node's DjvuPage after '#' in the link target and its
 * escaped text as the link body. OpenFile splits the file into '>'-delimited tokens, then rebuilds
 * the model from them, giving nodes sequential Ids in document order.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security;
using Aga.Controls.Tree;

namespace DjvuBookmarker
{
    static class Html
    {
        public static void SaveFile(string fileName, TreeModel model, TreeViewAdv tree)
        {
            StreamWriter sw = new StreamWriter(fileName);
            sw.WriteLine("<html>");
            sw.WriteLine("<body>");
            sw.WriteLine("  <ul>");
            foreach (MyNode n in model.Nodes)
                WriteNode(n, sw, tree, "    ");
            sw.WriteLine("  </ul>");
            sw.WriteLine("</body>");
            sw.WriteLine("</html>");
            sw.Close();
        }

        /// <summary>
        /// Writes depth-first: a node with children opens an li, nests them in a ul four spaces
        /// deeper, then closes the li. Escaping keeps '&gt;' out of titles, which OpenFile needs
        /// because it splits lines on '&gt;'.
        /// </summary>
        private static void WriteNode(MyNode node, StreamWriter sw, TreeViewAdv tree, string prefix)
        {
            int val = node.DjvuPage;
            if (node.Nodes.Count > 0)
            {
                sw.WriteLine(prefix + "<li><a href=\"#" + val + " \">" + SecurityElement.Escape(node.Text) + "</a>");
                sw.WriteLine(prefix + "  <ul>");
                foreach (MyNode n in node.Nodes)
                    WriteNode(n, sw, tree, prefix + "    ");
                sw.WriteLine(prefix + "  </ul>");
                sw.WriteLine(prefix + "</li>");
            }
            else
                sw.WriteLine(prefix + "<li><a href=\"# " + val + " \">" + SecurityElement.Escape(node.Text) + "</a></li>");
        }

        public static bool OpenFile(string fileName, TreeModel model)
        {
            StreamReader sr;
            bool Correct = false;

            sr = new StreamReader(fileName);
            char[] charsToTrim = { ' ', '\t' };
            char[] charsToSplitLink = { '#' };
            char[] charsToSplitLines = { '>' };
            List<string> stringNodes = new List<string>();
            
            string[] sp;
            string trim;

            while (!sr.EndOfStream)
            {
                // A saved line such as '<li><a href="#5 ">Title</a>' yields the trimmed tokens
                // '<li', '<a href="#5 "' and 'Title</a'.
                sp = sr.ReadLine().Split(charsToSplitLines);
                
                foreach (String st in sp)
                {
                    trim = st.Trim(charsToTrim);
                    if (trim != "")
                        stringNodes.Add(trim);
                }
            }
            sr.Close();
            
            // The model is cleared only after the whole file has been read, so a read error leaves
            // the old tree in place.
            model.Nodes.Clear();
            Stack<MyNode> nodes = new Stack<MyNode>();
            string str; int id=0;
            int pg=0;
            // The empty placeholder is what the first "<ul" pushes, and while only it is on the
            // stack, links go to the root. Each deeper "<ul" pushes the last node read, which
            // becomes the parent of the links that follow.
            MyNode newNode = new MyNode("");
            
            for (int i = 0; i < stringNodes.Count; i++)
            {
                str = stringNodes[i];
                if (str.Equals("<ul"))
                    nodes.Push(newNode);
                if (str.Equals("</ul"))
                    if (nodes.Count > 0)
                        nodes.Pop();
                if (str.StartsWith("<a"))
                {
                    string[] a = str.Split(charsToSplitLink);
                    string pageNumberString = a[a.Length - 1];
                    // Dropping the last two characters removes the trailing space and quote, so
                    // both '5 "' and ' 5 "' give 5.
                    pageNumberString = pageNumberString.Substring(0, pageNumberString.Length - 2)
                        .Trim(charsToTrim);
                    pg = Convert.ToInt32(pageNumberString);
                    Correct = true;

                    newNode = new MyNode(WebUtility.HtmlDecode(stringNodes[i = i + 1].Replace("</a", "").Trim(charsToTrim)));
                    newNode.Id = id++;
                    newNode.DjvuPage = pg;
                    if (nodes.Count == 1)
                        model.Nodes.Add(newNode);
                    else
                    {
                        nodes.Peek().Nodes.Add(newNode);
                    }
                }
            }

            return Correct;
        }
    }
}
