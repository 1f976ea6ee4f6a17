// Stand-in for DataMatrix.net (not served): the members LabelForm and BarcodePropertyForm call.
// EncodeImage hands the encoding to ZXing.Net's Data Matrix writer (square, rectangular or one
// fixed symbol size) and paints the modules ModuleSize pixels wide, MarginSize modules of margin.
using System;
using System.Collections.Generic;
using System.Drawing;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;
using ZXing.Datamatrix.Encoder;

namespace DataMatrix.net
{
    public enum DmtxSymbolSize
    {
        DmtxSymbolRectAuto = -3,
        DmtxSymbolSquareAuto = -2,
        DmtxSymbolShapeAuto = -1,
        DmtxSymbol10x10 = 0, DmtxSymbol12x12, DmtxSymbol14x14, DmtxSymbol16x16, DmtxSymbol18x18,
        DmtxSymbol20x20, DmtxSymbol22x22, DmtxSymbol24x24, DmtxSymbol26x26, DmtxSymbol32x32,
        DmtxSymbol36x36, DmtxSymbol40x40, DmtxSymbol44x44, DmtxSymbol48x48, DmtxSymbol52x52,
        DmtxSymbol64x64, DmtxSymbol72x72, DmtxSymbol80x80, DmtxSymbol88x88, DmtxSymbol96x96,
        DmtxSymbol104x104, DmtxSymbol120x120, DmtxSymbol132x132, DmtxSymbol144x144,
        DmtxSymbol8x18, DmtxSymbol8x32, DmtxSymbol12x26, DmtxSymbol12x36, DmtxSymbol16x36, DmtxSymbol16x48
    }

    public class DmtxImageEncoderOptions
    {
        public DmtxSymbolSize SizeIdx { get; set; } = DmtxSymbolSize.DmtxSymbolSquareAuto;
        public int ModuleSize { get; set; } = 5;
        public int MarginSize { get; set; } = 10;
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = Color.White;
    }

    public class DmtxImageEncoder
    {
        public Bitmap EncodeImage(string val, DmtxImageEncoderOptions options)
        {
            Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
            hints[EncodeHintType.MARGIN] = 0;
            if (options.SizeIdx == DmtxSymbolSize.DmtxSymbolSquareAuto)
            {
                hints[EncodeHintType.DATA_MATRIX_SHAPE] = SymbolShapeHint.FORCE_SQUARE;
            }
            else if (options.SizeIdx == DmtxSymbolSize.DmtxSymbolRectAuto)
            {
                hints[EncodeHintType.DATA_MATRIX_SHAPE] = SymbolShapeHint.FORCE_RECTANGLE;
            }
            else if (options.SizeIdx >= DmtxSymbolSize.DmtxSymbol10x10)
            {
                // The symbol's name gives rows x columns; ZXing takes the size as width x height.
                string[] rc = options.SizeIdx.ToString().Substring("DmtxSymbol".Length).Split('x');
                Dimension size = new Dimension(int.Parse(rc[1]), int.Parse(rc[0]));
                hints[EncodeHintType.MIN_SIZE] = size;
                hints[EncodeHintType.MAX_SIZE] = size;
                hints[EncodeHintType.DATA_MATRIX_SHAPE] = size.Width == size.Height ? SymbolShapeHint.FORCE_SQUARE : SymbolShapeHint.FORCE_RECTANGLE;
            }
            // The mode choice is left to ZXing's encoder, which starts in ASCII but may switch to
            // C40, Text or other modes when they are shorter. DataMatrix.net instead encodes in
            // its default ASCII scheme, so for the same text this stub can give a different symbol
            // size and module pattern.
            BitMatrix matrix = new DataMatrixWriter().encode(val, BarcodeFormat.DATA_MATRIX, 0, 0, hints);
            int module = Math.Max(1, options.ModuleSize);
            int margin = Math.Max(0, options.MarginSize) * module;
            Bitmap bitmap = new Bitmap(matrix.Width * module + 2 * margin, matrix.Height * module + 2 * margin);
            using (Graphics g = Graphics.FromImage(bitmap))
            using (SolidBrush fore = new SolidBrush(options.ForeColor))
            {
                g.Clear(options.BackColor);
                for (int y = 0; y < matrix.Height; y++)
                {
                    for (int x = 0; x < matrix.Width; x++)
                    {
                        if (matrix[x, y])
                        {
                            g.FillRectangle(fore, margin + x * module, margin + y * module, module, module);
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}
