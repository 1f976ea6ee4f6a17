/*
 * Drives a main window with its label child through LannoVelFileUi, the way a user does with
 * files. One path places objects with the design tools, saves through the File menu, closes, and
 * reopens through Open... with the file dialog preset. It then compares a field-by-field string of
 * every object before and after. Another path links the label to a CSV or XLSX file written into a
 * fresh temporary folder, binds text and barcode to its columns, then steps, reselects and reopens
 * the records. The last test renders the print page into a bitmap and reads the barcodes back with
 * ZXing. Dialog fillers are queued before the menu item, button or tool that opens the dialog, and
 * they run when it appears.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LannoVel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using ZXing;

namespace cyriZa.Tests
{
    /// <summary>
    /// The label designer's file and database jobs from its start (README): a label saved, closed and
    /// opened again through the File menu (LabelForm.SaveLabel / OpenLabel), and a label linked to a
    /// CSV or Excel file through Database > Connect Database... (DatabaseSetupForm), its text and
    /// barcode taking fields of the records, stepped through with the record buttons and reselected
    /// (DatabaseSelectRecordForm). Paths carry capitals: they are used as given.
    /// </summary>
    public class LannoVelFileTests
    {
        /// <summary>
        /// Each call makes its own folder under the temporary path, named with a 32-digit GUID ("N"
        /// format), so tests never share files.
        /// </summary>
        static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "LannoVel-File-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// Writes a 90 x 60 white PNG with a black 30 x 20 block at (30, 20); the picture tool is
        /// given this path.
        /// </summary>
        static string ImageFile(string dir)
        {
            string file = Path.Combine(dir, "Picture.png");
            using (Bitmap picture = new Bitmap(90, 60))
            {
                using (Graphics g = Graphics.FromImage(picture))
                {
                    g.Clear(Color.White);
                    g.FillRectangle(Brushes.Black, 30, 20, 30, 20);
                }
                picture.Save(file, System.Drawing.Imaging.ImageFormat.Png);
            }
            return file;
        }

        /// <summary>What a label file keeps of an object: its serialized fields but the screen places.</summary>
        static string Saved(LabelObject o)
        {
            // Builds one "name=value" entry per public instance field, skipping fields marked
            // NonSerialized and any Rectangle or Point field. The entries are joined with "|", so
            // two objects with the same kept state give equal strings.
            List<string> values = new List<string>();
            foreach (FieldInfo f in typeof(LabelObject).GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                if (f.IsNotSerialized || f.FieldType == typeof(Rectangle) || f.FieldType == typeof(Point))
                {
                    continue;
                }
                object v = f.GetValue(o);
                if (v is byte[])
                {
                    // Byte arrays, such as image data, are compared through their Base64 text and
                    // not through the array reference.
                    v = Convert.ToBase64String((byte[])v);
                }
                else if (v is IEnumerable && !(v is string))
                {
                    // A collection other than a string, such as Variables, becomes its elements
                    // joined by ";", each element written as its public field values joined by
                    // ",". A single variable therefore gives one comma list.
                    v = string.Join(";", ((IEnumerable)v).Cast<object>().Select(x => string.Join(",", x.GetType().GetFields().Select(xf => xf.GetValue(x)))));
                }
                values.Add(f.Name + "=" + v);
            }
            return string.Join("|", values);
        }

        /// <summary>
        /// Fills the text dialog with the variable type at index 3, the one these tests bind to a
        /// record field. The field index follows the header order that Connect checks: 0 is Code, 1
        /// is Name.
        /// </summary>
        static Action<Form> DatabaseText(int field)
        {
            return f =>
            {
                // The type is chosen before the field, because the field list is the one that
                // belongs to this type.
                LannoVelFileUi.Field<ComboBox>(f, "variableTypeComboBox").SelectedIndex = 3;
                LannoVelFileUi.Field<ComboBox>(f, "databaseFieldComboBox").SelectedIndex = field;
                LannoVelFileUi.Field<ComboBox>(f, "fontNameComboBox").Text = "DejaVu Sans";
                LannoVelFileUi.Field<ComboBox>(f, "fontSizeComboBox").Text = "10";
                LannoVelFileUi.Field<TextBox>(f, "charGapTextBox").Text = "0";
                LannoVelFileUi.Field<TextBox>(f, "lineGapTextBox").Text = "0";
                LannoVelFileUi.Field<TextBox>(f, "textWidthTextBox").Text = "20";
                LannoVelFileUi.Click(f, "OK_Click");
            };
        }

        /// <summary>
        /// Same binding for a CODE128 barcode. The sizes are the ones LabelFormUi.Barcode sets, and
        /// it ends on the same UpDown13_ValueChanged handler.
        /// </summary>
        static Action<Form> DatabaseBarcode(int field)
        {
            return f =>
            {
                LannoVelFileUi.Field<ComboBox>(f, "combobox_barcodekind").SelectedItem = "CODE128";
                LannoVelFileUi.Field<ComboBox>(f, "combobox_variabletype").SelectedIndex = 3;
                LannoVelFileUi.Field<ComboBox>(f, "combobox_databasefield").SelectedIndex = field;
                LannoVelFileUi.Field<ComboBox>(f, "combobox_scale").Text = "2";
                LannoVelFileUi.Field<ComboBox>(f, "combobox_ratio").Text = "2";
                LannoVelFileUi.Field<TextBox>(f, "textbox_height").Text = "8";
                LannoVelFileUi.Field<TextBox>(f, "textbox_offset").Text = "1";
                LannoVelFileUi.Field<ComboBox>(f, "combobox_fontsize").Text = "9";
                LannoVelFileUi.Field<TextBox>(f, "textbox_charspace").Text = "0";
                LannoVelFileUi.Field<TextBox>(f, "textbox_refX").Text = "0";
                LannoVelFileUi.Field<TextBox>(f, "textbox_refY").Text = "0";
                LannoVelFileUi.Click(f, "UpDown13_ValueChanged");
            };
        }

        /// <summary>Three records (Code, Name) as a CSV file or an Excel workbook.</summary>
        static string Fruit(string dir, string kind)
        {
            // A header row plus three records. The header names become the field names that
            // Connect expects.
            string[][] rows = { new[] { "Code", "Name" }, new[] { "A001", "Apple" }, new[] { "A002", "Banana" }, new[] { "A003", "Cherry" } };
            string path = Path.Combine(dir, "Fruit." + kind);
            if (kind == "csv")
            {
                // CSV rows are plain comma joins, each ending in CRLF, with no quoting:
                // "Code,Name\r\nA001,Apple\r\n..." and so on.
                File.WriteAllText(path, string.Join("", rows.Select(r => string.Join(",", r) + "\r\n")));
                return path;
            }
            // Every kind other than exactly "csv" becomes an XSSF workbook with one sheet, Fruit,
            // holding string cells in rows 0 to 3. With "XLSX" the file is named Fruit.XLSX,
            // keeping the capitals.
            IWorkbook book = new XSSFWorkbook();
            ISheet sheet = book.CreateSheet("Fruit");
            for (int i = 0; i < rows.Length; i++)
            {
                IRow row = sheet.CreateRow(i);
                for (int j = 0; j < rows[i].Length; j++)
                {
                    row.CreateCell(j).SetCellValue(rows[i][j]);
                }
            }
            using (FileStream stream = new FileStream(path, FileMode.Create))
            {
                book.Write(stream);
            }
            return path;
        }

        /// <summary>Database > Connect Database...: the source kind (0 Excel, 1 CSV/TXT), Open File, OK.</summary>
        static void Connect(LannoVelFileUi ui, string path)
        {
            // The filler is queued first, because the menu call at the end opens the dialog.
            ui.Dialog(f =>
            {
                // EndsWith is case-sensitive: Fruit.csv picks 1 (CSV/TXT), while Fruit.XLSX, like
                // any other name, picks 0 (Excel).
                LannoVelFileUi.Field<ComboBox>(f, "databasecomboBox").SelectedIndex = path.EndsWith(".csv") ? 1 : 0;
                ui.File(LannoVelFileUi.Field<OpenFileDialog>(f, "openFileDialog1"), path);
                LannoVelFileUi.Click(f, "openFileButton_Click");
                // The list box must show the header names in file order, which fixes the field
                // indexes that DatabaseText and DatabaseBarcode use.
                Assert.Equal(new[] { "Code", "Name" }, LannoVelFileUi.Field<ListBox>(f, "labeldatalistBox").Items.Cast<string>());
                LannoVelFileUi.Click(f, "okButton_Click");
            });
            ui.Main.Menu("Database", "Connect Database...");
        }

        /// <summary>
        /// Pumps so that record changes reach the objects, then returns each object's first
        /// variable data in object order. With text placed before the barcode, record 1 reads
        /// Apple, A001.
        /// </summary>
        static string[] Shown(LannoVelFileUi ui)
        {
            LannoVelFileUi.Pump();
            return ui.Objects.Select(o => o.Variables[0].data).ToArray();
        }

        [Fact]
        public void A_label_saved_closed_and_opened_again_has_the_same_objects()
        {
            string dir = Folder();
            string image = ImageFile(dir);
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                ui.Place(31, ui.At(5, 5), LabelFormUi.Text("LOT-42"));
                ui.Place(11, ui.At(3, 15), LabelFormUi.Barcode("CODE128", "LV-0042", "2"));
                ui.Draw(41, ui.At(5, 32), ui.At(40, 32));
                ui.Place(71, ui.At(40, 5), f =>
                {
                    LannoVelFileUi.Field<TextBox>(f, "fileTextBox").Text = image;
                    LannoVelFileUi.Click(f, "okButton_Click");
                });
                Assert.Equal(4, ui.Objects.Count);
                string[] before = ui.Objects.Select(Saved).ToArray();
                // The label size is kept so the reopened label can be compared with it.
                float width = ui.Label.LabelWidth, height = ui.Label.LabelHeight;

                // The path a Save As dialog gives (its filter is a hidden string, README); File >
                // Save writes there, adding the extension.
                ui.Label.savefilepathname = Path.Combine(dir, "Box");
                ui.Main.Menu("File", "Save");
                // The path is read back from the form, because Save may have added the extension
                // to "Box".
                string path = ui.Label.savefilepathname;
                Assert.True(File.Exists(path));
                ui.Main.Menu("File", "Close");
                // Close must leave no label child, so the objects checked later can only come from
                // the file.
                Assert.Empty(ui.Main.Main.MdiChildren);

                // The main window's open dialog is preset with the saved path before Open... is
                // chosen.
                ui.File(LannoVelMainUi.Get<OpenFileDialog>(ui.Main.Main, "openFileDialog1"), path);
                ui.Main.Menu("File", "Open...");

                Assert.Equal(path, ((LabelForm)Assert.Single(ui.Main.Main.MdiChildren)).savefilepathname);
                // Same strings in the same order: every kept field of every object came back from
                // the file.
                Assert.Equal(before, ui.Objects.Select(Saved).ToArray());
                Assert.Equal(width, ui.Label.LabelWidth);
                Assert.Equal(height, ui.Label.LabelHeight);
                Assert.Empty(ui.Main.Messages);
                Assert.Empty(ui.Errors);
            }
        }

        [Fact]
        public void A_zlib_packed_label_opens_with_its_objects_and_no_path_to_save_over()
        {
            string dir = Folder();
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                ui.Place(31, ui.At(5, 5), LabelFormUi.Text("LOT-42"));
                string[] before = ui.Objects.Select(Saved).ToArray();
                ui.Label.savefilepathname = Path.Combine(dir, "Box");
                ui.Main.Menu("File", "Save");
                // A package: the label file packed by LabelForm.LfnImport's CompressFile, named with the
                // extension OpenLabel tests for (a hidden string: its digits, README).
                string package = Path.Combine(dir, "Box.78840");
                // CompressFile is called by reflection with the saved file as source and the
                // package as destination.
                typeof(LabelForm).GetMethod("CompressFile", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(ui.Label, new object[] { ui.Label.savefilepathname, package });
                ui.Main.Menu("File", "Close");

                ui.File(LannoVelMainUi.Get<OpenFileDialog>(ui.Main.Main, "openFileDialog1"), package);
                ui.Main.Menu("File", "Open...");

                Assert.Equal(before, ui.Objects.Select(Saved).ToArray());
                // An empty save path means a later Save cannot write over the package. The title
                // is the package name without its extension.
                Assert.Equal("", ui.Label.savefilepathname);
                Assert.Equal("Box", ui.Label.Text);
                Assert.Empty(ui.Main.Messages);
            }
        }

        [Theory]
        [InlineData("csv")]
        [InlineData("XLSX")] // the extension's case does not matter: List.XLSX is an Excel file
        public void A_label_linked_to_records_shows_record_1_then_record_3_after_two_next(string kind)
        {
            string path = Fruit(Folder(), kind);
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                // The text takes field 1 (Name) and the barcode field 0 (Code), so record 1 shows
                // Apple and A001.
                Connect(ui, path);
                ui.Place(31, ui.At(5, 5), DatabaseText(1));
                ui.Place(11, ui.At(3, 15), DatabaseBarcode(0));
                Assert.Equal(new[] { "Apple", "A001" }, Shown(ui));

                ui.Main.Button("Next");
                ui.Main.Button("Next");
                Assert.Equal(new[] { "Cherry", "A003" }, Shown(ui));
                // A Next at the last record keeps record 3; it neither wraps nor fails.
                ui.Main.Button("Next");
                Assert.Equal(new[] { "Cherry", "A003" }, Shown(ui));
                // First goes back to record 1 from anywhere.
                ui.Main.Button("First");
                Assert.Equal(new[] { "Apple", "A001" }, Shown(ui));
                Assert.Empty(ui.Main.Messages);
                Assert.Empty(ui.Errors);
            }
        }

        [Fact]
        public void Reselected_records_are_the_ones_stepped_through()
        {
            string path = Fruit(Folder(), "csv");
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                Connect(ui, path);
                ui.Place(31, ui.At(5, 5), DatabaseText(1));
                // The reselect dialog starts with all three rows, "1-3". The filler types "1,3"
                // and calls the KeyUp handler with null sender and arguments, as a key release
                // would, before OK.
                ui.Dialog(f =>
                {
                    Assert.Equal("1-3", LannoVelFileUi.Field<TextBox>(f, "m_txtSelectedRows").Text);
                    LannoVelFileUi.Field<TextBox>(f, "m_txtSelectedRows").Text = "1,3";
                    f.GetType().GetMethod("m_txtSelectedRows_KeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, null });
                    LannoVelFileUi.Click(f, "OkClick");
                });
                ui.Main.Button("Reselect");
                // Only records 1 and 3 remain, so Next goes from Apple straight to Cherry, and
                // Last is Cherry too.
                ui.Main.Button("First");
                Assert.Equal(new[] { "Apple" }, Shown(ui));
                ui.Main.Button("Next");
                Assert.Equal(new[] { "Cherry" }, Shown(ui));
                ui.Main.Button("Last");
                Assert.Equal(new[] { "Cherry" }, Shown(ui));
                Assert.Empty(ui.Errors);
            }
        }

        [Fact]
        public void A_linked_label_opened_again_takes_its_records_from_the_file()
        {
            string dir = Folder();
            string path = Fruit(dir, "csv");
            string label;
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                Connect(ui, path);
                ui.Place(31, ui.At(5, 5), DatabaseText(1));
                // One Next before saving, so Banana is shown when the label is written.
                ui.Main.Button("Next");
                ui.Label.savefilepathname = Path.Combine(dir, "Fruit label");
                ui.Main.Menu("File", "Save");
                label = ui.Label.savefilepathname;
            }
            // A new start with the label file: the database dialog reads the source again and closes itself.
            File.WriteAllText(path, "Code,Name\r\nB001,Kiwi\r\nB002,Lime\r\n");
            using (LannoVelMainUi ui = new LannoVelMainUi())
            {
                // A fresh main window is started with the label file, as if it were given at
                // program start.
                mainForm main = ui.Start(label);
                LannoVelMainUi.Pump();
                // Lime, the rewritten file's second and last record, is shown instead of the saved
                // Banana: the values come from the file.
                Assert.Equal(new[] { "Lime" }, LannoVelUi.Get<List<LabelObject>>(ui.Active, "_labelObjects").Select(o => o.Variables[0].data));
                Assert.True(LannoVelMainUi.Get<ToolStripButton>(main, "toolStripButton30").Enabled);
                Assert.Empty(ui.Messages);
            }
        }
        [Fact]
        public void A_serial_barcode_steps_on_from_label_to_label()
        {
            using (LannoVelFileUi ui = new LannoVelFileUi())
            {
                LabelForm label = ui.Label;
                label.LabelWidth = 40;
                label.LabelColumnNum = 3;
                // Variable type index 1 is picked before the usual barcode filling; the assert
                // after it checks that this stores type 1.
                ui.Place(11, ui.At(2, 10), f =>
                {
                    LannoVelFileUi.Field<ComboBox>(f, "combobox_variabletype").SelectedIndex = 1;
                    LabelFormUi.Barcode("CODE128", "SN008", "2")(f);
                });
                Assert.Equal(1, ui.Objects[0].Variables[0].type);

                // Three records of one copy each: the print document's page (preview and driver
                // printing) holds the three labels across.
                typeof(LabelForm).GetField("fXf4C8ly91", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(label, 3);
                typeof(LabelForm).GetField("Tij4HaBhoZ", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(label, 1);
                // Page width in millimetres: three labels and two gaps, 40 * 3 + 2 * 2 = 124.
                float width = label.LabelWidth * 3 + label.LabelColumnGap * 2;
                Func<string[]> printedCodes = () =>
                {
                    // At 300 dpi the page is 124 * 300 / 25.4 + 0.5 = 1465 pixels wide and 40 *
                    // 300 / 25.4 + 0.5 = 472 high, after truncation.
                    using (Bitmap page = new Bitmap((int)(width * 300 / 25.4f + 0.5f), (int)(label.LabelHeight * 300 / 25.4f + 0.5f)))
                    {
                        page.SetResolution(300, 300);
                        using (Graphics g = Graphics.FromImage(page))
                        {
                            g.Clear(Color.White);
                            // The whole bitmap serves as both margin and page bounds, and no page
                            // settings are given.
                            PrintPageEventArgs e = new PrintPageEventArgs(g, new Rectangle(Point.Empty, page.Size), new Rectangle(Point.Empty, page.Size), null);
                            typeof(LabelForm).GetMethod("PrintDocument1_PrintPage", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { null, e });
                            // All three labels must fit on this one page.
                            Assert.False(e.HasMorePages);
                        }
                        string[] codes = new string[3];
                        for (int column = 0; column < 3; column++)
                        {
                            // Column offsets are (40 + 2) * column * 300 / 25.4, giving 0, 496 and
                            // 992. Each cell is 472 pixels wide, so the last one ends at 1464,
                            // inside the 1465-pixel page.
                            int left = (int)((label.LabelWidth + label.LabelColumnGap) * column * 300 / 25.4f);
                            using (Bitmap cell = page.Clone(new Rectangle(left, 0, (int)(label.LabelWidth * 300 / 25.4f), page.Height), page.PixelFormat))
                            {
                                BarcodeReader reader = new BarcodeReader();
                                // TryHarder and a CODE_128-only format list make decoding of the
                                // rendered bars more dependable.
                                reader.Options.TryHarder = true;
                                reader.Options.PossibleFormats = new[] { BarcodeFormat.CODE_128 };
                                Result result = reader.Decode(cell);
                                // A column with no readable code gives null, so a failed assertion
                                // shows which label lacked one.
                                codes[column] = result == null ? null : result.Text;
                            }
                        }
                        return codes;
                    }
                };
                // The serial steps by one per label and keeps its width: 008, 009, then 010.
                Assert.Equal(new[] { "SN008", "SN009", "SN010" }, printedCodes());

                // Decimal (type 1): a count longer than six digits keeps its leading zeros
                CommonClass.Variable serial = ui.Objects[0].Variables[0];
                serial.serialtype = 1;
                serial.data = "SN0000001";
                ui.Objects[0].Variables[0] = serial;
                // Worked through: 0000001 steps to 0000002 and 0000003, still seven digits.
                Assert.Equal(new[] { "SN0000001", "SN0000002", "SN0000003" }, printedCodes());
                Assert.Empty(ui.Errors);
            }
        }
    }
}
