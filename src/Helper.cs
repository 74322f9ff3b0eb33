/*
 * Scales an image file to fit a panel and centers a PictureBox on it. It also supplies small data
 * holders, a node comparer by Index, and a MinMax range tracker that Templates uses to bound how
 * many numbers node titles carry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Aga.Controls.Tree;

namespace DjvuBookmarker
{
    static class Picture
    {
        public static void Show(int panelHeight, int panelWidth, string fileName, PictureBox pictureBox, bool smooth)//height, width - panel1 size
        {
            Image image = Image.FromFile(fileName);
            int pbHeight = panelHeight;
            // Height is fitted first, then width is clamped and height recomputed from it with
            // integer division: an 800x1200 image in a 300-wide, 600-high panel gives width 400,
            // clamped to 300, then height 450, so Top is 75 and Left 0.
            int pbWidth = image.Width * pbHeight / image.Height;
            if (pbWidth > panelWidth) pbWidth = panelWidth;
            pbHeight = image.Height * pbWidth / image.Width;

            Bitmap bmp = new Bitmap(pbWidth, pbHeight);
            bmp.MakeTransparent(Color.Black);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(Color.FromArgb(0, 255, 255, 255));

            if (smooth) g.InterpolationMode = InterpolationMode.High;
            else g.InterpolationMode = InterpolationMode.Low;

            g.DrawImage(image, 0, 0, pbWidth, pbHeight);
            g.Flush();
            g.Dispose();

            // Disposing the source image releases the file, which Image.FromFile keeps open until
            // then.
            image.Dispose();
            pictureBox.Width = pbWidth;
            pictureBox.Height = pbHeight;
            pictureBox.Top = (panelHeight - pbHeight) / 2;
            pictureBox.Left = (panelWidth - pbWidth) / 2;

            // The bitmap of the page shown before is released once it is replaced.
            Image shown = pictureBox.Image;
            pictureBox.Image = bmp;
            if (shown != null) shown.Dispose();
        }
    }

    public struct NoiseCharInfo
    {
        public char NoiseChar;
        public List<int> TbClipboardIndexList;

        public NoiseCharInfo(char ch, int index)
        {
            this.NoiseChar = ch;
            TbClipboardIndexList = new List<int>();
            TbClipboardIndexList.Add(index);
        }
    }

    class MyNode : Node
    {
        public int Id { get; set; }
        public int DjvuPage { get; set; }

        public MyNode(string text)
            : base(text)
        {
        }
    }

    class NodesComparer : IComparer<Node>
    {
        public int Compare(Node x, Node y)
        {
            return x.Index.CompareTo(y.Index);
        }
    }

    class MinMax
    {
        public int Min;
        public int Max;

        public MinMax()
        {
            // Starting inverted makes the first Check set both bounds. With no Check, Min stays
            // above Max, AreEqual is false and a loop from Max down to Min runs zero times.
            Min = Int32.MaxValue; Max = Int32.MinValue;
        }

        public void Check(int value)
        {
            if (value > Max) Max = value;
            if (value < Min) Min = value;
        }

        public bool AreEqual()
        {
            return Min == Max;
        }
    }
}
