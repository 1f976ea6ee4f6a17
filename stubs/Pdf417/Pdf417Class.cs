// Stand-in for the Pdf417Class library LabelForm.DrawImagesAndCodes calls (not served): setText, paintCode, Options,
// CodeRows, CodeColumns, ErrorLevel, BitColumns and OutBits only. paintCode hands the encoding to
// ZXing.Net's PDF417 writer; OutBits holds the symbol row by row, each row padded to whole bytes,
// the most significant bit the leftmost module. Options bits as the caller sets them: 2 = use
// CodeColumns, 4 = use CodeRows, 16 = use ErrorLevel.
using System.Collections.Generic;
using ZXing;
using ZXing.Common;
using ZXing.PDF417;
using ZXing.PDF417.Internal;

public class Pdf417Class
{
    private string text = "";

    public int Options { get; set; }
    public int CodeRows { get; set; }
    public int CodeColumns { get; set; }
    public int ErrorLevel { get; set; }
    public int BitColumns { get; private set; }
    public sbyte[] OutBits { get; private set; } = new sbyte[0];

    public void setText(string s)
    {
        text = s ?? "";
    }

    public void paintCode()
    {
        Dictionary<EncodeHintType, object> hints = new Dictionary<EncodeHintType, object>();
        hints[EncodeHintType.MARGIN] = 0;
        hints[EncodeHintType.PDF417_ASPECT_RATIO] = 1;
        int minCols = 1, maxCols = 30, minRows = 3, maxRows = 90;
        if ((Options & 2) != 0 && CodeColumns > 0)
        {
            minCols = maxCols = CodeColumns;
        }
        if ((Options & 4) != 0 && CodeRows > 0)
        {
            minRows = maxRows = System.Math.Max(3, System.Math.Min(90, CodeRows));
        }
        hints[EncodeHintType.PDF417_DIMENSIONS] = new Dimensions(minCols, maxCols, minRows, maxRows);
        if ((Options & 16) != 0)
        {
            hints[EncodeHintType.ERROR_CORRECTION] = ErrorLevel;
        }
        BitMatrix matrix = new PDF417Writer().encode(text, BarcodeFormat.PDF_417, 0, 0, hints);
        BitColumns = matrix.Width;
        CodeRows = matrix.Height;
        // 17 modules per codeword: start, left indicator, the data columns, right indicator, and an
        // 18-module stop.
        CodeColumns = (matrix.Width - 1) / 17 - 4;
        int bytesPerRow = (BitColumns - 1) / 8 + 1;
        OutBits = new sbyte[bytesPerRow * CodeRows];
        for (int y = 0; y < CodeRows; y++)
        {
            for (int x = 0; x < BitColumns; x++)
            {
                if (matrix[x, y])
                {
                    int i = y * bytesPerRow + x / 8;
                    OutBits[i] = (sbyte)(OutBits[i] | (0x80 >> (x % 8)));
                }
            }
        }
    }
}
