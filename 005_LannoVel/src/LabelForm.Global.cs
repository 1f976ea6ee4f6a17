using System;
using System.Collections.Generic;
using System.Drawing;
using ZXing.Common;

namespace LannoVel
{
    public partial class LabelForm
    {
        /// <summary>
        /// The names the image import (LabelForm.ImageImport) reaches through Global: the form's object list,
        /// next object id, label size and printer dpi, and the form's own bitmap helpers.
        /// </summary>
        private sealed class LabelGlobal
        {
            private readonly LabelForm owner;

            public LabelGlobal(LabelForm owner)
            {
                this.owner = owner;
            }

            public List<LabelObject> labelobjects
            {
                get { return owner._labelObjects; }
            }

            public int maxToolObjectID
            {
                get { return owner.XfC4Nxx5fd; }
                set { owner.XfC4Nxx5fd = value; }
            }

            /// <summary>Label width and height in millimetres.</summary>
            public float UnitLogicalWidth
            {
                get { return owner._LabelWidth; }
            }

            public float UnitLogicalHeight
            {
                get { return owner._LabelHeight; }
            }

            /// <summary>Printer dots per inch.</summary>
            public float UnitPhysicalWidth
            {
                get { return owner._PrinterDpi; }
            }

            /// <summary>Set when the imported objects are to be shown.</summary>
            public bool flag_IsShowFlushImage;

            /// <summary>Pixels darker than threshold become white, the rest black.</summary>
            public Bitmap CreateReverseBitmap(Bitmap source, int threshold)
            {
                Bitmap result = new Bitmap(source.Width, source.Height);
                for (int y = 0; y < source.Height; y++)
                {
                    for (int x = 0; x < source.Width; x++)
                    {
                        Color c = source.GetPixel(x, y);
                        int gray = (c.R * 299 + c.G * 587 + c.B * 114) / 1000;
                        result.SetPixel(x, y, gray < threshold ? Color.White : Color.Black);
                    }
                }
                return result;
            }

            public void FillPixel(ref int[,] pixels, int x, int y, ref int count)
            {
                owner.floodFillX(ref pixels, x, y, ref count);
            }

            public Rectangle GetRectangle(ref int[,] pixels)
            {
                return owner.CalBounds(ref pixels);
            }

            /// <summary>The font size in points whose em is size millimetres high (a line read from an image).</summary>
            public float CalcTextZoomByHeight(string text, float size, string fontFamily, int style)
            {
                return (float)Math.Round(size * 72f / 25.4f, 1);
            }

            public Bitmap CreatePDF417Size(string text, int rows, int columns, float heightMm, int moduleWidth, int errorLevel, float dpi, float zoom, bool transparent, Color backColor, Color foreColor)
            {
                return owner.CreatePdf417Bitmap(text, rows, columns, heightMm, moduleWidth, errorLevel, dpi, zoom, transparent, backColor, foreColor);
            }

            public Bitmap CreateDataMatrixSize(string text, int moduleSize, int mode, int sizeIndex, float dpi, float zoom, bool transparent, Color foreColor, Color backColor)
            {
                return owner.CreateDataMatrixBitmap(text, moduleSize, mode, sizeIndex, dpi, zoom, transparent, foreColor, backColor);
            }

            public BitMatrix CreateAztecSize(string text, int layers)
            {
                return owner.EncodeAztec(text, layers);
            }

            /// <summary>MaxiCode has a fixed size: the symbol DrawMaxiCode shows.</summary>
            public Bitmap CreateMaxiCodeSize(string text, int mode, int errorLevel, int charset)
            {
                return LannoVel.Properties.Resources.maxi_co_blk;
            }
        }
    }
}
