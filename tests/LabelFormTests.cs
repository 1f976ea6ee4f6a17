/*
 * Tests the label designer by driving it through LabelFormUi: each test builds a fresh designer in
 * a using block, places or drags objects by tool code and dialog filler, paints the canvas into a
 * bitmap and then checks the object list, the selection and pixels. Barcodes are checked by
 * decoding the painted pixels with ZXing, other shapes by dark pixels at computed canvas points.
 * Positions go from millimetres to canvas pixels through ui.At, so the checks follow whatever
 * scale the fit chose. The static helpers share no state; the order each test keeps is act, Paint
 * (which pumps pending messages), then inspect.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LannoVel;
using Xunit;
using ZXing;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer's design window (LabelForm) made as mainForm makes it and driven under
    /// Xvfb: objects placed with the drawing tools and their dialogs, painted on the canvas, then
    /// selected, moved, resized, edited, deleted, undone, cut and pasted, aligned, rotated, stacked
    /// and zoomed. Tool codes are the ones DesignPanel_MouseDown reads: 11 linear barcode, 21 2D
    /// barcode, 31 text, 41 straight line, 61 rectangle, 71 image, 81 table.
    /// </summary>
    public class LabelFormTests
    {
        /// <summary>
        /// Decodes one barcode from the canvas around bound and returns its text, or null when
        /// ZXing finds none; formats limits the search so a neighbouring symbol of another kind is
        /// not read instead.
        /// </summary>
        static string Read(Bitmap canvas, Rectangle bound, params BarcodeFormat[] formats)
        {
            // Widens the box by 20 pixels on every side to give the reader a quiet zone: a bound
            // of 100 x 40 at (50, 60) becomes 140 x 80 at (30, 40).
            bound.Inflate(20, 20);
            // Clips the widened box to the bitmap, since Clone throws for a rectangle that reaches
            // past the bitmap's edge, as a barcode near the label border would after Inflate.
            bound.Intersect(new Rectangle(0, 0, canvas.Width, canvas.Height));
            using (Bitmap part = canvas.Clone(bound, canvas.PixelFormat))
            {
                BarcodeReader reader = new BarcodeReader();
                reader.Options.TryHarder = true;
                // With this option ZXing takes the last Code 39 character as a check digit and
                // drops it from Text, so the CODE39 test's "AB-12" matches only if the painter
                // appends a check character.
                reader.Options.AssumeCode39CheckDigit = true;
                reader.Options.PossibleFormats = formats;
                Result result = reader.Decode(part);
                // A null result is passed on, so Assert.Equal fails with the expected and actual
                // text instead of a NullReferenceException.
                return result == null ? null : result.Text;
            }
        }

        /// <summary>
        /// Drags the rectangle tool between two millimetre corners and returns the newest object.
        /// In this class Rectangle used as a type still means System.Drawing.Rectangle; only a call
        /// reaches this helper.
        /// </summary>
        static LabelObject Rectangle(LabelFormUi ui, float x1, float y1, float x2, float y2)
        {
            ui.Draw(61, ui.At(x1, y1), ui.At(x2, y2));
            return ui.Objects.Last();
        }

        [Fact]
        public void A_text_is_added_at_the_clicked_point_painted_and_reopened_by_double_click()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // Tool 31 with a click at 10 x 5 mm; the Text filler fills the dialog once it
                // shows modally and presses OK.
                ui.Place(31, ui.At(10, 5), LabelFormUi.Text("LOT-42"));

                LabelObject text = Assert.Single(ui.Objects);
                Assert.Equal("LOT-42", Assert.Single(text.Variables).data);
                // A tenth of a millimetre of slack covers the whole-pixel rounding in At and the
                // designer's conversion back to millimetres.
                Assert.InRange(text.Xposition, 9.9f, 10.1f);
                Assert.InRange(text.Yposition, 4.9f, 5.1f);
                // The tool code is back at 0 after one placement, so the next press selects
                // instead of placing a second text.
                Assert.Equal(0, ui.Form.LabelObjectModel);
                Bitmap canvas = ui.Paint();
                Rectangle bound = text.GetBound();
                // The text starts at the clicked point, with a pixel of slack for rounding, rather
                // than being centred or right-aligned on it.
                Assert.True(bound.Width > 20 && bound.Left >= ui.At(10, 5).X - 1);
                Assert.True(LabelFormUi.DarkPixels(canvas, bound) > 50);
                // The strip runs from 10 pixels inside the label's left edge, clear of its frame,
                // to 2 pixels short of the text's bound; with no dark pixel there, nothing of the
                // text is drawn left of its bound.
                Assert.Equal(0, LabelFormUi.DarkPixels(canvas, new Rectangle(ui.Label.Left + 10, bound.Top, bound.Left - ui.Label.Left - 12, bound.Height)));

                // Its dialog opens on it (its number boxes get the hidden format's digits), and Cancel
                // leaves it as it was, on a designer that stays.
                ui.DoubleClick(new Point(bound.Left + bound.Width / 2, bound.Top + bound.Height / 2), f =>
                {
                    // This runs on the filler's timer tick while the dialog is open modally, so a
                    // failed assertion here still closes nothing; Cancel is pressed only after the
                    // check passes.
                    Assert.IsType<TextPropertyForm>(f);
                    LabelFormUi.Click(f, "Cancel_Click");
                });
                Assert.False(ui.Form.IsDisposed);
                // Assert.Same requires the same instance, so Cancel neither replaced nor removed
                // the object.
                Assert.Same(text, Assert.Single(ui.Objects));
                Assert.Equal("LOT-42", Assert.Single(text.Variables).data);
                Assert.InRange(text.Xposition, 9.9f, 10.1f);
                Assert.True(LabelFormUi.DarkPixels(ui.Paint(), text.GetBound()) > 50);
            }
        }

        [Fact]
        public void A_code128_barcode_is_added_and_painted_readable()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                ui.Place(11, ui.At(3, 10), LabelFormUi.Barcode("CODE128", "LV-2024-0042", "2"));

                LabelObject barcode = Assert.Single(ui.Objects);
                Assert.Equal("CODE128", barcode.barcodekind);
                Bitmap canvas = ui.Paint();
                // Only CODE_128 is searched for, so a misdrawn symbology fails the read instead of
                // decoding as something else.
                Assert.Equal("LV-2024-0042", Read(canvas, barcode.GetBound(), BarcodeFormat.CODE_128));
            }
        }

        [Fact]
        public void Linear_kinds_are_drawn_as_the_symbology_the_dialog_names()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // EAN-13 is given twelve digits; the painter must add the check digit.
                ui.Place(11, ui.At(3, 5), LabelFormUi.Barcode("EAN-13", "590123412345", "2"));
                ui.Place(11, ui.At(3, 22), LabelFormUi.Barcode("CODE39", "AB-12", "2"));
                // Its own layout, not UPC-A's 12 digits (Substring would throw on the add-on's 2).
                ui.Place(11, ui.At(45, 22), LabelFormUi.Barcode("UPC-A with supp. 2", "12", "2"));

                Bitmap canvas = ui.Paint();
                // The check digit traced: digits at odd places from the left sum to 17, at even
                // places to 22, and 17 + 3 x 22 = 83, so 7 brings it to 90, giving 5901234123457.
                Assert.Equal("5901234123457", Read(canvas, ui.Objects[0].GetBound(), BarcodeFormat.EAN_13));
                Assert.Equal("AB-12", Read(canvas, ui.Objects[1].GetBound(), BarcodeFormat.CODE_39));
                // The add-on kind is checked only for ink, as the reader is not asked for it.
                Assert.True(LabelFormUi.DarkPixels(canvas, ui.Objects[2].GetBound()) > 50);
                // None of the three placements raised a message box.
                Assert.Empty(ui.Messages);
            }
        }

        /// <summary>A barcode made through its dialog and taken off the canvas again, to be drawn alone.</summary>
        static LabelObject OffCanvas(LabelFormUi ui, string kind, string value)
        {
            // Placed at 3 x 5 mm; the list is empty on entry, as the previous call cleared it, so
            // Objects[0] is the new barcode.
            ui.Place(11, ui.At(3, 5), LabelFormUi.Barcode(kind, value, "2"));
            LabelObject code = ui.Objects[0];
            // Taken off the list so canvas repaints never draw it; from here only Drawn paints it.
            ui.Objects.Clear();
            return code;
        }

        /// <summary>The barcode drawn alone by LabelForm's painter on a white 600 x 300 bitmap; bound is the size it reports.</summary>
        static Bitmap Drawn(LabelFormUi ui, LabelObject code, out Rectangle bound)
        {
            Bitmap image = new Bitmap(600, 300);
            using (Graphics g = Graphics.FromImage(image))
            {
                g.Clear(Color.White);
                // The fifth slot holds the out parameter: the reflection call writes the reported
                // bound back into args[4]. The origin is (10, 10) and the scale factor 1.
                object[] args = { g, new PointF(10, 10), code, 1f, null };
                // DrawBarcodes is a private instance method reached by name; a missing method
                // makes GetMethod return null and this line throw.
                typeof(LabelForm).GetMethod("DrawBarcodes", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Form, args);
                // Unboxes the Rectangle the painter stored in the out slot.
                bound = (Rectangle)args[4];
            }
            return image;
        }

        [Fact]
        public void The_caption_keeps_its_place_with_adjusted_bars_and_a_V_template_formats_it_as_a_number()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                Rectangle bound;
                LabelObject code = OffCanvas(ui, "EAN-13", "590123412345");
                Bitmap plain = Drawn(ui, code, out bound);
                // Only the bar adjustment changes between the two drawings, so any difference in
                // the caption rows comes from it.
                code.baradjustvalue = 1;
                Bitmap adjusted = Drawn(ui, code, out bound);
                // the digits' lowest rows, below the longer guard bars
                int bottom = Enumerable.Range(0, plain.Height).Last(y => Enumerable.Range(0, plain.Width).Any(x => LabelFormUi.Dark(plain.GetPixel(x, y))));
                // Three rows, bottom - 2 through bottom, lie below the guard bars and hold only
                // caption digits.
                for (int y = bottom - 2; y <= bottom; y++)
                {
                    // Compares the sets of dark column indices row by row, so the caption may not
                    // shift even by one pixel.
                    Assert.Equal(Enumerable.Range(0, plain.Width).Where(x => LabelFormUi.Dark(plain.GetPixel(x, y))), Enumerable.Range(0, plain.Width).Where(x => LabelFormUi.Dark(adjusted.GetPixel(x, y))));
                }

                // "V,0" shows 1250 as 1250, as no template does
                code = OffCanvas(ui, "CODE128", "1250");
                plain = Drawn(ui, code, out bound);
                code.textusetemplate = true;
                // A "V,0" template on the value 1250 must draw exactly what no template draws.
                code.texttemplate = "V,0";
                Bitmap templated = Drawn(ui, code, out bound);
                // Counts pixels that differ, walking one index across the bitmap: with a width of
                // 600, i = 1234 is the pixel at (34, 2).
                Assert.Equal(0, Enumerable.Range(0, plain.Width * plain.Height).Count(i => plain.GetPixel(i % plain.Width, i / plain.Width) != templated.GetPixel(i % plain.Width, i / plain.Width)));
                Assert.Empty(ui.Messages);
            }
        }

        [Fact]
        public void A_codablock_takes_the_painters_path_for_a_kind_it_cannot_draw()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // No dialog offers the kind (a label file may hold it); no package encodes it here.
                // Painted once, off the canvas: on it the message would come back with every repaint.
                LabelObject code = OffCanvas(ui, "CODE128", "LV-42");
                // The kind is changed after the dialog made the object, since the dialog's list
                // cannot produce it.
                code.barcodekind = "CodaBlock";
                Rectangle bound;
                Drawn(ui, code, out bound);

                // Exactly one message box, with this text, from one paint.
                Assert.Equal("Unsupported Barcode Type.", Assert.Single(ui.Messages));
                // The painter reports an empty bound when it cannot draw the kind.
                Assert.True(bound.IsEmpty);
            }
        }

        [Fact]
        public void A_qr_code_is_added_and_painted_readable()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // Tool 21 with scale "8" at 35 x 3 mm.
                ui.Place(21, ui.At(35, 3), LabelFormUi.Barcode("QRCode", "https://example.org/42", "8"));

                LabelObject qr = Assert.Single(ui.Objects);
                Assert.Equal("QRCode", qr.barcodekind);
                Bitmap canvas = ui.Paint();
                Rectangle bound = qr.GetBound();
                // A QR symbol is square; more than 40 pixels wide makes it large enough to decode.
                Assert.True(bound.Width > 40 && bound.Width == bound.Height);
                Assert.Equal("https://example.org/42", Read(canvas, bound, BarcodeFormat.QR_CODE));
            }
        }

        [Fact]
        public void A_line_is_drawn_by_dragging_and_kept_straight()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // The drag ends a millimetre lower than it starts; the designer must still store a
                // horizontal line.
                ui.Draw(41, ui.At(5, 15), ui.At(50, 16));

                LabelObject line = Assert.Single(ui.Objects);
                // A horizontal line gets lineclass 1, as the table's row line does; its column
                // lines get 2.
                Assert.Equal(1, line.lineclass);
                Assert.Equal(line.startYposition, line.endYposition);
                Assert.InRange(line.startXposition, 4.9f, 5.1f);
                Assert.InRange(line.endXposition, 49.9f, 50.1f);
                Bitmap canvas = ui.Paint();
                Point middle = ui.At(27, line.startYposition);
                // Ink at mid-length on the stored y, and none 5 mm below at the same x.
                Assert.True(LabelFormUi.Dark(canvas.GetPixel(middle.X, middle.Y)));
                Assert.False(LabelFormUi.Dark(canvas.GetPixel(middle.X, ui.At(27, 20).Y)));
            }
        }

        [Fact]
        public void A_drag_shorter_than_five_pixels_makes_no_line()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                Point p = ui.At(5, 15);
                // A drag of 3 by 2 pixels spans about 3.6 pixels, under five.
                ui.Draw(41, p, new Point(p.X + 3, p.Y + 2));

                Assert.Empty(ui.Objects);
                // The tool resets even though the drag made nothing.
                Assert.Equal(0, ui.Form.LabelObjectModel);
            }
        }

        [Fact]
        public void A_rectangle_is_drawn_by_dragging_and_painted_as_an_outline()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // Dragged from the lower right corner to the upper left, so the stored start must
                // be the smaller corner.
                LabelObject box = Rectangle(ui, 20, 18, 4, 6);

                Assert.InRange(box.startXposition, 3.9f, 4.1f);
                Assert.InRange(box.startYposition, 5.9f, 6.1f);
                Assert.InRange(box.endXposition, 19.9f, 20.1f);
                Assert.InRange(box.endYposition, 17.9f, 18.1f);
                Bitmap canvas = ui.Paint();
                Point left = ui.At(4, 12);
                // One pixel inside the left edge, to allow for rounding of the outline's position.
                Assert.True(LabelFormUi.Dark(canvas.GetPixel(left.X + 1, left.Y)));
                Point inside = ui.At(12, 12);
                // The centre stays light: the rectangle is an outline, not filled.
                Assert.False(LabelFormUi.Dark(canvas.GetPixel(inside.X, inside.Y)));
            }
        }

        [Fact]
        public void An_image_file_is_added_through_its_dialog_and_painted()
        {
            // A fixed name in the temp folder; each run overwrites the file.
            string file = Path.Combine(Path.GetTempPath(), "labelform-image.png");
            using (Bitmap picture = new Bitmap(90, 60))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    // A 30 x 20 black block centred in the 90 x 60 picture, so the placed image is
                    // dark at its centre and white at its corners.
                    g.FillRectangle(Brushes.Black, 30, 20, 30, 20);
                }
                picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            using (LabelFormUi ui = new LabelFormUi())
            {
                ui.Place(71, ui.At(30, 10), f =>
                {
                    LabelFormUi.Field<TextBox>(f, "fileTextBox").Text = file;
                    LabelFormUi.Field<NumericUpDown>(f, "scaleNumericUpDown").Value = 2;
                    LabelFormUi.Click(f, "okButton_Click");
                });

                LabelObject image = Assert.Single(ui.Objects);
                Assert.Equal(file, image.imagefilepath);
                Assert.Equal(2f, image.scale);
                Bitmap canvas = ui.Paint();
                Rectangle bound = image.GetBound();
                // Wider than tall, as the 90 x 60 picture is.
                Assert.True(bound.Width > bound.Height && bound.Width > 20);
                Point centre = new Point(bound.Left + bound.Width / 2, bound.Top + bound.Height / 2);
                Assert.True(LabelFormUi.Dark(canvas.GetPixel(centre.X, centre.Y)));
                Assert.False(LabelFormUi.Dark(canvas.GetPixel(bound.Left + 2, bound.Top + 2)));
            }
        }

        [Fact]
        public void An_image_dialog_with_a_missing_file_keeps_the_dialog_open()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // Starts at -1, so the final assertion also fails if the filler never ran.
                int refusals = -1;
                ui.Place(71, ui.At(30, 10), f =>
                {
                    LabelFormUi.Field<TextBox>(f, "fileTextBox").Text = "/nonexistent/picture.png";
                    using (LannoVelUi boxes = new LannoVelUi())
                    {
                        LabelFormUi.Click(f, "okButton_Click");
                        // Read after OK has been handled, while the using block is still open.
                        refusals = boxes.Messages.Count;
                    }
                    // The dialog stays shown after the refusal; only Cancel closes it.
                    Assert.True(f.Visible);
                    LabelFormUi.Click(f, "cancelButton_Click");
                });

                Assert.Empty(ui.Objects);
                Assert.Equal(1, refusals);
                // The designer's int field of that name is still 0 after the cancelled placement.
                Assert.Equal(0, ui.Get<int>("XfC4Nxx5fd"));
            }
        }

        [Fact]
        public void A_table_is_added_as_a_frame_with_its_row_and_column_lines()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // A 30 x 10 mm table of two rows and three columns, placed with tool 81 at 5 x 5
                // mm.
                ui.Place(81, ui.At(5, 5), f =>
                {
                    LabelFormUi.Field<NumericUpDown>(f, "widthNumericUpDown").Value = 30;
                    LabelFormUi.Field<NumericUpDown>(f, "heightNumericUpDown").Value = 10;
                    LabelFormUi.Field<NumericUpDown>(f, "rowsNumericUpDown").Value = 2;
                    LabelFormUi.Field<NumericUpDown>(f, "columnsNumericUpDown").Value = 3;
                    LabelFormUi.Click(f, "okButton_Click");
                });

                // Four objects: the frame, one line between two rows and two lines between three
                // columns.
                Assert.Equal(4, ui.Objects.Count);
                LabelObject frame = ui.Objects[0];
                // The frame spans 30 mm by 10 mm, the width and height given: 33 - 3 and 37 - 27.
                Assert.Equal(new[] { 3f, 27f, 33f, 37f }, new[] { frame.startXposition, frame.startYposition, frame.endXposition, frame.endYposition });
                Assert.Equal(new[] { 1, 2, 2 }, ui.Objects.Skip(1).Select(o => o.lineclass).ToArray());
                // Columns divide the 30 mm width in thirds: 3 + 10 = 13 and 3 + 20 = 23.
                Assert.Equal(new[] { 13f, 23f }, ui.Objects.Skip(2).Select(o => o.startXposition).ToArray());
                Bitmap canvas = ui.Paint();
                Point onColumnLine = ui.At(13, 35);
                // At 35 mm the point lies inside the frame's 27 to 37 mm height; a 5-pixel-wide
                // strip allows for rounding of the line's x.
                Assert.True(LabelFormUi.DarkPixels(canvas, new Rectangle(onColumnLine.X - 2, onColumnLine.Y, 5, 1)) > 0);
            }
        }

        [Fact]
        public void Objects_are_selected_by_click_rubber_band_and_select_all()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject a = Rectangle(ui, 2, 2, 10, 8);
                LabelObject b = Rectangle(ui, 14, 2, 22, 8);
                LabelObject c = Rectangle(ui, 40, 25, 50, 35);
                ui.Paint();

                // Pressed on a's left edge at x = 2 mm.
                ui.Press(ui.At(2, 5));
                Assert.Equal(new[] { a }, ui.Selected);
                // A press on empty label clears the selection.
                ui.Press(ui.At(30, 20));
                Assert.Empty(ui.Selected);
                // The band from 1 x 1 to 25 x 12 mm encloses a and b whole but not c.
                ui.Drag(ui.At(1, 1), ui.At(25, 12));
                Assert.Equal(new[] { a, b }, ui.Selected);
                // The key press returns true when the designer handles the shortcut.
                Assert.True(ui.Form.ProcessKeyPress(Keys.A | Keys.Control));
                Assert.Equal(new[] { a, b, c }, ui.Selected);
            }
        }

        [Fact]
        public void A_selected_object_moves_with_the_mouse_and_the_arrow_keys()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject box = Rectangle(ui, 10, 10, 20, 16);
                ui.Paint();

                // Pressed on its outline away from the corner handles, the drag moves the box.
                ui.Drag(ui.At(10, 13), ui.At(15, 18));
                // The press on the outline at 10 x 13 mm and release at 15 x 18 mm move the box 5
                // mm each way, its width staying 10 mm.
                Assert.InRange(box.startXposition, 14.8f, 15.2f);
                Assert.InRange(box.startYposition, 14.8f, 15.2f);
                Assert.InRange(box.endXposition - box.startXposition, 9.9f, 10.1f);

                float x = box.startXposition;
                Assert.True(ui.Form.ProcessKeyPress(Keys.Right));
                Assert.True(ui.Form.ProcessKeyPress(Keys.Down | Keys.Control));
                // The assertion holds only if Right adds 0.2 mm to x and Ctrl+Down adds nothing to
                // x.
                Assert.Equal(x + 0.2f, box.startXposition, 3);
                // Moving marks the label as changed: the save button event was raised with true.
                Assert.Contains("save True", ui.Events);
            }
        }

        [Fact]
        public void A_rectangle_is_resized_by_dragging_its_corner_handle()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject box = Rectangle(ui, 10, 10, 20, 16);
                ui.Paint();
                Rectangle bound = box.GetBound();

                // The press starts on the bound's lower right corner, where the handle is, so the
                // drag resizes instead of moving.
                ui.Drag(new Point(bound.Right, bound.Bottom), ui.At(30, 24));
                Assert.InRange(box.startXposition, 9.9f, 10.1f);
                Assert.InRange(box.startYposition, 9.9f, 10.1f);
                Assert.InRange(box.endXposition, 29.8f, 30.2f);
                Assert.InRange(box.endYposition, 23.8f, 24.2f);
            }
        }

        [Fact]
        public void A_double_click_opens_the_objects_dialog_and_keeps_its_changes()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // A flat line, so the dialog's length box maps straight onto its x extent.
                ui.Draw(41, ui.At(5, 15), ui.At(50, 15));
                LabelObject line = ui.Objects.Single();
                ui.Paint();

                ui.DoubleClick(ui.At(27, 15), f =>
                {
                    Assert.IsType<LinePropertyForm>(f);
                    // The dialog formats its numbers through the hidden string table; a user types them.
                    LabelFormUi.Field<TextBox>(f, "textBoxStartX").Text = "5";
                    LabelFormUi.Field<TextBox>(f, "textBoxStartY").Text = "15";
                    LabelFormUi.Field<TextBox>(f, "textBoxLineLength").Text = "45";
                    LabelFormUi.Field<TextBox>(f, "textBoxLineWidth").Text = "0.8";
                    LabelFormUi.Click(f, "buttonOK_Click");
                });

                // The width typed in the dialog reaches the object after OK.
                Assert.Equal(0.8f, line.lineWidth);
                Bitmap canvas = ui.Paint();
                Point p = ui.At(27, 15);
                // A 13-pixel vertical strip centred on the line must hold at least 8 dark pixels,
                // the thickened stroke.
                Assert.True(LabelFormUi.DarkPixels(canvas, new Rectangle(p.X, p.Y - 6, 1, 13)) >= 8);
            }
        }

        [Fact]
        public void A_rectangle_opens_its_own_dialog_and_its_right_hand_button_cancels()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject box = Rectangle(ui, 10, 10, 30, 25);
                ui.Paint();

                // Double-clicked on the left edge, halfway down.
                ui.DoubleClick(ui.At(10, 17), f =>
                {
                    Assert.True(LabelFormUi.Field<GroupBox>(f, "groupBoxRectangle").Enabled);
                    // This dialog serves lines and rectangles; for a rectangle the rectangle group
                    // is on and the line length box is off.
                    Assert.False(LabelFormUi.Field<TextBox>(f, "textBoxLineLength").Enabled);
                    // The buttons show no caption (hidden keys): Cancel stands right, as in the text dialog.
                    f.Controls.OfType<Button>().OrderBy(b => b.Left).Last().PerformClick();
                });

                // After Cancel the same box remains with its corners unchanged.
                Assert.Same(box, Assert.Single(ui.Objects));
                Assert.InRange(box.startXposition, 9.9f, 10.1f);
                Assert.InRange(box.endYposition, 24.9f, 25.1f);
            }
        }

        [Fact]
        public void Delete_removes_the_selection_after_the_question_and_undo_redo_step_through_it()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject a = Rectangle(ui, 2, 2, 10, 8);
                Rectangle(ui, 14, 2, 22, 8);
                ui.Paint();
                ui.Press(ui.At(2, 5));

                // Delete asks first; the MessageBoxes helper answers Yes, so one question is
                // recorded and the object goes.
                Assert.True(ui.Form.ProcessKeyPress(Keys.Delete));
                Assert.Single(ui.Messages);
                Assert.Single(ui.Objects);
                // The undo history holds three steps, two adds and the delete: undo restores a
                // (2), redo deletes it again (1), two undos restore a then remove b's add (1), and
                // the last removes a's add (0).
                ui.Form.Undo();
                Assert.Equal(2, ui.Objects.Count);
                ui.Form.Redo();
                Assert.Single(ui.Objects);
                ui.Form.Undo();
                ui.Form.Undo();
                Assert.Single(ui.Objects);
                ui.Form.Undo();
                Assert.Empty(ui.Objects);
                // With the history used up, the last undo event reports the button off.
                Assert.Equal("undo False", ui.Events.Last(e => e.StartsWith("undo")));
            }
        }

        [Fact]
        public void Cut_copy_and_paste_go_through_the_shared_copy_list()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject box = Rectangle(ui, 10, 10, 20, 16);
                ui.Paint();
                ui.Press(ui.At(10, 13));

                // Copy and paste go through the shared copy list; the paste gets a new id, sits 1
                // mm to the right and becomes the only selection.
                ui.Form.CopyObject();
                ui.Form.PasteObject();
                Assert.Equal(2, ui.Objects.Count);
                LabelObject copy = ui.Objects[1];
                Assert.NotEqual(box.id, copy.id);
                Assert.Equal(box.startXposition + 1f, copy.startXposition, 3);
                Assert.Equal(new[] { copy }, ui.Selected);

                // Cut takes the selected copy off the label and into the list; pasting it lands 1
                // mm right of where the cut copy was.
                ui.Form.CutObject();
                Assert.Equal(new[] { box }, ui.Objects);
                ui.Form.PasteObject();
                Assert.Equal(2, ui.Objects.Count);
                Assert.Equal(copy.startXposition + 1f, ui.Objects[1].startXposition, 3);
            }
        }

        [Fact]
        public void Toolbar_aligns_and_rotates_the_selection()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject a = Rectangle(ui, 10, 2, 20, 8);
                LabelObject b = Rectangle(ui, 25, 12, 35, 16);
                // Both boxes selected, so the first toolbar button acts on two objects.
                ui.Form.selectAllObject();
                ui.Paint();
                ToolStripButton alignLeft = ui.Get<ToolStripButton>("toolStripButton8");
                Assert.True(alignLeft.Enabled);

                alignLeft.PerformClick();
                // Compared to one decimal: b's left now equals a's.
                Assert.Equal(a.startXposition, b.startXposition, 1);

                // A press on empty label clears the selection, then a press on a's left edge
                // selects a alone.
                ui.Press(ui.At(40, 30));
                ui.Press(ui.At(a.startXposition, 5));
                Assert.Equal(new[] { a }, ui.Selected);
                ui.Paint();
                float width = a.endXposition - a.startXposition;
                float height = a.endYposition - a.startYposition;
                float centreX = (a.startXposition + a.endXposition) / 2;
                // Worked case for the quarter turn: a is 10 x 6 mm centred at x 15, so afterwards
                // it is 6 wide and 10 tall, from x 12 to 18.
                ui.Get<ToolStripButton>("toolStripButton4").PerformClick();
                // Turned a quarter about its centre, the box swaps width and height.
                Assert.Equal(height, a.endXposition - a.startXposition, 2);
                Assert.Equal(width, a.endYposition - a.startYposition, 2);
                Assert.Equal(centreX, (a.startXposition + a.endXposition) / 2, 2);
            }
        }

        [Fact]
        public void The_context_menu_brings_an_object_to_the_front_and_sends_it_to_the_back()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                LabelObject a = Rectangle(ui, 2, 2, 10, 8);
                LabelObject b = Rectangle(ui, 14, 2, 22, 8);
                ui.Paint();
                ui.Press(ui.At(2, 5));
                ContextMenuStrip menu = ui.Canvas.ContextMenuStrip;
                // The canvas uses the designer's own context menu, so the items clicked are the
                // designer's.
                Assert.Same(ui.Get<ContextMenuStrip>("contextMenuStrip1"), menu);

                menu.Items["broughtToTopToolStripMenuItem"].PerformClick();
                // Bring to top moves a to the end of the list, send to back returns it to the
                // front.
                Assert.Equal(new[] { b, a }, ui.Objects);
                menu.Items["sendToBackToolStripMenuItem"].PerformClick();
                Assert.Equal(new[] { a, b }, ui.Objects);
            }
        }

        [Fact]
        public void Zoom_in_and_out_scale_the_label_on_the_canvas()
        {
            using (LabelFormUi ui = new LabelFormUi())
            {
                // The scale the fit chose for a 60 x 40 mm label.
                float fitted = ui.Get<float>("_scale");
                int width = ui.Label.Width;

                ui.Form.SetLabelsize(1);
                float larger = ui.Get<float>("_scale");
                // One step in raises the scale by between 1.2 and 1.3 times.
                Assert.InRange(larger, fitted * 1.2f, fitted * 1.3f);
                Assert.True(ui.Label.Width > width);

                ui.Form.SetLabelsize(-1);
                Assert.True(ui.Get<float>("_scale") < larger);
                // Zero refits, giving back the same scale and width.
                ui.Form.SetLabelsize(0);
                Assert.Equal(fitted, ui.Get<float>("_scale"));
                Assert.Equal(width, ui.Label.Width);

                // a label too long for the margin the fit takes off still gets a scale and a width
                ui.Form.LabelHeight = 5000;
                // A label 5000 mm tall is refitted; the scale must stay positive and the width
                // non-zero.
                ui.Form.SetLabelsize(0);
                Assert.True(ui.Get<float>("_scale") > 0f);
                Assert.True(ui.Label.Width > 0);
            }
        }
    }
}
