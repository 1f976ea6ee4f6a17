/*
 * Event handlers for the barcode property dialog. The dialog closes with a No result, can reveal
 * nine extra controls, shows a length warning whose text depends on the language setting, copies a
 * picked colour into zIoVLx6kDN, and filters key presses. The scale text in YV2NXAHt2M is read
 * twice: one handler toggles x23VAjRHka for fractional values, and another truncates the value to
 * a whole number for BarSpaceAdjustForm. Dx1Nj5M78r is handed to that dialog and is replaced only
 * when it returns Yes. Two helpers make deep copies by a BinaryFormatter round trip in memory.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using LannoVel;

namespace LannoVel
{
    /// <summary>
    /// Barcode property dialog.
    /// </summary>
    public partial class BarcodePropertyForm : Form
    {
        // ---- Cancel / close the dialog ----
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes a ShowDialog call on this form return No.
            DialogResult = System.Windows.Forms.DialogResult.No;
            Close();
        }

        // ---- Show the extra (bar-space adjust) controls ----
        private void chkShowBarspaceExtra_CheckedChanged(object sender, EventArgs e)
        {
            nAYV1JtNfL.Visible = true;
            imfVrsU5to.Visible = true;
            hFmVpTLvQc.Visible = true;
            sQTV6a0Ajk.Visible = true;
            BUaVCQUFtZ.Visible = true;
            V8AVXAB9E7.Visible = true;
            XNTVlPqeUQ.Visible = true;
            uRhVhk6ZBp.Visible = true;
            AWKV3LWuO1.Visible = true;
        }

        // ---- Help / information ----
        private void cmdInfo_Click(object sender, EventArgs e)
        {
            // Only a language string beginning with "Chinese" selects the first text; any other
            // value, including an empty one, gets the second.
            if (CommonClass.LannoVelLanguage.StartsWith("Chinese"))
                System.Windows.Forms.MessageBox.Show(
                    "Barcode value is too long (length including the extra 2 reserved characters).\n" +
                    "The maximum length for this barcode type is 19 (EAN/ITF) or 12 (UPC).",
                    "Barcode length warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            else
                System.Windows.Forms.MessageBox.Show(
                    "The barcode value is too long.\n" +
                    "The value starts with the maximum allowed length for this symbology/protection level after (+).",
                    "Barcode length warning",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
        }

        // ---- Generic deep copy ----
        private T CloneObject<T>(T source)
        {
            // Every object reachable from source must be serializable, or Serialize throws. The
            // result shares no references with source.
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                // Serialize leaves the stream positioned at its end, so it must be rewound before
                // Deserialize can read anything back.
                stream.Seek(0, SeekOrigin.Begin);
                object data = formatter.Deserialize(stream);
                stream.Close();
                return (T)data;
            }
        }

        // ---- Deep copy of an object graph ----
        private object DeepCopyObject(object source)
        {
            // Same round trip as CloneObject, but the result is untyped and the caller must cast
            // it.
            object result;
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, source);
                stream.Seek(0, SeekOrigin.Begin);
                result = formatter.Deserialize(stream);
                stream.Close();
            }
            return result;
        }

        // ---- Colour editing (double click) ----
        private void txtBarcodeColor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Cancelling the colour dialog leaves the back colour unchanged. The dialog opens with
            // whatever colour it last held, since it is not preset from zIoVLx6kDN here.
            if (mZ6VOgKdlt.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                zIoVLx6kDN.BackColor = mZ6VOgKdlt.Color;
            }
        }

        // ---- Only allow digits and alpha characters (and Backspace) ----
        private void txtBarcodeText_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Setting Handled stops the character from being inserted. Spaces, punctuation and
            // control characters other than Backspace are dropped. IsLetter accepts any Unicode
            // letter, not only A to Z.
            if (!char.IsDigit(e.KeyChar) && !char.IsLetter(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }

            // Digits are also refused while QNgN89fE2u holds only blanks. For example, with it
            // empty, '5' is dropped but 'A' is accepted.
            if (char.IsDigit(e.KeyChar) && QNgN89fE2u.Text.Trim() == "")
            {
                e.Handled = true;
            }
        }

        // ---- Floating point check on the bar scale / protect ratio value ----
        private void cboBarcodeScale_TextChanged(object sender, EventArgs e)
        {
            // The text is read as a float under the current culture; empty or non-numeric text, as
            // while a new value is typed, reads as 0 and hides x23VAjRHka.
            float value;
            float.TryParse(YV2NXAHt2M.Text, out value);
            // Subtracting the truncated value leaves the fraction. For 2.5, 2.5 - 2 = 0.5 shows
            // the control; for 3.0 the result is 0 and it is hidden. For -1.5 the cast gives -1,
            // leaving -0.5, so the control is shown.
            if (value - (int)value != 0f)
            {
                x23VAjRHka.Visible = true;
            }
            else
            {
                x23VAjRHka.Visible = false;
            }
        }

        // ---- Adjust barcode spacing (Bars adjust) ----
        private void cmdBarspaceScale_Click(object sender, EventArgs e)
        {
            // The cast truncates the scale, so 2.7 becomes 2 and passes the check below, while 1.9
            // becomes 1 and is rejected. Empty or non-numeric text reads as 0 and is rejected too.
            float scale;
            float.TryParse(YV2NXAHt2M.Text, out scale);
            int dot = (int)scale;

            if (dot < 2)
            {
                if (CommonClass.LannoVelLanguage.StartsWith("Chinese"))
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Protect ratio must be at least 2 or more, and must be integral multiple.\n" +
                        "A small barcode requires enough code bits: GS1 needs 2 extra pixels when you " +
                        "have fewer than 32 bits, so more than 16 can be squeezed into a tiny barcode.",
                        "Protect ratio too small",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(
                        "Protect ratio must be at least 2 or more, and must be integral multiple.\n" +
                        "A very small barcode requires enough code bits!\n" +
                        "GS1 needs 2 leftover pixels behind the data target when you have fewer than 32 bits.",
                        "Protect ratio too small",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation);
                }
                return;
            }

            // The child dialog receives the truncated scale and the current adjust value, so it
            // starts from the stored setting.
            BarSpaceAdjustForm frm = new BarSpaceAdjustForm();
            frm.currentbarcodescale = dot;
            frm.baradjustvalue = Dx1Nj5M78r;
            frm.ShowDialog();

            // Closing the child dialog any way other than Yes keeps the previous Dx1Nj5M78r.
            if (frm.DialogResult == System.Windows.Forms.DialogResult.Yes)
            {
                Dx1Nj5M78r = frm.baradjustvalue;
            }
        }

        // ---- Select the barcode text value when the text box receives focus ----
        private void txtBarcodeText_Enter(object sender, EventArgs e)
        {
            // Entering this box moves focus to sGNNckgZgq and selects all of its text, so typing
            // replaces the whole value there.
            sGNNckgZgq.Focus();
            sGNNckgZgq.SelectAll();
        }

        protected override void Dispose(bool disposing)
        {
            // a9VNBYeP90 is released only on an explicit Dispose (disposing true), not from the
            // finalizer. The base call then disposes the form's own controls.
            if (disposing && a9VNBYeP90 != null)
            {
                a9VNBYeP90.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
