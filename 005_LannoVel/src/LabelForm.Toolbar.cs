/*
 * Keeps the label designer's font toolbar, object toolbar and design-panel context menu in step
 * with the selected label objects, and applies toolbar and menu actions to them.
 * UpdateObjectFontToolStripButton folds a selection's font name, size, style and background flag
 * into single values and shows them on two combo boxes and three toggle buttons. The font, size,
 * bold, italic and background handlers go the other way and write edits to _selectedObjects. The
 * handlers here that change objects or reorder _labelObjects first take an undo snapshot
 * (UndoArray or UndoArrayModified) and then invalidate _labelDesignPanel so it repaints. The
 * menu's Opening handler enables items from the counts of _labelObjects, _selectedObjects and
 * CommonClass.NeedCopyLabelObjectList, and most other handlers forward clicks to Set…, Cut, Copy,
 * Paste and similar methods of this form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;
using static LannoVel.mainForm;
using lsfacilitate;

namespace LannoVel
{
    public partial class LabelForm : Form, IMergeToolStrip
    {
        /// <summary>
        /// Shows the shared font settings of objlist on the toolbar. A null list disables the font
        /// controls and blanks the size box. Otherwise only objects whose ObjectName contains the
        /// string from EXAOZS3vjV(60826) or EXAOZS3vjV(73240) count: each one enables the controls
        /// and is folded into four accumulators. If no object matches, the controls keep their
        /// earlier enabled state and all four accumulators stay unset, so both combo boxes lose
        /// their selection and all three toggles are shown off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateObjectFontToolStripButton(List<LabelObject> objlist)
        {
            // Setting both Text to "" and SelectedIndex to -1 leaves the size box empty even if a
            // typed value was present.
            if (objlist == null)
            {
                toolStripComboBox1.Enabled = false;
                toolStripComboBox2.Enabled = false;
                toolStripComboBox2.Text = "";
                toolStripComboBox2.SelectedIndex = -1;
                toolStripButton1.Enabled = false;
                toolStripButton2.Enabled = false;
                toolStripButton3.Enabled = false;
            }
            else
            {
                // Font accumulator: null means no matching object seen yet, "" means the names
                // differ. For example, A then A stays A, while A then B becomes "". Once "", each
                // later name differs from "" (unless it is empty too), so the value stays "".
                string text = null;
                // Size accumulator: -1 means unset and 0 means mixed. For sizes 10, 10 it stays
                // 10; for 10, 12 it becomes 0, and a later 10 compares 0 with 10 and keeps 0.
                float num = -1f;
                // Style accumulator, using the same scheme: -1 unset, 0 mixed, otherwise the
                // shared fontstyle value.
                int num2 = -1;
                // Background accumulator: -1 unset, 1 every matching object has blackbackground
                // set, 2 none has it, 0 mixed.
                int num3 = -1;
                foreach (LabelObject item in objlist)
                {
                    // This branch and the next one run the same folding and differ only in the
                    // ObjectName test, so an edit to one normally belongs in the other as well.
                    if (item.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)) != -1)
                    {
                        toolStripComboBox1.Enabled = true;
                        toolStripComboBox2.Enabled = true;
                        toolStripButton1.Enabled = true;
                        toolStripButton2.Enabled = true;
                        toolStripButton3.Enabled = true;
                        // string.Compare with two arguments is case-sensitive and
                        // culture-sensitive, so names that differ only by case count as different
                        // and give "".
                        if (text == null)
                        {
                            text = item.textfont;
                        }
                        else if (string.Compare(text, item.textfont) != 0)
                        {
                            text = "";
                        }
                        if (num == -1f)
                        {
                            num = item.fontsize;
                        }
                        else if (num != item.fontsize)
                        {
                            num = 0f;
                        }
                        if (num2 == -1)
                        {
                            num2 = item.fontstyle;
                        }
                        else if (num2 != item.fontstyle)
                        {
                            num2 = 0;
                        }
                        // The first object fixes 1 or 2. A later object that disagrees sets 0, and
                        // once the value is 0 neither else-if can match, so it stays 0.
                        if (num3 == -1)
                        {
                            if (item.blackbackground)
                            {
                                num3 = 1;
                            }
                            else
                            {
                                num3 = 2;
                            }
                        }
                        else if (item.blackbackground && num3 == 2)
                        {
                            num3 = 0;
                        }
                        else if (!item.blackbackground && num3 == 1)
                        {
                            num3 = 0;
                        }
                    }
                    else if (item.ObjectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)) != -1)
                    {
                        toolStripComboBox1.Enabled = true;
                        toolStripComboBox2.Enabled = true;
                        toolStripButton1.Enabled = true;
                        toolStripButton2.Enabled = true;
                        toolStripButton3.Enabled = true;
                        if (text == null)
                        {
                            text = item.textfont;
                        }
                        else if (string.Compare(text, item.textfont) != 0)
                        {
                            text = "";
                        }
                        if (num == -1f)
                        {
                            num = item.fontsize;
                        }
                        else if (num != item.fontsize)
                        {
                            num = 0f;
                        }
                        if (num2 == -1)
                        {
                            num2 = item.fontstyle;
                        }
                        else if (num2 != item.fontstyle)
                        {
                            num2 = 0;
                        }
                        if (num3 == -1)
                        {
                            if (item.blackbackground)
                            {
                                num3 = 1;
                            }
                            else
                            {
                                num3 = 2;
                            }
                        }
                        else if (item.blackbackground && num3 == 2)
                        {
                            num3 = 0;
                        }
                        else if (!item.blackbackground && num3 == 1)
                        {
                            num3 = 0;
                        }
                    }
                }
                // Only one shared, non-empty font name is shown. Null (nothing matched) and ""
                // (mixed names) both clear the selection instead.
                if (text != null && text.Length > 0)
                {
                    toolStripComboBox1.Text = text;
                }
                else
                {
                    toolStripComboBox1.SelectedIndex = -1;
                }
                // A positive size is shown. It is added to Items first so that it also appears in
                // the drop-down list. num.ToString() uses the current culture, which matches the
                // float.Parse used when reading the box back.
                if (num > 0f)
                {
                    if (!toolStripComboBox2.Items.Contains(num.ToString()))
                    {
                        toolStripComboBox2.Items.Add(num.ToString());
                    }
                    // If FontSizeComboBox_TextChanged is attached to this box, setting Text here
                    // reparses the same value. Objects already at that size are skipped there, so
                    // no undo snapshot is taken for them.
                    toolStripComboBox2.Text = num.ToString();
                }
                else
                {
                    toolStripComboBox2.SelectedIndex = -1;
                }
                // Style codes as read here: 1 bold only, 2 italic only, 3 both, 4 neither. Any
                // other positive value leaves both buttons as they were.
                if (num2 > 0)
                {
                    if (num2 == 1)
                    {
                        toolStripButton1.Checked = true;
                        toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_2;
                        toolStripButton2.Checked = false;
                        toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_1;
                    }
                    else if (num2 == 2)
                    {
                        toolStripButton1.Checked = false;
                        toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_1;
                        toolStripButton2.Checked = true;
                        toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_2;
                    }
                    else if (num2 == 3)
                    {
                        toolStripButton1.Checked = true;
                        toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_2;
                        toolStripButton2.Checked = true;
                        toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_2;
                    }
                    else if (num2 == 4)
                    {
                        toolStripButton1.Checked = false;
                        toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_1;
                        toolStripButton2.Checked = false;
                        toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_1;
                    }
                }
                else
                {
                    toolStripButton1.Checked = false;
                    toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_1;
                    toolStripButton2.Checked = false;
                    toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_1;
                }
                // Only a unanimous black background (1) checks the toggle. Mixed, none and unset
                // all uncheck it. The _1black and _2black images are paired with the checked state
                // in the same way as in ObjectBackToolButton_Click.
                if (num3 == 1)
                {
                    toolStripButton3.Checked = true;
                    toolStripButton3.Image = global::LannoVel.Properties.Resources._1black;
                }
                else
                {
                    toolStripButton3.Checked = false;
                    toolStripButton3.Image = global::LannoVel.Properties.Resources._2black;
                }
            }
        }

        /// <summary>
        /// Sets the Enabled state of toolStripButton8 through toolStripButton15 together from one
        /// flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateToolStripButtonEnabled(bool b)
        {
            toolStripButton8.Enabled = b;
            toolStripButton9.Enabled = b;
            toolStripButton10.Enabled = b;
            toolStripButton11.Enabled = b;
            toolStripButton12.Enabled = b;
            toolStripButton13.Enabled = b;
            toolStripButton14.Enabled = b;
            toolStripButton15.Enabled = b;
        }

        /// <summary>
        /// Sets the Enabled state of toolStripButton4 and toolStripButton5 together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageRotate_leftToolButton1(bool b)
        {
            toolStripButton4.Enabled = b;
            toolStripButton5.Enabled = b;
        }

        /// <summary>
        /// Sets the Enabled state of toolStripButton16 and toolStripButton17 together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HAlignToolButton(bool b)
        {
            toolStripButton16.Enabled = b;
            toolStripButton17.Enabled = b;
        }

        /// <summary>
        /// Applies the font name in toolStripComboBox1 to the selection. An empty name or an empty
        /// selection does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FontComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            string text = toolStripComboBox1.Text;
            if (text != null && text.Length > 0 && _selectedObjects.Count > 0)
            {
                foreach (LabelObject selectObject in _selectedObjects)
                {
                    // Objects whose textfont is null are skipped, so only objects that already
                    // carry a font name are changed. UndoArray runs just before an object is
                    // changed, and not at all when every object already uses this name.
                    if (selectObject.textfont != null && !selectObject.textfont.Equals(text))
                    {
                        UndoArray();
                        selectObject.textfont = text;
                    }
                }
                // The panel repaints whenever there is a selection, even if no object changed.
                _labelDesignPanel.Invalidate();
            }
        }

        /// <summary>
        /// Applies the typed size to every selected object whose fontsize differs. Unlike the font
        /// handler, there is no object-kind or null check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FontSizeComboBox_TextChanged(object sender, EventArgs e)
        {
            // The initial 10 is never written to an object: an empty text skips everything, and a
            // failed parse returns first.
            float num = 10f;
            string text = toolStripComboBox2.Text;
            if (text != null && text.Length > 0)
            {
                // float.Parse uses the current culture and throws on text that is not a number.
                // The catch shows an error box and returns before any object or undo state is
                // touched.
                try
                {
                    num = float.Parse(text);
                }
                catch
                {
                    MessageBox.Show("输入的字号格式错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (_selectedObjects.Count > 0)
                {
                    foreach (LabelObject selectObject in _selectedObjects)
                    {
                        if (selectObject.fontsize != num)
                        {
                            UndoArray();
                            selectObject.fontsize = num;
                        }
                    }
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Toggles bold on the button, then sends the combined bold and italic state to
        /// SetObjectTextStyle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectBoldToolButton_Click(object sender, EventArgs e)
        {
            if (toolStripButton1.Checked)
            {
                toolStripButton1.Checked = false;
                toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_1;
            }
            else
            {
                toolStripButton1.Checked = true;
                toolStripButton1.Image = global::LannoVel.Properties.Resources.Bold_2;
            }
            // Code built here: 100, plus 10 for bold, plus 1 for italic. For example, bold on and
            // italic off gives 110, and both on gives 111. This is a different encoding from the
            // 1–4 fontstyle values read in UpdateObjectFontToolStripButton, so the two must not be
            // mixed.
            int objfontstyle = 100;
            if (toolStripButton1.Checked)
            {
                objfontstyle += 10;
            }
            if (toolStripButton2.Checked)
            {
                objfontstyle++;
            }
            SetObjectTextStyle(objfontstyle);
        }

        /// <summary>
        /// Mirror of the bold handler for italic. For example, with bold already checked, turning
        /// italic on sends 111, and turning it off again sends 110.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectItalicToolButton_Click(object sender, EventArgs e)
        {
            if (toolStripButton2.Checked)
            {
                toolStripButton2.Checked = false;
                toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_1;
            }
            else
            {
                toolStripButton2.Checked = true;
                toolStripButton2.Image = global::LannoVel.Properties.Resources.Italic_2;
            }
            int objfontstyle = 100;
            if (toolStripButton1.Checked)
            {
                objfontstyle += 10;
            }
            if (toolStripButton2.Checked)
            {
                objfontstyle++;
            }
            SetObjectTextStyle(objfontstyle);
        }

        /// <summary>
        /// Flips the background toggle and its image, then passes the new checked state to
        /// SetObjectTextBlackBack.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectBackToolButton_Click(object sender, EventArgs e)
        {
            if (toolStripButton3.Checked)
            {
                toolStripButton3.Checked = false;
                toolStripButton3.Image = global::LannoVel.Properties.Resources._2black;
            }
            else
            {
                toolStripButton3.Checked = true;
                toolStripButton3.Image = global::LannoVel.Properties.Resources._1black;
            }
            SetObjectTextBlackBack(toolStripButton3.Checked);
        }

        /// <summary>
        /// This handler and the ones below it up to the context menu only forward the click to a
        /// Set… method of this form, where the work happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectRotate_left_Click(object sender, EventArgs e)
        {
            SetObjectRotate_left();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectRotate_right_Click(object sender, EventArgs e)
        {
            SetObjectRotate_right();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageRotate_leftToolButton1_Click(object sender, EventArgs e)
        {
            SetPageRotate_left();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PageRotate_rightToolButton_Click(object sender, EventArgs e)
        {
            SetPageRotate_right();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignLeftToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignLeft();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignHMidToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignHMid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignRightToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignRight();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignTopToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignTop();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignVMidToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignVMid();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectAlignBottomToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignBottom();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectHAlignToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignH();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectVAlignToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignV();
        }

        /// <summary>
        /// Forwards to SetObjectAlignPHMid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectRotate_45ToolButton_Click(object sender, EventArgs e)
        {
            SetObjectAlignPHMid();
        }

        /// <summary>
        /// Forwards to SetObjectAlignPVMid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ObjectRotate_45ToolButton1_Click(object sender, EventArgs e)
        {
            SetObjectAlignPVMid();
        }

        /// <summary>
        /// Rebuilds the context menu state each time it opens. All eleven items are disabled first
        /// and then selectively enabled, so state from an earlier opening cannot carry over. Items
        /// are looked up by name: the string indexer of ToolStripItemCollection returns null for an
        /// unknown key, so renaming an item without updating these strings throws
        /// NullReferenceException here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DesignPanelContextMenu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            contextMenuStrip1.Items["CutObjectToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["CopyObjectToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["PasteObjectToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["deleteObjectToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["selectAllObjectToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["broughtToTopToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["sendToBackToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["forwardToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["backToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["objectPropertyToolStripMenuItem"].Enabled = false;
            contextMenuStrip1.Items["editObjectToolStripMenuItem"].Enabled = false;
            // Select-all needs at least one object on the label.
            if (_labelObjects.Count > 0)
            {
                contextMenuStrip1.Items["selectAllObjectToolStripMenuItem"].Enabled = true;
            }
            // Cut, copy and delete need any selection.
            if (_selectedObjects.Count > 0)
            {
                contextMenuStrip1.Items["CutObjectToolStripMenuItem"].Enabled = true;
                contextMenuStrip1.Items["CopyObjectToolStripMenuItem"].Enabled = true;
                contextMenuStrip1.Items["deleteObjectToolStripMenuItem"].Enabled = true;
                // Properties and stacking-order items need exactly one selected object. The
                // ordering items also need at least one other object to move it against.
                if (_selectedObjects.Count == 1)
                {
                    contextMenuStrip1.Items["objectPropertyToolStripMenuItem"].Enabled = true;
                    // Edit is enabled only when ObjectName starts with one of three strings. This
                    // uses StartsWith, whereas the property dialog dispatch uses a contains test
                    // with IndexOf.
                    if (_selectedObjects[0].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)) || _selectedObjects[0].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) || _selectedObjects[0].ObjectName.StartsWith(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)))
                    {
                        contextMenuStrip1.Items["editObjectToolStripMenuItem"].Enabled = true;
                    }
                    if (_labelObjects.Count > 1)
                    {
                        contextMenuStrip1.Items["broughtToTopToolStripMenuItem"].Enabled = true;
                        contextMenuStrip1.Items["sendToBackToolStripMenuItem"].Enabled = true;
                        contextMenuStrip1.Items["forwardToolStripMenuItem"].Enabled = true;
                        contextMenuStrip1.Items["backToolStripMenuItem"].Enabled = true;
                    }
                }
            }
            // Paste depends on a list held by CommonClass rather than on this form's own state.
            if (CommonClass.NeedCopyLabelObjectList.Count > 0)
            {
                contextMenuStrip1.Items["PasteObjectToolStripMenuItem"].Enabled = true;
            }
        }

        /// <summary>
        /// Each menu click below forwards to the form method of the same name. Enabling is decided
        /// in DesignPanelContextMenu_Opening, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CutObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CutObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            CopyObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PasteObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PasteObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void deleteObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            deleteObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void selectAllObjectToolStripMenuItem_Click(object sender, EventArgs e)
        {
            selectAllObject();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void broughtToTopToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedObjects.Count == 1)
            {
                LabelObject labelObject = _selectedObjects[0];
                int num = -1;
                // Linear search by ==, which finds this exact instance in _labelObjects.
                for (int i = 0; i < _labelObjects.Count; i++)
                {
                    if (labelObject == _labelObjects[i])
                    {
                        num = i;
                        break;
                    }
                }
                if (num > -1)
                {
                    UndoArray();
                    // Remove followed by Add moves the object to the end of _labelObjects. These
                    // handlers treat the end as the top and index 0 as the bottom. The num > -1
                    // check ensures the object is in the list, and UndoArray runs only when a move
                    // will happen.
                    _labelObjects.Remove(labelObject);
                    _labelObjects.Add(labelObject);
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the single selected object one step toward the end of the list. For example, with
        /// [A, B, C] and B at index 1, Remove gives [A, C] and Insert(2) gives [A, C, B].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void forwardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedObjects.Count == 1)
            {
                LabelObject labelObject = _selectedObjects[0];
                int num = -1;
                for (int i = 0; i < _labelObjects.Count; i++)
                {
                    if (labelObject == _labelObjects[i])
                    {
                        num = i;
                        break;
                    }
                }
                // An object that is already last (num == Count - 1) is left alone, and no undo
                // snapshot is taken.
                if (num < _labelObjects.Count - 1)
                {
                    UndoArray();
                    _labelObjects.Remove(labelObject);
                    _labelObjects.Insert(num + 1, labelObject);
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the single selected object one step toward index 0. For example, with [A, B, C]
        /// and B at 1, Remove gives [A, C] and Insert(0) gives [B, A, C].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedObjects.Count == 1)
            {
                LabelObject labelObject = _selectedObjects[0];
                int num = -1;
                for (int i = 0; i < _labelObjects.Count; i++)
                {
                    if (labelObject == _labelObjects[i])
                    {
                        num = i;
                        break;
                    }
                }
                // An object at index 0, or one not found (-1), is skipped with no snapshot.
                if (num > 0)
                {
                    UndoArray();
                    _labelObjects.Remove(labelObject);
                    _labelObjects.Insert(num - 1, labelObject);
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Moves the single selected object to index 0, the bottom. For example, with [A, B, C], C
        /// gives [C, A, B].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sendToBackToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedObjects.Count == 1)
            {
                LabelObject labelObject = _selectedObjects[0];
                int num = -1;
                for (int i = 0; i < _labelObjects.Count; i++)
                {
                    if (labelObject == _labelObjects[i])
                    {
                        num = i;
                        break;
                    }
                }
                if (num > -1)
                {
                    UndoArray();
                    _labelObjects.Remove(labelObject);
                    _labelObjects.Insert(0, labelObject);
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Opens the property dialog for the first selected object. The dialog is chosen by which
        /// string its ObjectName contains. The tests run in order and the first match wins, so a
        /// name containing two of the strings goes to the earlier branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void objectPropertyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_selectedObjects.Count > 0)
            {
                LabelObject labelObject = _selectedObjects[0];
                if (labelObject != null)
                {
                    // This snapshot is taken before any dialog can change the object. Every branch
                    // below keeps a pair: on Yes it clears _redoStack, and on any other result it
                    // pops _undoStack. A new object kind added here must keep the same pair.
                    UndoArrayModified();
                    string objectName = labelObject.ObjectName;
                    if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240)) != -1)
                    {
                        // The barcode dialog receives the object itself plus the whole object
                        // list, the print data table, the current row, the printer dpi and
                        // gVK4KXgHgx. On Yes, nothing is copied back here.
                        BarcodePropertyForm barcodePropertyForm = new BarcodePropertyForm();
                        barcodePropertyForm.PrinterDpi = _PrinterDpi;
                        barcodePropertyForm.BarcodeNewSet = false;
                        barcodePropertyForm.LabelObjectList = _labelObjects;
                        barcodePropertyForm.BarcodeObject = labelObject;
                        barcodePropertyForm.LabelDatabase = _printDataTable;
                        barcodePropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                        barcodePropertyForm.RFIDEncodertype = gVK4KXgHgx;
                        // ShowDialog returns the result, and DialogResult on the form holds the
                        // same value, which the test below reads.
                        barcodePropertyForm.ShowDialog();
                        if (barcodePropertyForm.DialogResult == DialogResult.Yes)
                        {
                            _redoStack.Clear();
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    else if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826)) != -1)
                    {
                        // Same pattern as the barcode branch, but without the printer dpi.
                        TextPropertyForm textPropertyForm = new TextPropertyForm();
                        textPropertyForm.TextNewSet = false;
                        textPropertyForm.LabelObjectList = _labelObjects;
                        textPropertyForm.TextObject = labelObject;
                        textPropertyForm.LabelDatabase = _printDataTable;
                        textPropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                        textPropertyForm.RFIDEncodertype = gVK4KXgHgx;
                        textPropertyForm.ShowDialog();
                        if (textPropertyForm.DialogResult == DialogResult.Yes)
                        {
                            _redoStack.Clear();
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    else if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258)) != -1)
                    {
                        // On Yes, this branch only clears redo and resets _LabelObjectModel to 0.
                        // It copies no values back, unlike the next branch.
                        LinePropertyForm linePropertyForm = new LinePropertyForm();
                        linePropertyForm.LineRectObject = labelObject;
                        linePropertyForm.ShowDialog();
                        if (linePropertyForm.DialogResult == DialogResult.Yes)
                        {
                            _redoStack.Clear();
                            _LabelObjectModel = 0;
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    else if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270)) != -1)
                    {
                        // On Yes, this branch copies colour, width, dash style, fill,
                        // rectangleclass and corner radius from the dialog's LineRectObject back
                        // onto labelObject, converting the millimetre sizes to pixels.
                        LinePropertyForm linePropertyForm2 = new LinePropertyForm();
                        linePropertyForm2.LineRectObject = labelObject;
                        linePropertyForm2.ShowDialog();
                        if (linePropertyForm2.DialogResult == DialogResult.Yes)
                        {
                            _redoStack.Clear();
                            _LabelObjectModel = 0;
                            labelObject.ForeColor = linePropertyForm2.LineRectObject.lineColor;
                            // Converts millimetres (25.4 per inch) to pixels at GraphicsDpi,
                            // scales by _scale, then adds 0.5 before truncating, which rounds
                            // non-negative results. For example, 0.5 mm at 96 dpi with _scale
                            // 1 gives 0.5 × 96 / 25.4 ≈ 1.89, plus 0.5 is 2.39, so 2 px.
                            labelObject.LineWidth = (int)(linePropertyForm2.LineRectObject.lineWidth * GraphicsDpi / 25.4f * _scale + 0.5f);
                            // Maps the dialog's line mode onto the GDI+ DashStyle. A mode outside
                            // these five leaves LineStyle unchanged.
                            if (linePropertyForm2.LineRectObject.lineDashStyle == FormBase.EnumLineMode.Solid)
                            {
                                labelObject.LineStyle = DashStyle.Solid;
                            }
                            else if (linePropertyForm2.LineRectObject.lineDashStyle == FormBase.EnumLineMode.Dash)
                            {
                                labelObject.LineStyle = DashStyle.Dash;
                            }
                            else if (linePropertyForm2.LineRectObject.lineDashStyle == FormBase.EnumLineMode.DashDot)
                            {
                                labelObject.LineStyle = DashStyle.DashDot;
                            }
                            else if (linePropertyForm2.LineRectObject.lineDashStyle == FormBase.EnumLineMode.DashDotDot)
                            {
                                labelObject.LineStyle = DashStyle.DashDotDot;
                            }
                            else if (linePropertyForm2.LineRectObject.lineDashStyle == FormBase.EnumLineMode.Dot)
                            {
                                labelObject.LineStyle = DashStyle.Dot;
                            }
                            labelObject.fillRectangle = linePropertyForm2.LineRectObject.fillRectangle;
                            labelObject.rectangleclass = linePropertyForm2.LineRectObject.rectangleclass;
                            // Same millimetre-to-pixel rounding as LineWidth. For example, 2 mm at
                            // 300 dpi with _scale 1 gives 2 × 300 / 25.4 ≈ 23.62, plus 0.5 is
                            // 24.12, so 24 px.
                            labelObject.CornerRadius = (int)(linePropertyForm2.LineRectObject.cornerRadius * GraphicsDpi / 25.4f * _scale + 0.5f);
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    else if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582)) != -1)
                    {
                        // The image dialog receives the printer dpi and label size and is shown
                        // with this form as owner. The other dialogs here are shown without an
                        // owner.
                        ImagePropertyForm imagePropertyForm = new ImagePropertyForm();
                        imagePropertyForm.ImageObject = labelObject;
                        imagePropertyForm.LabelDatabase = _printDataTable;
                        imagePropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                        imagePropertyForm.PrinterDpi = _PrinterDpi;
                        imagePropertyForm.LabelWidth = _LabelWidth;
                        imagePropertyForm.LabelHeight = _LabelHeight;
                        imagePropertyForm.ShowDialog(this);
                        if (imagePropertyForm.DialogResult == DialogResult.Yes)
                        {
                            _redoStack.Clear();
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    else if (objectName.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73292)) != -1)
                    {
                        // The RFID dialog is given the four form fields gVK4KXgHgx, YO34tRjf03,
                        // op548OUmre and Cvi4gBR9Vo. On Yes, all four are copied back, and on any
                        // other result they are left untouched. gVK4KXgHgx is also passed to the
                        // barcode and text dialogs, so a change accepted here reaches them the
                        // next time they open.
                        RFIDPropertyForm rFIDPropertyForm = new RFIDPropertyForm();
                        rFIDPropertyForm.RfidNewSet = false;
                        rFIDPropertyForm.LabelObjectList = _labelObjects;
                        rFIDPropertyForm.RFIDObject = labelObject;
                        rFIDPropertyForm.LabelDatabase = _printDataTable;
                        rFIDPropertyForm.CurrentDatabaseRecordIndex = _currentRow;
                        rFIDPropertyForm.PrinterName = _PrinterName;
                        rFIDPropertyForm.RFIDEncodertype = gVK4KXgHgx;
                        rFIDPropertyForm.RFIDerrortimes = YO34tRjf03;
                        rFIDPropertyForm.HFmodulepower = op548OUmre;
                        rFIDPropertyForm.ReadIDTimeout = Cvi4gBR9Vo;
                        rFIDPropertyForm.ShowDialog();
                        if (rFIDPropertyForm.DialogResult == DialogResult.Yes)
                        {
                            gVK4KXgHgx = rFIDPropertyForm.RFIDEncodertype;
                            YO34tRjf03 = rFIDPropertyForm.RFIDerrortimes;
                            Cvi4gBR9Vo = rFIDPropertyForm.ReadIDTimeout;
                            op548OUmre = rFIDPropertyForm.HFmodulepower;
                            _redoStack.Clear();
                        }
                        else
                        {
                            _undoStack.Pop();
                        }
                    }
                    // The panel repaints after every dialog, including cancelled ones.
                    _labelDesignPanel.Invalidate();
                }
            }
        }

        /// <summary>
        /// Calls LabelSetup with false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripTest_Click(object sender, EventArgs e)
        {
            LabelSetup(false);
        }

        /// <summary>
        /// Applies the size only when Enter ('\r') is pressed, using the same parse and apply steps
        /// as FontSizeComboBox_TextChanged. e.Handled is not set, so the key still reaches the
        /// combo box, and other keys pass through untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FontSizeComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                // As in the TextChanged handler, the 10 is never applied: empty text skips the
                // block, and a parse failure returns first.
                float num = 10f;
                string text = toolStripComboBox2.Text;
                if (text != null && text.Length > 0)
                {
                    try
                    {
                        num = float.Parse(text);
                    }
                    catch
                    {
                        MessageBox.Show("输入的字号格式错误", "错误", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    if (_selectedObjects.Count > 0)
                    {
                        foreach (LabelObject selectObject in _selectedObjects)
                        {
                            if (selectObject.fontsize != num)
                            {
                                UndoArray();
                                selectObject.fontsize = num;
                            }
                        }
                        _labelDesignPanel.Invalidate();
                    }
                }
            }
        }
    }
}
