/*
 * Draws a labelled dimension picture of a heat exchanger. The constructor loads three bitmaps from
 * the given folder and fills the solver's exchanger list if it is empty. GetPTOPicture then looks
 * up the named exchanger's features, centres one of three pictures on a white canvas of the
 * requested size, and writes L and feature values over fixed spots on it. Mounted exposes the
 * picture loaded from he.bmp.
 */
using System;
using System.Drawing;
namespace HotExchager_Solver
{
    public class PTOPicture
    {
        Bitmap m_SL333 = null;
        Bitmap m_CommonSL = null;
        Bitmap m_Mounted = null;
        /// <summary>
        /// Held through its TalveNex.Solver_Base type; its exchanger list is what
        /// GetHotFeaturesByName searches.
        /// </summary>
        TalveNex.Solver_Base m_solver = new GalsaVan.Solver();
        public PTOPicture(string StartUpPath)
        {
            // Each Bitmap constructor throws if its file is missing or is not a readable image, so
            // all three files must be in StartUpPath.
            m_SL333 = new Bitmap(System.IO.Path.Combine(StartUpPath, "SL333.bmp"));
            m_CommonSL = new Bitmap(System.IO.Path.Combine(StartUpPath, "TinkeredHE.bmp"));
            m_Mounted = new Bitmap(System.IO.Path.Combine(StartUpPath, "he.bmp"));
            // The three Add calls run only when the list has no entries.
            if (m_solver.HotExchangerList.Count == 0)
            {
                m_solver.AddMainList();
                m_solver.AddTinkeredHE();
                m_solver.AddBigSize();
            }
        }
        public Bitmap Mounted
        {
            get { return m_Mounted; }
        }
        /// <summary>
        /// Returns a new bitmap that the caller owns. Names are matched in order: exactly SL333,
        /// then any other name starting with SL, then everything else. A name other than SL333 that
        /// is shorter than two characters makes Substring throw.
        /// </summary>
        public Bitmap GetPTOPicture(string Name, int L,int width, int height)
        {
            int x = 0;
            int y = 0;
            Bitmap bm = new Bitmap(width, height);
            Graphics gr = Graphics.FromImage(bm);
            gr.Clear(Color.White);
            gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            int bm_width;
            int bm_height;
            // Looked up before the branch, though the SL333 drawing does not use it.
            TalveNex.HotFeatures hf = m_solver.GetHotFeaturesByName(Name);
            if (Name == "SL333")
            {
                // Each branch reads its picture from the application's start-up folder on every
                // call.
                System.Drawing.Bitmap image = new System.Drawing.Bitmap(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "SL333.bmp"));
                bm_width = image.Width;
                bm_height = image.Height;
                // Centring uses integer division: a 400×300 canvas and a 200×100 image give x =
                // 100 and y = 100. An image larger than the canvas gets negative offsets and is
                // clipped.
                x = (width - bm_width) / 2;
                y = (height - bm_height) / 2;
                Font fnt = new System.Drawing.Font("Arial", 9);
                System.Drawing.SolidBrush FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                gr.DrawImage(image, x, y);
                // Label positions are pixel offsets from the picture's top-left corner, so they
                // move with it wherever it is centred.
                PointF TextPoint = new PointF(153 + x, 258 + y);
                SizeF textsize = gr.MeasureString(Convert.ToString(L), fnt);
                // A white box the size of the measured text is filled first, so the number covers
                // whatever the picture shows there.
                gr.FillRectangle(fillBrush, 153 + x, 258 + y, textsize.Width, textsize.Height);
                gr.DrawString(Convert.ToString(L), fnt, FontBrush, TextPoint);
            }
            else
            {
                if (Name.Substring(0,2) == "SL")
                {
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "TinkeredHE.bmp"));
                    bm_width = image.Width;
                    bm_height = image.Height;
                    x = (width - bm_width) / 2;
                    y = (height - bm_height) / 2;
                    Font fnt = new System.Drawing.Font("Arial", 9);
                    System.Drawing.SolidBrush FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                    gr.DrawImage(image, x, y);
                    // Strings and points are paired by index, so s[i] is drawn at TextPointF[i],
                    // and the last string is always L.
                    string[] s = new string[5]
                {  
                    hf.B.ToString(),
                    hf.D.ToString(),
                    hf.C.ToString(),
                    hf.A.ToString(),
                    Convert.ToString(L),
                };
                    PointF[] TextPointF = new PointF[5];
                    TextPointF[0].X = x;
                    TextPointF[0].Y = 90 + y;
                    TextPointF[1].X = 26 + x;
                    TextPointF[1].Y = 130 + y;
                    TextPointF[2].X = 61 + x;
                    TextPointF[2].Y = 114 + y;
                    TextPointF[3].X = 30 + x;
                    TextPointF[3].Y = 230 + y;
                    TextPointF[4].X = 140 + x;
                    TextPointF[4].Y = 222 + y;

                    // The bound 4 matches the five entries in both arrays; adding a label means
                    // growing s, TextPointF and this bound together.
                    for (int i = 0; i <= 4; i++)
                    {
                        SizeF textsize = gr.MeasureString(s[i], fnt);
                        gr.FillRectangle(fillBrush, TextPointF[i].X, TextPointF[i].Y, textsize.Width, textsize.Height);
                        gr.DrawString(s[i], fnt, FontBrush, TextPointF[i]);
                    }
                }
                else
                {
                    System.Drawing.Bitmap image = new System.Drawing.Bitmap(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "he.bmp"));
                    bm_width = image.Width;
                    bm_height = image.Height;
                    x = (width - bm_width) / 2;
                    y = (height - bm_height) / 2;
                    Font fnt = new System.Drawing.Font("Arial", 9);
                    System.Drawing.SolidBrush FontBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
                    System.Drawing.SolidBrush fillBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White);
                    // Passing width and height draws the image at its pixel size whatever
                    // resolution the file records, unlike the two-argument DrawImage calls in the
                    // other branches.
                    gr.DrawImage(image, x, y, bm_width, bm_height);
                    string[] s = new string[6]
                {  
                    hf.B.ToString(),
                    hf.D.ToString(),
                    hf.E.ToString(),
                    hf.A.ToString(),
                    hf.C.ToString(),
                    Convert.ToString(L),
                };
                    PointF[] TextPointF = new PointF[6];
                    TextPointF[0].X = x;
                    TextPointF[0].Y = 90 + y;
                    TextPointF[1].X = 16 + x;
                    TextPointF[1].Y = 111 + y;
                    TextPointF[2].X = 16 + x;
                    TextPointF[2].Y = 167 + y;
                    TextPointF[3].X = 30 + x;
                    TextPointF[3].Y = 228 + y;
                    TextPointF[4].X = 65 + x;
                    TextPointF[4].Y = 141 + y;
                    TextPointF[5].X = 161 + x;
                    TextPointF[5].Y = 215 + y;

                    // The bound 5 matches the six strings and six points in this branch.
                    for (int i = 0; i <= 5; i++)
                    {
                        SizeF textsize = gr.MeasureString(s[i], fnt);
                        gr.FillRectangle(fillBrush, TextPointF[i].X, TextPointF[i].Y, textsize.Width, textsize.Height);
                        gr.DrawString(s[i], fnt, FontBrush, TextPointF[i]);

                    }
                }
            }
            return bm;
        }
    }
}
