/*
 * Turns pointer motion over the label canvas into edits of label objects, or into cursor feedback
 * when the mouse is not captured. Every move first reports the pointer's position in millimetres
 * through mousePositionCallback, if one is set. While the canvas holds capture, the selection is
 * either moved (cursor SizeAll) or a single object is resized through the handle held in
 * activeHandle. Resize values come from drag-start snapshots such as origBounds, origFontSize and
 * origBarcodeScale plus the pointer's offset from lastMousePoint. With nothing selected, only the
 * selection rectangle's end point is updated. Without capture, in tool mode 0, hit testing sets
 * activeHandle and the cursor, and the captured path reads both on the next drag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVel
{
	public partial class LabelForm : Form, mainForm.IMergeToolStrip
	{
	    // Event handler for MouseMove on form/panel, handles mouse actions for object editing
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Canvas_MouseMove(object sender, MouseEventArgs e)
        {
            // If callback is set, invoke with scaled position
            if (mousePositionCallback != null)
            {
                // The callback gets the pointer position relative to the top-left corner of
                // labelRect, the label's on-screen rectangle. It runs before the capture test, so
                // it fires on every move, during drags too. Positions to the left of or above the
                // label come out negative.
                int offsetX = e.X - labelRect.Left;
                int offsetY = e.Y - labelRect.Top;
                // Dividing by zoom removes the screen magnification, and multiplying by 25.4/dpi
                // turns pixels into millimetres (25.4 mm per inch). The result is rounded to 2
                // decimals. Example: offsetX 96, zoom 2, dpi 96 gives 48 × 25.4 / 96 = 12.7 mm.
                float mmX = System.Convert.ToSingle(Math.Round((double)(offsetX / zoom * 25.4f / dpi), 2));
                float mmY = System.Convert.ToSingle(Math.Round((double)(offsetY / zoom * 25.4f / dpi), 2));
                System.Drawing.PointF position = new System.Drawing.PointF(mmX, mmY);
                // A PointF in millimetres is passed, not the raw pixel location, so the receiver
                // never needs to know the zoom or dpi.
                mousePositionCallback(position);
            }
            // If mouse captured (dragging)
            if (canvas.Capture)
            {
                // When the mouse is captured there are two cases. With objects selected, the move
                // edits them; with an empty selection, it only extends the rubber-band rectangle.
                // Both end by invalidating the canvas and returning, so the hover cursor logic at
                // the end never runs during a captured drag.
                if (selectedObjects.Count > 0)
                {
                    // Compute delta
                    int deltaX = e.X - lastMousePoint.X;
                    // In move mode, lastMousePoint advances after every applied step. The resize
                    // branches never change it, so there this delta is the total offset since
                    // lastMousePoint was last set, and it is added to the orig snapshots, not to
                    // the current values.
                    int deltaY = e.Y - lastMousePoint.Y;
                    // Moves of at most 2 px on both axes do nothing, and isModified stays
                    // untouched. In move mode, lastMousePoint does not advance on such small
                    // moves, so slow motion builds up until one axis passes 2 px. Example: three 1
                    // px steps to the right produce a single 3 px move.
                    if (Math.Abs(deltaX) > 2 || Math.Abs(deltaY) > 2)
                    {
                        // The cursor chosen by the hover code below picks the mode: SizeAll, set
                        // over an object's body, means move. Any other cursor means resize, which
                        // is done only when exactly one object is selected. With several selected
                        // and a non-SizeAll cursor nothing is edited, though isModified is still
                        // set.
                        if (this.Cursor == Cursors.SizeAll)
                        {
                            // Drag all selected objects
                            foreach (LabelObject item in selectedObjects)
                            {
                                // Objects with disallowdrag set stay where they are while the rest
                                // of the selection moves.
                                if (!item.disallowdrag)
                                {
                                    int dx = e.X - lastMousePoint.X;
                                    int dy = e.Y - lastMousePoint.Y;
                                    // This conversion uses the label's own ratio of pixels to
                                    // millimetres (labelRect size against labelWidthMm and
                                    // labelHeightMm), not the dpi and zoom used by the callback.
                                    // Example: dx 10 px on a label 400 px wide and 100 mm across
                                    // gives 10 / 400 × 100 = 2.5 mm.
                                    float dxMm = System.Convert.ToSingle(Math.Round((double)((float)dx / (float)labelRect.Width * labelWidthMm), 2));
                                    float dyMm = System.Convert.ToSingle(Math.Round((double)((float)dy / (float)labelRect.Height * labelHeightMm), 2));
                                    // All three coordinate pairs are shifted by the same amount.
                                    // Objects placed by a single point and objects placed by start
                                    // and end points therefore move alike, whichever fields their
                                    // type reads.
                                    item.Xposition += dxMm;
                                    item.Yposition += dyMm;
                                    item.startXposition += dxMm;
                                    item.startYposition += dyMm;
                                    item.endXposition += dxMm;
                                    item.endYposition += dyMm;
                                }
                            }
                            // lastMousePoint advances only after a step is applied, which makes
                            // moving incremental: each event adds only the offset since the last
                            // applied step.
                            lastMousePoint = e.Location;
                        }
                        else if (selectedObjects.Count == 1)
                        {
                            // The object's kind is chosen by testing whether ObjectName contains
                            // certain strings from EncodedStrings.Table, in the order written, and
                            // the first match wins. An object that matches none is not changed,
                            // but isModified is still set. activeHandle holds the handle number
                            // written by HitTestHandle during hover: 1–4 are corners and 5–8 are
                            // edge midpoints, as the cursor mapping below shows.
                            LabelObject target = selectedObjects[0];
                            // Dispatch per object type and selected resize handle
                            if (target.ObjectName.IndexOf(EncodedStrings.Table.Get(73258)) != -1) // Line
                            {
                                // lineclass 2 keeps X at the start point's X, so the moved point
                                // travels only vertically. lineclass 1 keeps Y at the start
                                // point's Y, for horizontal-only motion. Any other value lets the
                                // point follow the pointer freely. The lock refers to StartPoint
                                // whichever handle is being dragged.
                                int lineX = 0, lineY = 0;
                                // lineclass determines direction
                                if (target.lineclass == 2) { lineX = target.StartPoint.X; lineY = e.Y; }
                                else if (target.lineclass == 1) { lineX = e.X; lineY = target.StartPoint.Y; }
                                else { lineX = e.X; lineY = e.Y; }
                                System.Drawing.Point linePoint = new System.Drawing.Point(lineX, lineY);
                                // After SetLinePoint, all four millimetre fields are re-derived
                                // from StartPoint and EndPoint, so the stored geometry matches the
                                // pixel points of both ends, not only the one being dragged.
                                target.SetLinePoint(activeHandle, linePoint);
                                // Each endpoint coordinate is converted as (pixel − labelRect
                                // edge) / labelRect size × label size in mm, rounded to 2
                                // decimals. Example: StartPoint.X 300 with labelRect.Left 100 on a
                                // 400 px, 100 mm label gives 200 / 400 × 100 = 50 mm.
                                target.startXposition = System.Convert.ToSingle(Math.Round((double)((float)(target.StartPoint.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                target.startYposition = System.Convert.ToSingle(Math.Round((double)((float)(target.StartPoint.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                target.endXposition = System.Convert.ToSingle(Math.Round((double)((float)(target.EndPoint.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                target.endYposition = System.Convert.ToSingle(Math.Round((double)((float)(target.EndPoint.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                            }
                            else if (target.ObjectName.IndexOf(EncodedStrings.Table.Get(73270)) != -1) // Box
                            {
                                // The box keeps the edges that the dragged handle does not touch.
                                // Handles that move a start edge take the pointer's absolute
                                // position. Handles that move an end edge add the total delta to
                                // origEndX or origEndY.
                                int boxDx = e.X - lastMousePoint.X;
                                int boxDy = e.Y - lastMousePoint.Y;
                                // Each handle first checks that the pointer stays more than 10 px
                                // short of the opposite edge, taken from the origStart and origEnd
                                // snapshots. If it does not, the method returns at once: the box
                                // keeps its last values, and neither isModified nor a repaint is
                                // triggered.
                                if (activeHandle == 1) // top-left
                                {
                                    // The snapshot in mm is turned back into screen pixels as mm ×
                                    // dpi / 25.4 × zoom; adding 0.5 before the int cast rounds it.
                                    // Example: origEndX 50 mm at dpi 96 and zoom 1 gives 188.98 +
                                    // 0.5, cast to 189 px right of the label's left edge, so X
                                    // must stay at or below 179 px from that edge.
                                    if (e.X > labelRect.Left + (int)(origEndX * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    if (e.Y > labelRect.Top + (int)(origEndY * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    // The top-left handle writes both start fields straight from
                                    // the pointer position, so the top-left corner follows the
                                    // pointer exactly while the end fields stay as they were.
                                    target.startYposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                    target.startXposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                }
                                else if (activeHandle == 2) // top-right
                                {
                                    // The top-right handle limits X from the left, against
                                    // origStartX, and Y from below, against origEndY, each with
                                    // the 10 px margin.
                                    if (e.X < labelRect.Left + (int)(origStartX * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    if (e.Y > labelRect.Top + (int)(origEndY * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    target.startYposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                    // The end X is relative: origEndX plus the total delta
                                    // converted to mm. Example: boxDx 40 px on a 400 px, 100 mm
                                    // label sets endXposition to origEndX + 10 mm.
                                    target.endXposition = origEndX + System.Convert.ToSingle(Math.Round((double)((float)boxDx / (float)labelRect.Width * labelWidthMm), 2));
                                }
                                else if (activeHandle == 3) // bottom-right
                                {
                                    // The bottom-right handle checks both minimums against the
                                    // start corner. Both end fields are then set relative to their
                                    // snapshots, so the start corner stays fixed.
                                    if (e.X < labelRect.Left + (int)(origStartX * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    if (e.Y < labelRect.Top + (int)(origStartY * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    target.endXposition = origEndX + System.Convert.ToSingle(Math.Round((double)((float)boxDx / (float)labelRect.Width * labelWidthMm), 2));
                                    target.endYposition = origEndY + System.Convert.ToSingle(Math.Round((double)((float)boxDy / (float)labelRect.Height * labelHeightMm), 2));
                                }
                                else if (activeHandle == 4) // bottom-left
                                {
                                    // The bottom-left handle mirrors the top-right one: the start
                                    // X follows the pointer and the end Y is set relative to
                                    // origEndY.
                                    if (e.X > labelRect.Left + (int)(origEndX * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    if (e.Y < labelRect.Top + (int)(origStartY * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    target.endYposition = origEndY + System.Convert.ToSingle(Math.Round((double)((float)boxDy / (float)labelRect.Height * labelHeightMm), 2));
                                    target.startXposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                }
                                else if (activeHandle == 5) // top-center
                                {
                                    // The top edge handle changes only startYposition, with a
                                    // single guard against the bottom edge.
                                    if (e.Y > labelRect.Top + (int)(origEndY * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    target.startYposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                }
                                else if (activeHandle == 6) // right-middle
                                {
                                    // The right edge handle changes only endXposition, with a
                                    // single guard against the left edge.
                                    if (e.X < labelRect.Left + (int)(origStartX * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    target.endXposition = origEndX + System.Convert.ToSingle(Math.Round((double)((float)boxDx / (float)labelRect.Width * labelWidthMm), 2));
                                }
                                else if (activeHandle == 7) // bottom-center
                                {
                                    // The bottom edge handle changes only endYposition, with a
                                    // single guard against the top edge.
                                    if (e.Y < labelRect.Top + (int)(origStartY * dpi / 25.4f * zoom + 0.5f) + 10) { return; }
                                    target.endYposition = origEndY + System.Convert.ToSingle(Math.Round((double)((float)boxDy / (float)labelRect.Height * labelHeightMm), 2));
                                }
                                else if (activeHandle == 8) // left-middle
                                {
                                    // The left edge handle changes only startXposition, with a
                                    // single guard against the right edge.
                                    if (e.X > labelRect.Left + (int)(origEndX * dpi / 25.4f * zoom + 0.5f) - 10) { return; }
                                    target.startXposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                }
                            }
                            else if (target.ObjectName.IndexOf(EncodedStrings.Table.Get(73240)) != -1) // Barcode
                            {
                                // direction decides which axis changes which value. For directions
                                // 0 and 2, vertical motion changes barcodeheight and horizontal
                                // motion changes barcodescale; for 1 and 3 the roles are swapped.
                                // Corner handles change both. Each height is origBarcodeHeight
                                // plus the total delta in mm, signed so that dragging away from
                                // the fixed side makes the code taller.
                                if (target.direction == 0)
                                {
                                    // In direction 0, the bottom handle 7 grows the height as the
                                    // pointer moves down. No position changes, so the top stays
                                    // where it is.
                                    if (activeHandle == 7)
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                    else if (activeHandle == 5)
                                    {
                                        // The top handle 5 grows the height as the pointer moves
                                        // up. Yposition follows the pointer, so the top edge moves
                                        // and the bottom stays near origBounds.Bottom.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        // unit is the pixel width of one scale step at the start
                                        // of the drag, origBounds.Width / origBarcodeScale, so
                                        // delta / unit is the change in scale. Example: bounds 120
                                        // px wide at scale 2 give a unit of 60; a 30 px drag right
                                        // gives 0.5, which is passed through RoundScale before
                                        // being added to origBarcodeScale.
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        // For the left handle, Xposition is re-derived so that the
                                        // right edge stays at origBounds.Right: new left = Right −
                                        // unit × new scale. Example: Right 500, labelRect.Left
                                        // 100, unit 60, scale 3 give 500 − 100 − 180 = 220 px,
                                        // which is then converted to mm.
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 1)
                                    {
                                        // Corner 1 combines the top-edge height rule (Yposition
                                        // follows the pointer) with the left-edge scale rule (the
                                        // right edge stays), so the bottom-right corner stays in
                                        // place.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 uses the top-edge height rule and the
                                        // right-edge scale rule. Xposition is not touched because
                                        // the left side stays fixed.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 grows the code down and to the right, so
                                        // neither position field changes.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 grows the height downward and the scale
                                        // leftward, re-deriving Xposition so the right edge stays
                                        // at origBounds.Right.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                }
                                else if (target.direction == 1)
                                {
                                    // Direction 1 measures height along X. The right handle 6
                                    // grows it as the pointer moves right, with no position
                                    // change.
                                    if (activeHandle == 6)
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                    else if (activeHandle == 8)
                                    {
                                        // The left handle 8 grows the height as the pointer moves
                                        // left, and Xposition follows the pointer.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // In directions 1 and 3 the scale is read along Y: unit =
                                        // origBounds.Height / origBarcodeScale. The top handle 5
                                        // raises the scale as the pointer moves up, and no
                                        // position is changed.
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        // For the bottom handle 7, Yposition is set to
                                        // origBounds.Top plus the new scaled length in pixels, so
                                        // the stored Y moves together with the bottom edge as the
                                        // scale changes.
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 1)
                                    {
                                        // Corner 1 in direction 1 combines the left-edge height
                                        // rule, with X following the pointer, and the top-edge
                                        // scale rule.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 combines the right-edge height rule with the
                                        // top-edge scale rule and changes no position.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 combines the right-edge height rule with the
                                        // bottom-edge scale rule, including the re-derived
                                        // Yposition.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 combines the left-edge height rule with the
                                        // bottom-edge scale rule, so both X and Y are rewritten.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                }
                                else if (target.direction == 2)
                                {
                                    // Direction 2 uses the same axes as direction 0 with the
                                    // anchors swapped. The top handle 5 grows the height with no
                                    // position change, while the bottom handle 7 grows it and sets
                                    // Yposition from the pointer.
                                    if (activeHandle == 5)
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                    else if (activeHandle == 7)
                                    {
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        // The left handle 8 grows the scale as the pointer moves
                                        // left, with no position change.
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        // For the right handle 6, Xposition = origBounds.Left +
                                        // unit × new scale, so the stored X moves with the right
                                        // edge.
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 1)
                                    {
                                        // Corner 1 in direction 2 combines the top height rule and
                                        // the left scale rule, and neither changes a position.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 combines the top height rule with the right
                                        // scale rule, re-deriving Xposition.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.Y - e.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 combines the bottom height rule, where Y
                                        // follows the pointer, with the right scale rule, where X
                                        // is re-derived.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                        int delta = e.X - lastMousePoint.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + unit * target.barcodescale) / labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 combines the bottom height rule, where Y
                                        // follows the pointer, with the left scale rule.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.Y - lastMousePoint.Y) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(e.Y - labelRect.Top) / (float)labelRect.Height * labelHeightMm), 2));
                                        int delta = lastMousePoint.X - e.X;
                                        float unit = origBounds.Width / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                }
                                else if (target.direction == 3)
                                {
                                    // Direction 3 measures height along X with the anchors of
                                    // direction 1 swapped. The left handle 8 grows the height
                                    // without moving, while the right handle 6 grows it and sets
                                    // Xposition from the pointer.
                                    if (activeHandle == 8)
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                    else if (activeHandle == 6)
                                    {
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // The top handle 5 raises the scale as the pointer moves
                                        // up.
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        // Yposition = origBounds.Bottom − unit × new scale keeps
                                        // the bottom edge fixed while the top moves.
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        // The bottom handle 7 raises the scale as the pointer
                                        // moves down, with no position change.
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 1)
                                    {
                                        // Corner 1 combines the left height rule with the top
                                        // scale rule, keeping the bottom edge fixed.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 combines the right height rule, where X follows
                                        // the pointer, with the top scale rule, where Y is
                                        // re-derived from the bottom edge.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = lastMousePoint.Y - e.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                        target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - unit * target.barcodescale) / labelRect.Height * labelHeightMm), 2));
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 combines the right height rule, where X follows
                                        // the pointer, with the bottom scale rule.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(e.X - lastMousePoint.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(e.X - labelRect.Left) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 combines the left height rule with the bottom
                                        // scale rule and changes no position.
                                        target.barcodeheight = origBarcodeHeight + System.Convert.ToSingle(Math.Round((double)((float)(lastMousePoint.X - e.X) / (float)labelRect.Width * labelWidthMm), 2));
                                        int delta = e.Y - lastMousePoint.Y;
                                        float unit = origBounds.Height / origBarcodeScale;
                                        target.barcodescale = origBarcodeScale + RoundScale(delta / unit);
                                    }
                                }
                                // These floors run after every direction and handle, including
                                // direction values outside 0–3 that changed nothing. Height and
                                // scale therefore never end below 1, however far the pointer is
                                // dragged.
                                if (target.barcodeheight < 1f) target.barcodeheight = 1f;
                                if (target.barcodescale < 1f) target.barcodescale = 1f;
                            }
                            else if (target.ObjectName.IndexOf(EncodedStrings.Table.Get(60826)) != -1) // Text
                            {
                                // Dispatch per text type and resize handle
                                float textWidth = 0f, textHeight = 0f;
                                // For text, the content is fetched through GetObjectText and
                                // measured twice: once at the current fontsize and once at
                                // origFontSize. Both fonts use the size times zoom, so the
                                // measurements are in screen pixels like origBounds.
                                string text = GetObjectText(target.datachild_IDs, target.Variables);
                                System.Drawing.Font font = null;
                                // fontstyle 0–4 map to Regular, Bold, Italic, Bold|Italic and
                                // Underline. Any other value leaves font null when it is passed to
                                // MeasureText. If creating the font throws,
                                // CommonClass.defaultfontname is used in Regular style at the same
                                // size.
                                try { if (target.fontstyle == 0) font = CreateFont(target.textfont, target.fontsize * zoom, System.Drawing.FontStyle.Regular); else if (target.fontstyle == 1) font = CreateFont(target.textfont, target.fontsize * zoom, System.Drawing.FontStyle.Bold); else if (target.fontstyle == 2) font = CreateFont(target.textfont, target.fontsize * zoom, System.Drawing.FontStyle.Italic); else if (target.fontstyle == 3) font = CreateFont(target.textfont, target.fontsize * zoom, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); else if (target.fontstyle == 4) font = CreateFont(target.textfont, target.fontsize * zoom, System.Drawing.FontStyle.Underline); } catch { font = CreateFont(CommonClass.defaultfontname, target.fontsize * zoom, System.Drawing.FontStyle.Regular); }
                                // The size is measured before any branch below changes fontsize or
                                // charHZoom. textWidth and textHeight therefore describe the text
                                // as it stood when this event began, and the positions computed
                                // below use those values.
                                System.Drawing.SizeF size = MeasureText(text, font, target.chargap, target.linegap, target.linegapindex);
                                textWidth = size.Width; textHeight = size.Height;
                                System.Drawing.Font origFont = null;
                                // origFont follows the same style mapping at origFontSize. Its
                                // measurement, origSize, is the text's size at the start of the
                                // drag, which the edge handles use to rebalance charHZoom when
                                // they change the font size.
                                try { if (target.fontstyle == 0) origFont = CreateFont(target.textfont, origFontSize * zoom, System.Drawing.FontStyle.Regular); else if (target.fontstyle == 1) origFont = CreateFont(target.textfont, origFontSize * zoom, System.Drawing.FontStyle.Bold); else if (target.fontstyle == 2) origFont = CreateFont(target.textfont, origFontSize * zoom, System.Drawing.FontStyle.Italic); else if (target.fontstyle == 3) origFont = CreateFont(target.textfont, origFontSize * zoom, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic); else if (target.fontstyle == 4) origFont = CreateFont(target.textfont, origFontSize * zoom, System.Drawing.FontStyle.Underline); } catch { origFont = CreateFont(CommonClass.defaultfontname, origFontSize * zoom, System.Drawing.FontStyle.Regular); }
                                System.Drawing.SizeF origSize = MeasureText(text, origFont, target.chargap, target.linegap, target.linegapindex);
                                // Text branches by direction (0–3), then by handle, then by
                                // texttype. Type 0 changes fontsize and/or charHZoom. Type 2
                                // changes circularradius on corner handles. Any type other than 0
                                // changes textwidth on one edge handle per direction.
                                if (target.direction == 0)
                                {
                                    // For texttype 2, each axis gives a candidate radius: the
                                    // pointer's distance from the fixed side × origCircularRadius
                                    // / original bound size. The smaller is used, floored at 3,
                                    // and moving sides shift position by −2 × (new − orig).
                                    // Example: bounds 100 × 100 px, radius 20, pointer 150 px left
                                    // of Right and 120 px above Bottom give 30 and 24; radius 24,
                                    // positions shift by −8.
                                    if (activeHandle == 1)
                                    {
                                        // fontsize = origFontSize + pointer delta / (text.Length ×
                                        // zoom), rounded to one decimal. Example: a 20 px drag
                                        // left on 5 characters at zoom 2 adds 2.0. The position is
                                        // then re-derived so the right and bottom edges stay put:
                                        // left = Right − textWidth × charHZoom and top = Bottom −
                                        // textHeight.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 grows the font as the pointer moves right. Only
                                        // Yposition is re-derived, from the bottom edge, so the
                                        // left edge stays.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 grows the font as the pointer moves right and
                                        // keeps the top-left position, so nothing else is written.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; }
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 grows the font as the pointer moves left and
                                        // re-derives only Xposition, so the right edge stays put.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // The top edge changes fontsize from upward motion, then
                                        // scales charHZoom by origSize.Height / textHeight.
                                        // Example: a start height of 40 px against 50 px now gives
                                        // 0.8 × origCharHZoom. The floor is 0.2, and Yposition
                                        // keeps the bottom edge fixed.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.Y - e.Y) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        // For type 0, charHZoom = origCharHZoom × (textWidth + dx)
                                        // / textWidth; 200 px width and 50 px right give 1.25×,
                                        // floored at 0.2. For type 1, textwidth scales by the
                                        // ratio of the pointer's distance from the left edge to
                                        // the distance at lastMousePoint: 100 px to 150 px gives
                                        // 1.5×. A span under 3 px returns without change, and the
                                        // floor is 3.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (e.X - lastMousePoint.X)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                        else if (target.texttype == 1) { int origSpan = lastMousePoint.X - origBounds.Left; if (origSpan < 3) return; target.textwidth = origTextWidth * (e.X - origBounds.Left) / origSpan; if (target.textwidth < 3f) target.textwidth = 3f; }
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        // The bottom edge changes fontsize from downward motion
                                        // and rebalances charHZoom by origSize.Width / textWidth,
                                        // with the floor of 0.2. The top position is kept.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.Y - lastMousePoint.Y) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Width / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        // The left edge stretches charHZoom from leftward motion,
                                        // then re-derives Xposition from the new scaled width so
                                        // the right edge stays at origBounds.Right.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (lastMousePoint.X - e.X)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                    }
                                }
                                else if (target.direction == 1)
                                {
                                    // Direction 1 swaps the text's extents on screen: the
                                    // horizontal footprint is textHeight and the vertical one is
                                    // textWidth × charHZoom. Corner handles still take the font
                                    // size from horizontal motion.
                                    if (activeHandle == 1)
                                    {
                                        // Corner 1 keeps the right edge by setting X = Right −
                                        // textHeight. The Y field is not changed for type 0.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textHeight) / labelRect.Width * labelWidthMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 grows the font from rightward motion and writes
                                        // no position for type 0.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 sets Yposition = origBounds.Top + textWidth ×
                                        // charHZoom, so the stored Y tracks the far end of the
                                        // text along the vertical axis.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textWidth * target.charHZoom) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; }
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 combines both rules: X keeps the right edge
                                        // using textHeight, and Y tracks Top plus the scaled
                                        // width.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textHeight) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textWidth * target.charHZoom) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // The top edge stretches charHZoom from upward motion.
                                        // Every texttype other than 0 instead scales textwidth by
                                        // the pointer's distance from origBounds.Bottom; a span
                                        // under 3 px returns early, and the floor is 3.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (lastMousePoint.Y - e.Y)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                        else { int origSpan = origBounds.Bottom - lastMousePoint.Y; if (origSpan < 3) return; target.textwidth = origTextWidth * (origBounds.Bottom - e.Y) / origSpan; if (target.textwidth < 3f) target.textwidth = 3f; }
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        // The bottom edge stretches charHZoom from downward motion
                                        // and sets Yposition to Top plus the new scaled width.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (e.Y - lastMousePoint.Y)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        // The right edge changes fontsize from horizontal motion
                                        // and rebalances charHZoom by origSize.Height /
                                        // textHeight, without moving.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        // The left edge does the same from leftward motion and
                                        // then sets Xposition = Right − textHeight, so the right
                                        // edge stays.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                    }
                                }
                                else if (target.direction == 2)
                                {
                                    // Direction 2 mirrors direction 0. Left and top handles keep
                                    // the stored position for type 0. Right and bottom handles
                                    // re-derive X as Left + textWidth × charHZoom and Y as Top +
                                    // textHeight.
                                    if (activeHandle == 1)
                                    {
                                        // Corner 1 grows the font from leftward motion and writes
                                        // no position for type 0.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 grows the font from rightward motion and moves
                                        // Xposition to Left plus the new scaled width.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 re-derives both X and Y from the original
                                        // top-left corner plus the measured extents.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; }
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 grows the font from leftward motion and
                                        // re-derives only Yposition, as Top + textHeight.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // The top edge changes fontsize from upward motion and
                                        // rebalances charHZoom by origSize.Width / textWidth.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.Y - e.Y) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Width / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        // The bottom edge changes fontsize from downward motion,
                                        // rebalances by origSize.Height / textHeight and sets Y =
                                        // Top + textHeight.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.Y - lastMousePoint.Y) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        // The right edge stretches charHZoom from rightward motion
                                        // and moves Xposition to Left plus the new scaled width.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (e.X - lastMousePoint.X)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        // The left edge stretches charHZoom from leftward motion.
                                        // Every other texttype scales textwidth by the pointer's
                                        // distance from origBounds.Right, returning early when the
                                        // span is under 3 px.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (lastMousePoint.X - e.X)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                        else { int origSpan = origBounds.Right - lastMousePoint.X; if (origSpan < 3) return; target.textwidth = origTextWidth * (origBounds.Right - e.X) / origSpan; if (target.textwidth < 3f) target.textwidth = 3f; }
                                    }
                                }
                                else if (target.direction == 3)
                                {
                                    // Direction 3 mirrors direction 1. The vertical extent is
                                    // textWidth × charHZoom and the horizontal one is textHeight,
                                    // with the bottom and left edges used as anchors.
                                    if (activeHandle == 1)
                                    {
                                        // Corner 1 sets Y = Bottom − scaled width, so the bottom
                                        // edge stays fixed while the font grows from leftward
                                        // motion.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textWidth * target.charHZoom) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 2)
                                    {
                                        // Corner 2 sets X = Left + textHeight and Y = Bottom −
                                        // scaled width from the new measurements.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textHeight) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textWidth * target.charHZoom) / labelRect.Height * labelHeightMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (origBounds.Bottom - e.Y) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Yposition = origYposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 3)
                                    {
                                        // Corner 3 re-derives only X, as Left + textHeight.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textHeight) / labelRect.Width * labelWidthMm), 2)); }
                                        else if (target.texttype == 2) { float radiusX = (e.X - origBounds.Left) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; }
                                    }
                                    else if (activeHandle == 4)
                                    {
                                        // Corner 4 grows the font from leftward motion and writes
                                        // no position for type 0.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); }
                                        else if (target.texttype == 2) { float radiusX = (origBounds.Right - e.X) * origCircularRadius / origBounds.Width; float radiusY = (e.Y - origBounds.Top) * origCircularRadius / origBounds.Height; float radius = radiusX > radiusY ? radiusY : radiusX; target.circularradius = radius; if (target.circularradius < 3f) target.circularradius = 3f; target.Xposition = origXposition - 2f * (target.circularradius - origCircularRadius); }
                                    }
                                    else if (activeHandle == 5)
                                    {
                                        // The top edge stretches charHZoom from upward motion and
                                        // keeps the bottom edge with Y = Bottom − scaled width.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (lastMousePoint.Y - e.Y)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - textWidth * target.charHZoom) / labelRect.Width * labelWidthMm), 2)); }
                                    }
                                    else if (activeHandle == 7)
                                    {
                                        // The bottom edge stretches charHZoom from downward
                                        // motion. Every other texttype scales textwidth by the
                                        // pointer's distance from origBounds.Top, returning early
                                        // when the span is under 3 px.
                                        if (target.texttype == 0) { target.charHZoom = origCharHZoom * (textWidth + (e.Y - lastMousePoint.Y)) / textWidth; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                        else { int origSpan = lastMousePoint.Y - origBounds.Top; if (origSpan < 3) return; target.textwidth = origTextWidth * (e.Y - origBounds.Top) / origSpan; if (target.textwidth < 3f) target.textwidth = 3f; }
                                    }
                                    else if (activeHandle == 6)
                                    {
                                        // The right edge changes fontsize, rebalances charHZoom by
                                        // origSize.Height / textHeight and sets X from Left +
                                        // textHeight.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (e.X - lastMousePoint.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + textHeight) / labelRect.Height * labelHeightMm), 2)); }
                                    }
                                    else if (activeHandle == 8)
                                    {
                                        // The left edge changes fontsize from leftward motion and
                                        // rebalances charHZoom, with no position change.
                                        if (target.texttype == 0) { target.fontsize = origFontSize + (lastMousePoint.X - e.X) / (text.Length * zoom); target.fontsize = System.Convert.ToSingle(Math.Round((double)target.fontsize, 1)); target.charHZoom = origCharHZoom * origSize.Height / textHeight; if (target.charHZoom < 0.2f) target.charHZoom = 0.2f; }
                                    }
                                }
                                // This floor runs after every text branch, after the one-decimal
                                // rounding, so shrinking never leaves fontsize below 2.
                                if (target.fontsize < 2f) target.fontsize = 2f;
                            }
                            else if (target.ObjectName.IndexOf(EncodedStrings.Table.Get(22582)) != -1) // Image
                            {
                                // For images only the corner handles 1–4 change anything. Each
                                // axis gives a candidate change, origImageScale × pointer delta /
                                // original pixel size, and the smaller one is used, which keeps
                                // the aspect ratio. The new scale is origImageScale plus that
                                // change, floored at 0.05.
                                if (target.direction == 0)
                                {
                                    // Example: an image 200 × 100 px at scale 1, with corner 1
                                    // dragged 50 px left and 20 px up, gives 0.25 and 0.2, so the
                                    // scale becomes 1.2. Then X = Right − 200 × 1.2 = Right − 240
                                    // px and Y = Bottom − 120 px, which keeps the bottom-right
                                    // corner fixed.
                                    if (activeHandle == 1) { int imgDx = lastMousePoint.X - e.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 2) { int imgDx = e.X - lastMousePoint.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 3) { int imgDx = e.X - lastMousePoint.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; target.scale = origImageScale + (scaleX > scaleY ? scaleY : scaleX); if (target.scale < 0.05f) target.scale = 0.05f; }
                                    else if (activeHandle == 4) { int imgDx = lastMousePoint.X - e.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); }
                                }
                                else if (target.direction == 1)
                                {
                                    // In direction 1, corner 1 re-derives only X from the right
                                    // edge, corner 2 changes no position, corner 3 re-derives only
                                    // Y as Top + scaled height, and corner 4 does both.
                                    if (activeHandle == 1) { int imgDx = lastMousePoint.X - e.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); }
                                    else if (activeHandle == 2) { int imgDx = e.X - lastMousePoint.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; }
                                    else if (activeHandle == 3) { int imgDx = e.X - lastMousePoint.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 4) { int imgDx = lastMousePoint.X - e.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Right - labelRect.Left - origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                }
                                else if (target.direction == 2)
                                {
                                    // In direction 2, corner 1 changes no position. Corners 2 and
                                    // 3 set X = Left + scaled width, and corners 3 and 4 set Y =
                                    // Top + scaled height.
                                    if (activeHandle == 1) { int imgDx = lastMousePoint.X - e.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; }
                                    else if (activeHandle == 2) { int imgDx = e.X - lastMousePoint.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); }
                                    else if (activeHandle == 3) { int imgDx = e.X - lastMousePoint.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 4) { int imgDx = lastMousePoint.X - e.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Top - labelRect.Top + origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                }
                                else if (target.direction == 3)
                                {
                                    // In direction 3, corners 1 and 2 set Y = Bottom − scaled
                                    // height, corners 2 and 3 set X = Left + scaled width, and
                                    // corner 4 changes no position.
                                    if (activeHandle == 1) { int imgDx = lastMousePoint.X - e.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 2) { int imgDx = e.X - lastMousePoint.X; int imgDy = lastMousePoint.Y - e.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); target.Yposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Bottom - labelRect.Top - origImageHeight * target.scale / origImageScale) / labelRect.Height * labelHeightMm), 2)); }
                                    else if (activeHandle == 3) { int imgDx = e.X - lastMousePoint.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; target.Xposition = System.Convert.ToSingle(Math.Round((double)((float)(origBounds.Left - labelRect.Left + origImageWidth * target.scale / origImageScale) / labelRect.Width * labelWidthMm), 2)); }
                                    else if (activeHandle == 4) { int imgDx = lastMousePoint.X - e.X; int imgDy = e.Y - lastMousePoint.Y; float scaleX = origImageScale * imgDx / origImageWidth; float scaleY = origImageScale * imgDy / origImageHeight; float scaleDelta = scaleX > scaleY ? scaleY : scaleX; target.scale = origImageScale + scaleDelta; if (target.scale < 0.05f) target.scale = 0.05f; }
                                }
                            }
                        }
                        // isModified is set for any move past the threshold, even when no branch
                        // changed a value. The early returns in the box and text guards skip it.
                        isModified = true;
                    }
                }
                else
                {
                    // With capture but no selection, the move only records the rubber-band corner,
                    // for painting and for later selection.
                    selectionEndPoint = e.Location;
                }
                // The repaint is requested after both moves and resizes, so the edited millimetre
                // values show at once.
                canvas.Invalidate();
                // Returning here keeps the hover logic from changing activeHandle or the cursor in
                // the middle of a drag.
                return;
            }
            // Not captured: just set cursor based on hit-test for selection handles
            if (toolMode == 0)
            {
                // Hover hit testing runs only in tool mode 0. HitTestHandle writes the handle
                // under the pointer into activeHandle by reference, and that is the value the
                // resize branches read once capture begins.
                LabelObject hitObject = HitTestHandle(labelObjects, ref activeHandle, e.X, e.Y);
                if (hitObject != null)
                {
                    // Objects that pass the first ObjectName test get a cursor chosen by
                    // lineclass: horizontal-only, vertical-only or free.
                    if (hitObject.ObjectName.IndexOf(EncodedStrings.Table.Get(73258)) != -1)
                    {
                        if (hitObject.lineclass == 1) this.Cursor = Cursors.SizeWE;
                        else if (hitObject.lineclass == 2) this.Cursor = Cursors.SizeNS;
                        else this.Cursor = Cursors.SizeNWSE;
                    }
                    else
                    {
                        // The handle numbering follows from this mapping: 1 and 3 are one diagonal
                        // pair of corners, 2 and 4 the other, 5 and 7 are the vertical edge
                        // handles and 6 and 8 the horizontal ones.
                        if (activeHandle == 1 || activeHandle == 3) this.Cursor = Cursors.SizeNWSE;
                        else if (activeHandle == 2 || activeHandle == 4) this.Cursor = Cursors.SizeNESW;
                        else if (activeHandle == 5 || activeHandle == 7) this.Cursor = Cursors.SizeNS;
                        else if (activeHandle == 6 || activeHandle == 8) this.Cursor = Cursors.SizeWE;
                    }
                }
                else
                {
                    // When the pointer is over an object's body but not on a handle, the cursor
                    // becomes SizeAll, which the captured branch reads as a move.
                    if (HitTestObject(labelObjects, e.X, e.Y) != null)
                    {
                        this.Cursor = Cursors.SizeAll;
                    }
                    else
                    {
                        // Over empty canvas the cursor resets to Default.
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }
	}
}
