using System;
using System.Drawing;
using System.Drawing.Printing;

namespace LannoVel
{
    /// <summary>
    /// LabelForm's print pages: the command builders under the names PrintLabel and
    /// SaveCommandAsLabel call them by, the page renderer of the print document (preview and
    /// driver printing) and the count of labels that BuildLabelCommands and DrawLabelCell keep.
    /// A record (one set of variable values) is printed copynum times, or as often as its
    /// copies column says; printnum records make a job.
    /// </summary>
    public partial class LabelForm
    {
        // ---- the command builders ----------------------------------------------------------------
        /// <summary>One page of labels as a bitmap command; reload stays true while labels are left.</summary>
        private byte[] CreatePrintCommand(CommonClass.PrinterDriverINFO printer, out bool reload)
        {
            return singlePrintCmd(printer, out reload);
        }

        private byte[] XPScreateBitmapMergePrintCommand(CommonClass.PrinterDriverINFO printer, out bool reload)
        {
            return simpleSinglePrintCmd(printer, out reload);
        }

        /// <summary>The whole job as printer commands (one format per page), counted from its first label.</summary>
        private byte[] GeneratePtouchCommand(CommonClass.PrinterDriverINFO printer)
        {
            currentPrintNum = 0;
            labelsInBatch = 0;
            return pdfPrintCmd(printer);
        }

        private byte[] C2hjBawjV9(CommonClass.PrinterDriverINFO printer)
        {
            return GeneratePtouchCommand(printer);
        }

        // ---- counting labels -----------------------------------------------------------------------
        /// <summary>Records done in this job (currentPrintNum): the command builders and the page renderer count them under these names.</summary>
        private ref int batchCount => ref currentPrintNum;
        private ref int printedPageCount => ref currentPrintNum;
        private ref int emI41cV4qX => ref currentPrintNum;

        /// <summary>Labels of the current record so far, and how many it gets (BuildLabelCommands / DrawLabelCell).</summary>
        private int labelsInBatch;
        private int labelsPerBatch = 1;
        private int labelsOnPage;
        private int labelsPerPage = 1;

        /// <summary>Copies of the record solveVariable has just filled in.</summary>
        private int CopiesOfRecord()
        {
            return Math.Max(1, copynumfromdatabase ? rowPrintNum : copynum);
        }

        /// <summary>The first label of a record: its variables take the record's values.</summary>
        private void BeginBatch()
        {
            solveVariable();
            labelsPerBatch = CopiesOfRecord();
        }

        /// <summary>After the last copy of a record: the serial variables step on (LabelForm.Serials), so the next label gets the next number.</summary>
        private void EndBatch()
        {
            AddObjctsForDesignByVirtual();
        }

        private void BeginLabelPage()
        {
            solveVariable();
            labelsPerPage = CopiesOfRecord();
        }

        private void EndLabelPage()
        {
            AddObjctsForDesignByVirtual();
        }

        /// <summary>
        /// Draws the labels of one page, cell by cell in mergePrintCmd's order, until the job's
        /// last label; rfidCommands gets the RFID instructions of the cells drawn. True while
        /// labels are left for another page; after the last one the count starts again at 0.
        /// </summary>
        private bool validateAndDrawing(Graphics g, out string rfidCommands)
        {
            rfidCommands = "";
            bool more = false;
            int outer = pageDirection == 0 ? rowCount : colCount;
            int inner = pageDirection == 0 ? colCount : rowCount;
            for (int i = 0; i < outer; i++)
            {
                for (int ii = 0; ii < inner; ii++)
                {
                    rfidCommands += pageDirection == 0 ? DrawLabelCell(ii, i, g) : DrawLabelCell(i, ii, g);
                    more = currentPrintNum < printNum;
                    if (!more)
                    {
                        break;
                    }
                }
                if (!more)
                {
                    break;
                }
            }
            if (!more)
            {
                currentPrintNum = 0;
            }
            return more;
        }

        private bool drawLabels(Graphics g)
        {
            string rfidCommands;
            return validateAndDrawing(g, out rfidCommands);
        }

        /// <summary>
        /// The print document's page (preview and driver printing): the page's labels drawn at
        /// the graphics' resolution, one more page while labels are left. Mono's preview page is a
        /// bitmap in hundredths of an inch (at 96 dpi): there the page is drawn at the printer's dpi
        /// and that bitmap laid over the page's bounds.
        /// </summary>
        private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            string rfidCommands;
            if (!printDocument1.PrintController.IsPreview)
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.HasMorePages = validateAndDrawing(e.Graphics, out rfidCommands);
                return;
            }
            using (Bitmap page = new Bitmap((int)(e.PageBounds.Width * printerDpi / 100f + 0.5f), (int)(e.PageBounds.Height * printerDpi / 100f + 0.5f)))
            {
                page.SetResolution(printerDpi, printerDpi);
                using (Graphics g = Graphics.FromImage(page))
                {
                    g.Clear(Color.White);
                    g.PageUnit = GraphicsUnit.Pixel;
                    e.HasMorePages = validateAndDrawing(g, out rfidCommands);
                }
                e.Graphics.DrawImage(page, e.PageBounds);
            }
        }
    }
}
