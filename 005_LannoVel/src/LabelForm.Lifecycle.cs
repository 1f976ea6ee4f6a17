/*
 * Runs the label editing window's lifecycle events. Load nests the design panel inside a backing
 * panel and wires its mouse and paint handlers. It then fills the shared font name list from .ttf
 * files beside the executable and from installed fonts, picks a default font, and restores two
 * counters from settings. Resize and Paint read the same layout state (_drawRectangle, the design
 * panel offset, _GraphicsDpi and _scale) to re-run refreshSize and to draw millimetre rulers along
 * the top and left edges. Activated checks the printer and refreshes tool strip state. FormClosing
 * may offer to save, and it moves the file path to the front of the history list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.IO;
using System.Xml.Serialization;
using System.Drawing.Text;

namespace LannoVel
{
    public partial class LabelForm : Form, mainForm.IMergeToolStrip
    {
        /// <summary>
        /// Form Load loading
        /// </summary>
        private void labelForm_Load(object sender, EventArgs e)
        {
            // The backing panel is added to the form, and the design panel is added inside it
            // further down. The design panel's Left and Top of 0 are therefore relative to the
            // backing panel, not to the form.
            _backDesignPanel = new LabelDesignPanel();
            this.Controls.Add(_backDesignPanel);
            _labelDesignPanel = new LabelDesignPanel();
            _labelDesignPanel.Left = 0;
            _labelDesignPanel.Top = 0;
            // Every drawing and mouse interaction on the label goes through these panelTotal
            // handlers, so they are attached before the panel is shown.
            _labelDesignPanel.Paint += new PaintEventHandler(panelTotal_Paint);
            _labelDesignPanel.MouseDoubleClick += new MouseEventHandler(panelTotal_MouseDoubleClick);
            _labelDesignPanel.MouseMove += new MouseEventHandler(panelTotal_MouseMove);
            _labelDesignPanel.MouseDown += new MouseEventHandler(panelTotal_MouseDown);
            _labelDesignPanel.MouseUp += new MouseEventHandler(panelTotal_MouseUp);
            _labelDesignPanel.MouseWheel += new MouseEventHandler(panelTotal_MouseWheel);
            _labelDesignPanel.MouseEnter += new EventHandler(panelTotal_MouseEnter); //Mouse Enter, but the focus on this form, or to keyboard event response mess
            _labelDesignPanel.ContextMenuStrip = this.contextMenuStrip1; //Shortcut menu
            _backDesignPanel.Controls.Add(_labelDesignPanel);
            //Loading font list
            try
            {
                //First according to the application directory to read disk in the font file, and join the collection
                foreach (string filename in Directory.GetFiles(System.Windows.Forms.Application.ExecutablePath.Substring(0, System.Windows.Forms.Application.ExecutablePath.LastIndexOf(@"\") + 1), @"*.ttf"))
                {
                    // The inner try skips one unreadable font file without ending the loop. The
                    // outer try covers a failure to list the directory, in which case only
                    // installed fonts are offered.
                    try
                    {
                        // Each file gets its own collection, which is kept in myfontlist. The "
                        // (PF)" suffix keeps a private family name apart from an installed family
                        // with the same name. The Contains check stops a second window from adding
                        // the same file twice to the shared lists.
                        PrivateFontCollection pf = new PrivateFontCollection();
                        pf.AddFontFile(filename);
                        if (!CommonClass.fontnamelist.Contains(pf.Families[0].Name + " (PF)"))
                        {
                            CommonClass.myfontlist.Add(pf);
                            CommonClass.fontnamelist.Add(pf.Families[0].Name + " (PF)");
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            InstalledFontCollection ifc = new InstalledFontCollection();
            foreach (FontFamily ff in ifc.Families)
            {
                // Installed families are skipped when their name for this language argument is
                // empty or is already in the list.
                if (!string.IsNullOrEmpty(ff.GetName(1)) && !CommonClass.fontnamelist.Contains(ff.GetName(1)))
                {
                    CommonClass.fontnamelist.Add(ff.GetName(1));
                }
            }
            // The default font is chosen in order of preference: Arial, then Tahoma, then 宋体. If
            // none is present, the first name in the list is used, which is a private font when
            // any .ttf files were loaded.
            if (CommonClass.fontnamelist.Contains("Arial"))
            {
                CommonClass.defaultfontname = "Arial";
            }
            else if (CommonClass.fontnamelist.Contains("Tahoma"))
            {
                CommonClass.defaultfontname = "Tahoma";
            }
            else if (CommonClass.fontnamelist.Contains("宋体"))
            {
                CommonClass.defaultfontname = "宋体";
            }
            else
            {
                CommonClass.defaultfontname = CommonClass.fontnamelist[0];
            }
            // The combo box text is set to the default before the items are added, so it shows the
            // default name even though no item has been selected.
            toolStripComboBox1.Text = CommonClass.defaultfontname;
            toolStripComboBox1.Items.AddRange(CommonClass.fontnamelist.ToArray());
            toolStripComboBox2.Text = "75";
            LabelObject.HalfGrab = 3;//Using 3 pixel area around the control to judge mouse status
            A86Bghn1J2 = true; //Default view adaptive
            // This is the same call Resize makes when A86Bghn1J2 is true, so the first layout
            // matches later resizes.
            refreshSize(0);
            // Both counters are restored here and are written back in FormClosing.
            fXf4C8ly91 = LannoVel.Properties.Settings.Default.printnum;
            Tij4HaBhoZ = LannoVel.Properties.Settings.Default.copynum;
            // Changing the window state raises Resize, which runs refreshSize again against the
            // maximized client size.
            if (this.WindowState != FormWindowState.Maximized)
            {
                this.WindowState = FormWindowState.Maximized; 
            }
        }

        /// <summary>
        /// Form close
        /// </summary>
        private void labelForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Prompt if modified
            if (u0x4IGjWeY)
            {
                // When LannoVelLanguage starts with "e", the English prompt is shown; otherwise
                // the second wording is used.
                DialogResult dr;
                if (CommonClass.LannoVelLanguage.StartsWith("e"))
                {
                    dr = MessageBox.Show("Save changes that you have made to " + this.Text + "  ?", "Save Change?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                }
                else
                {
                    dr = MessageBox.Show("Save to  " + this.Text + "  modify it ？" , "Save", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning);
                }
                if (dr == DialogResult.Yes)
                {
                    // After saving, execution falls through to store the settings and update the
                    // history, just as it does for No.
                    SaveLabel();
                }
                else if (dr == DialogResult.No)
                {
                }
                else if (dr == DialogResult.Cancel)
                {
                    // Cancelling keeps the form open and returns before the settings and history
                    // list are touched.
                    e.Cancel = true;//Cancel
                    return;
                }
                // The counters are saved only inside this branch, so closing an unmodified label
                // does not store them. Any failure to write the settings is ignored.
                try  //Save settings
                {
                    LannoVel.Properties.Settings.Default.printnum = fXf4C8ly91;
                    LannoVel.Properties.Settings.Default.copynum = Tij4HaBhoZ;
                    LannoVel.Properties.Settings.Default.Save();
                }
                catch
                {
                }
            }
            // A path already in the history is removed and then re-inserted at index 0. The list
            // keeps one entry per path, with the most recently closed path first.
            if (!string.IsNullOrEmpty(this.savefilepathname))
            {
                if (CommonClass.labelfileshistorylist.Contains(this.savefilepathname))
                {
                    CommonClass.labelfileshistorylist.Remove(this.savefilepathname);//Delete records
                }
                CommonClass.labelfileshistorylist.Insert(0, this.savefilepathname); //The current record is inserted into the first
            }
        }

        /// <summary>
        /// Window size force refresh
        /// </summary>
        private void labelForm_Resize(object sender, EventArgs e)
        {
            // Resize can fire before Load has created the panels, so nothing is laid out until
            // then.
            if (_backDesignPanel != null)
            {
                if (A86Bghn1J2)
                {
                    refreshSize(0);
                }
                else
                {
                    // The scale is passed as a whole percentage, and the cast truncates it: a
                    // _scale of 0.75 gives 75, and 1.255 gives 125.
                    refreshSize((int)(_scale * 100));
                }
            }
        }

        /// <summary>
        /// Draw Ruler
        /// </summary>
        private void labelForm_Paint(object sender, PaintEventArgs e)
        {
            // Any exception while painting the rulers is swallowed, so a bad font name or layout
            // value leaves the rulers partly drawn rather than raising an error.
            try
            {
                // The rulers fill a 20-pixel band along the top and left edges. The label origin
                // used below is shifted right and down by this band.
                int distanceheader = 20;  //Distance from top 商標面板
                Font myfont = new Font(CommonClass.defaultfontname, 7);
                using (SolidBrush sb = new SolidBrush(Color.AliceBlue))
                {
                    //Painted above a background of a ruler
                    e.Graphics.FillRectangle(sb, 0, 0, this.ClientRectangle.Width, distanceheader);
                    e.Graphics.FillRectangle(sb, 0, 0, distanceheader, this.ClientRectangle.Height); 
                }
                //Horizontal scale
                float leftc = _drawRectangle.Left + _labelDesignPanel.Left + distanceheader;
                // Marks per screen length: (_GraphicsDpi / 25.4) * _scale pixels per millimetre,
                // and 0.5 is added so the cast rounds to the nearest mark. With 96 and 1.0 that is
                // about 3.78 px per mark, so a form 800 wide with leftc at 100 gives (700 / 3.78)
                // + 0.5 = 185 marks to the right.
                int endnumberright = (int)((this.ClientRectangle.Width - leftc) / ((_GraphicsDpi / 25.4f) * _scale) + 0.5f);
                // This is the number of marks between the label's left edge and the ruler band,
                // using the same pixels-per-millimetre rounding as the right side.
                int endnumberleft = (int)((leftc - distanceheader) / ((_GraphicsDpi / 25.4f) * _scale) + 0.5f);
                for (int i = 0; i <= endnumberright; i++)
                {
                    SizeF sf = e.Graphics.MeasureString(Convert.ToString(i), myfont);
                    float goleft = leftc + (float)((_GraphicsDpi / 25.4) * i * _scale);//Mark to start to the right
                    // Marks that would land inside the vertical ruler band are not drawn.
                    if (goleft >= distanceheader)
                    {
                        PointF mystart = new PointF(goleft, distanceheader);
                        PointF myend = new PointF(goleft, distanceheader * 3 / 4);
                        // Tick lengths step up from the default of y 20 to 15. Every 5th mark runs
                        // to 10. Every 10th mark runs to 3 and is numbered. The 10 test comes
                        // last, so it overrides the 5 test: at i = 20 the tick ends at 3.
                        if (i % 5 == 0)
                        {
                            myend = new PointF(goleft, distanceheader / 2);
                        }
                        if (i % 10 == 0)
                        {
                            myend = new PointF(goleft, 3);

                            e.Graphics.DrawString(Convert.ToString(i), myfont, Brushes.Black, new PointF(goleft, 0));
                        }
                        e.Graphics.DrawLine(Pens.Black, mystart, myend);
                    }

                }

                // This loop walks left from the label's left edge. Mark 0 is drawn again at the
                // origin.
                for (int i = 0; i <= endnumberleft; i++)
                {
                    SizeF sf = e.Graphics.MeasureString(Convert.ToString(i), myfont);
                    float goleft = leftc - (float)((_GraphicsDpi / 25.4) * i * _scale);//Scale to the beginning to the left
                    if (goleft >= distanceheader)
                    {
                        PointF mystart = new PointF(goleft, distanceheader);
                        PointF myend = new PointF(goleft, distanceheader * 3 / 4);
                        if (i % 5 == 0)
                        {
                            myend = new PointF(goleft, distanceheader / 2); //Less short dashed lines
                        }
                        if (i % 10 == 0)
                        {
                            myend = new PointF(goleft, 3);
                            // Marks left of the origin are numbered negatively, so i = 10 is
                            // labelled -10.
                            e.Graphics.DrawString(Convert.ToString(0 - i), myfont, Brushes.Black, new PointF(goleft, 0));
                        }
                        e.Graphics.DrawLine(Pens.Black, mystart, myend);
                    }
                }
                //Vertical ruler
                float goup = _drawRectangle.Top + _labelDesignPanel.Top + distanceheader;
                // The vertical counts use the same formula as the horizontal ones, with heights in
                // place of widths. The origin is the label's top edge plus the panel offset and
                // the band.
                int endnumberdown = (int)((this.ClientRectangle.Height - goup) / ((_GraphicsDpi / 25.4f) * _scale) + 0.5f);
                int endnumberup = (int)((goup - distanceheader) / ((_GraphicsDpi / 25.4f) * _scale) + 0.5f);
                for (int i = 0; i <= endnumberdown; i++)
                {
                    SizeF sf = e.Graphics.MeasureString(Convert.ToString(i), myfont);
                    float goright = goup + (float)((_GraphicsDpi / 25.4) * i * _scale);//Scale to the bottom
                    // Marks that would fall inside the top ruler band are not drawn.
                    if (goright >= distanceheader)
                    {
                        PointF mystart = new PointF(distanceheader, goright);
                        PointF myend = new PointF(distanceheader * 3 / 4, goright);
                        if (i % 5 == 0)
                        {
                            myend = new PointF(distanceheader / 2, goright);
                        }
                        if (i % 10 == 0)
                        {
                            myend = new PointF(3, goright); //long dashes
                            // The number is drawn at the left edge with its top at the tick
                            // position.
                            e.Graphics.DrawString(Convert.ToString(i), myfont, Brushes.Black, new PointF(0, goright));
                        }
                        e.Graphics.DrawLine(Pens.Black, mystart, myend);
                    }
                }

                for (int i = 0; i <= endnumberup; i++)
                {
                    SizeF sf = e.Graphics.MeasureString(Convert.ToString(i), myfont);
                    float goright = goup - (float)((_GraphicsDpi / 25.4) * i * _scale);//Scale to the top
                    if (goright >= distanceheader)
                    {
                        PointF mystart = new PointF(distanceheader, goright);
                        PointF myend = new PointF(distanceheader * 3 / 4, goright);
                        if (i % 5 == 0)
                        {
                            myend = new PointF(distanceheader / 2, goright); //More short short dash line
                        }
                        if (i % 10 == 0)
                        {
                            myend = new PointF(3, goright); //long dashes
                            // Marks above the label's top edge are numbered negatively, matching
                            // the horizontal ruler.
                            e.Graphics.DrawString(Convert.ToString(0 - i), myfont, Brushes.Black, new PointF(0, goright));
                        }
                        e.Graphics.DrawLine(Pens.Black, mystart, myend);
                    }
                }
            }
            catch
            {
            }
        }

        #region Printing Settings
        /// <summary>
        /// When activated, test the connection to the printer and refresh the tool strip state
        /// </summary>
        private void labelForm_Activated(object sender, EventArgs e)
        {
            // This flag is set on every activation and cleared in labelForm_Deactivate.
            cBXB6wcVHM = true;
            if (CommonClass.UsePrinterNoDriver) //This is not the use of the print driver
            {
                if (CommonClass.CheckUSBPrinterOnline(_PrinterName))
                {
                    // The status text is English when LannoVelLanguage starts with "e" and the
                    // second wording otherwise. The same rule applies to all four assignments.
                    _PrinterStatus = CommonClass.LannoVelLanguage.StartsWith("e") ? "Online" : "在線";
                }
                else
                {
                    _PrinterStatus = CommonClass.LannoVelLanguage.StartsWith("e") ? "Offline" : "離線";
                }
            }
            else
            {
                // With a printer driver, the same status is derived from CheckPrinterDriverOnline
                // for _PrinterName.
                if (CommonClass.CheckPrinterDriverOnline(_PrinterName))
                {
                    _PrinterStatus = CommonClass.LannoVelLanguage.StartsWith("e") ? "Online" : "在線";
                }
                else
                {
                    _PrinterStatus = CommonClass.LannoVelLanguage.StartsWith("e") ? "Offline" : "離線";
                }
            }
            // sI3BlQaVE3 receives whether a print data table is currently loaded.
            if (_printDataTable != null)
            {
                sI3BlQaVE3(true);
            }
            else
            {
                sI3BlQaVE3(false);
            }

            // jJ8BrehViy receives true when the label has been modified or has never been saved to
            // a file.
            jJ8BrehViy(u0x4IGjWeY || string.IsNullOrEmpty(this.savefilepathname));

            // This runs after _PrinterStatus has been updated above.
            UpdateLablebarText();
        }

        /// <summary>
        /// Form is no longer active
        /// </summary>
        private void labelForm_Deactivate(object sender, EventArgs e)
        {
            // This clears the flag set in labelForm_Activated.
            cBXB6wcVHM = false;
        }
        #endregion
    }


}
