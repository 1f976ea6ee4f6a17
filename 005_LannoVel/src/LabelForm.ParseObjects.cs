/*
 * Reads a list of XML label elements and turns each recognised one into a LabelObject appended to
 * the form's LsLabel list. ParseLabelObjects checks each element's tag, then its type attribute,
 * and takes one of six branches: barcode objects (those given a barcodekind), text objects, lines,
 * rectangles, images, and groups. A group calls the method again on its nested list, so nested
 * objects are flattened into the same LsLabel in document order. Most numeric attributes are
 * stored in hundredths and divided by 100, and line and rectangle geometry is also converted
 * through zoomFactor and dotsPerInch into pixel points. Barcode and text objects each get a
 * filtered copy of the variables list, chosen by ids read from linkText, and embedded images are
 * written and converted next to sourcePath.
 */
namespace LannoVel
{
    using static LannoVel.mainForm;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class LabelForm : Form, IMergeToolStrip
    {
        /// <summary>
        /// Walks nodes once and builds at most one LabelObject per matching element, adding it to
        /// LsLabel. Elements whose tag or type matches no branch are skipped. linkText holds the
        /// id-to-variable links, variables is the full pool that each barcode or text object copies
        /// and filters, and sourcePath sets the folder where embedded images are written. A missing
        /// attribute makes the indexer return null, so the .Value read throws
        /// NullReferenceException. A non-numeric value makes int.Parse or float.Parse throw.
        /// Nothing here catches these, so one bad element stops the parse, and objects added before
        /// it stay in LsLabel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParseLabelObjects(XmlNodeList nodes, string linkText, List<CommonClass.Variable> variables, string sourcePath)
        {
            // The foreach casts every node to XmlElement, so a comment, whitespace or text node in
            // the list throws InvalidCastException. The same holds for every ChildNodes loop
            // below.
            foreach (XmlElement element in nodes)
            {
                // The tag is lowered before the comparison, so element names match in any case.
                // The type attribute read next is compared exactly as written.
                if (element.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76544))
                {
                    // objectType picks the branch. A value that matches none of the six adds
                    // nothing.
                    string objectType = element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76562)].Value;
                    if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76574))
                    {
                        LabelObject item = new LabelObject();
                        // The id is used later to match link entries and to build ObjectName.
                        item.id = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76600)].Value);
                        item.enable = true;
                        // The threshold is 200: an attribute of 199 gives transparent true, and
                        // 200 or more gives false.
                        if (int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76608)].Value) < 200)
                        {
                            item.transparent = true;
                        }
                        else
                        {
                            item.transparent = false;
                        }
                        // Four fixed strings map to directions 0 to 3. Any other string leaves
                        // direction at whatever LabelObject starts with.
                        string direction = element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76622)].Value;
                        if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642))
                        {
                            item.direction = 0;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654))
                        {
                            item.direction = 1;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76668))
                        {
                            item.direction = 2;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684))
                        {
                            item.direction = 3;
                        }
                        // Positions are stored in hundredths, so an attribute of 1250 becomes
                        // 12.5.
                        item.Xposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                        item.Yposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                        // Each recognised child fills part of the item, in document order. A later
                        // child of the same name overwrites what an earlier one set, and
                        // unrecognised children are ignored.
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240))
                            {
                                // Numeric types 1 to 11, 13, 20 and 0x17 (23) have their own
                                // branches. Every other number, such as 12 or 21, falls through to
                                // the final else.
                                int barcodeType = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76706)].Value);
                                if (barcodeType == 1)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26244);
                                }
                                else if (barcodeType == 2)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23300);
                                }
                                else if (barcodeType == 3)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25768);
                                }
                                else if (barcodeType == 4)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26308);
                                }
                                else if (barcodeType == 5)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25378);
                                }
                                else if (barcodeType == 6)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26014);
                                }
                                else if (barcodeType == 7)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26166);
                                }
                                else if (barcodeType == 8)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26064);
                                }
                                else if (barcodeType == 9)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25360);
                                }
                                else if (barcodeType == 10)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76720);
                                }
                                else if (barcodeType == 11)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(23330);
                                }
                                else if (barcodeType == 13)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642);
                                }
                                else if (barcodeType == 20)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76746);
                                }
                                else if (barcodeType == 0x17)
                                {
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(26180);
                                }
                                else
                                {
                                    // Unrecognised types get the same kind as type 13. The check
                                    // after the child loop rejects that kind, so such objects are
                                    // never added.
                                    item.barcodekind = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642);
                                }
                                // The height is in hundredths, so 1500 becomes 15.0.
                                item.barcodeheight = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76780)].Value) / 100f;
                                // This is integer division, so the ratio is truncated: 250 becomes
                                // 2 and 99 becomes 0.
                                item.code39widthratio = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76792)].Value) / 100;
                                item.textoffset = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76804)].Value) / 100f;
                                // The placement value is remapped: 3 gives 0, 0 or 1 give 2, 2
                                // gives 1, and any other value gives 0.
                                int textPlacement = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76818)].Value);
                                if (textPlacement == 3)
                                {
                                    item.textposition = 0;
                                }
                                else if ((textPlacement == 0) || (textPlacement == 1))
                                {
                                    item.textposition = 2;
                                }
                                else if (textPlacement == 2)
                                {
                                    item.textposition = 1;
                                }
                                else
                                {
                                    item.textposition = 0;
                                }
                                // The alignment value is copied without remapping.
                                int textAlign = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76838)].Value);
                                item.textalign = textAlign;
                                // Only 0 turns the template off; any other number turns it on.
                                if (int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76854)].Value) == 0)
                                {
                                    item.textusetemplate = false;
                                }
                                else
                                {
                                    item.textusetemplate = true;
                                }
                                item.texttemplate = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76872)].Value;
                                // Character gap and module width are both stored in hundredths.
                                item.chargap = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76896)].Value) / 100f;
                                float moduleWidth = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76918)].Value) / 100f;
                                // printerDpi is compared with 203 (0xcb) and 300, and any other
                                // value uses the last divisor. Adding 0.5 before the int cast
                                // rounds positive values to the nearest whole number. A width
                                // attribute of 1000 gives 10.0: at 203 that is 10.0 / 4.93 = 2.03,
                                // which becomes 2; at 300 it is 10.0 / 3.33 = 3.00, which becomes
                                // 3; otherwise 10.0 / 1.67 = 5.99 becomes 6.
                                if (printerDpi == 0xcb)
                                {
                                    item.barcodescale = (int)((moduleWidth / 4.93f) + 0.5f);
                                }
                                else if (printerDpi == 300)
                                {
                                    item.barcodescale = (int)((moduleWidth / 3.33f) + 0.5f);
                                }
                                else
                                {
                                    item.barcodescale = (int)((moduleWidth / 1.67f) + 0.5f);
                                }
                                // A result of 0 is replaced by 2, not by 1. For example, a width
                                // attribute of 200 at 203 gives 2.0 / 4.93 + 0.5 = 0.91, which
                                // truncates to 0.
                                if (item.barcodescale < 1f)
                                {
                                    item.barcodescale = 2f;
                                }
                            }
                            else if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76938))
                            {
                                // An empty font name switches to the default font and sets
                                // textposition to 2. Because children are read in order, a barcode
                                // child that comes after this one sets textposition again.
                                item.textfont = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76950)].Value;
                                if (item.textfont.Length == 0)
                                {
                                    item.textposition = 2;
                                    item.textfont = CommonClass.defaultfontname;
                                }
                                // Style values of 4 or more carry the black-background flag, and 4
                                // is subtracted from them. So 5 gives a black background with
                                // style 1, and 3 gives no black background with style 3.
                                int fontStyle = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76608)].Value);
                                if (fontStyle < 4)
                                {
                                    item.blackbackground = false;
                                    item.fontstyle = fontStyle;
                                }
                                else
                                {
                                    item.blackbackground = true;
                                    item.fontstyle = fontStyle - 4;
                                }
                                // The font size is in hundredths, so 1000 becomes 10.0.
                                item.fontsize = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76970)].Value) / 100f;
                                // The horizontal zoom is in ten-thousandths, so 10000 becomes 1.0
                                // and 15000 becomes 1.5. A zero value is replaced by 1 so the
                                // width is never scaled to nothing.
                                item.charHZoom = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76986)].Value) / 10000f;
                                if (item.charHZoom == 0f)
                                {
                                    item.charHZoom = 1f;
                                }
                            }
                            else if ((child.Name.ToLower() != agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77000)) && (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77022)))
                            {
                                // The stored value is the inverse of the zero test: an attribute
                                // of 0 gives charencoding 1, and any other value gives 0.
                                if (int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77046)].Value) == 0)
                                {
                                    item.charencoding = 1;
                                }
                                else
                                {
                                    item.charencoding = 0;
                                }
                            }
                        }
                        // Everything below runs only for objects that are kept. Objects whose
                        // barcodekind matches the rejected value, which covers type 13 and every
                        // unrecognised type, are dropped without being added.
                        if (!(item.barcodekind == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642)))
                        {
                            // For type 3's kind, 2 is taken off the height after the division by
                            // 100, so an attribute of 1000 gives 8.0. Text is also forced to
                            // position 0, offset 0, with the default font.
                            if (item.barcodekind == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25768))
                            {
                                item.barcodeheight -= 2f;
                                item.textposition = 0;
                                item.textoffset = 0f;
                                item.textfont = CommonClass.defaultfontname;
                            }
                            else if (item.barcodekind.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25156)) != -1)
                            {
                                // Kinds that contain the substring tested above get text position
                                // 2 and the default font. The same substring test later sets
                                // codeDimension to 2.
                                item.textposition = 2;
                                item.textfont = CommonClass.defaultfontname;
                            }
                            // These two fields get fixed values for every barcode object, whatever
                            // the XML says.
                            item.code39startchar = true;
                            item.errorcorrection = 0;
                            string childIds = "";
                            // Splits linkText into entries. RemoveEmptyEntries drops the empty
                            // pieces that doubled or trailing separators would otherwise create.
                            string[] links = linkText.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) }, StringSplitOptions.RemoveEmptyEntries);
                            for (int i = 0; i < links.Length; i++)
                            {
                                // Matching on the id followed by the inner separator keeps id 1
                                // from matching an entry that starts with 12. An entry made of id,
                                // separator, a, separator, b adds "a", separator, "b", separator
                                // to childIds. If several entries match, their ids are joined in
                                // order.
                                if ((links[i].IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)) != -1) && links[i].StartsWith(item.id.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)))
                                {
                                    string[] linkParts = links[i].Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
                                    // k starts at 1 so the owning id at index 0 is left out.
                                    for (int k = 1; k < linkParts.Length; k++)
                                    {
                                        childIds = childIds + linkParts[k] + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158);
                                    }
                                }
                            }
                            // childIds keeps its trailing separator. The split below uses
                            // RemoveEmptyEntries, so that separator adds no empty id.
                            item.datachild_IDs = childIds;
                            // Each kept object filters its own list returned by DeepCopy of
                            // variables, so the Remove calls below act on that returned list.
                            List<CommonClass.Variable> linkedVariables = this.DeepCopy<List<CommonClass.Variable>>(variables);
                            string[] idArray = childIds.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
                            // The loop runs backward, so removing the entry at m does not shift
                            // the indices still to be visited. A variable is kept only if its id,
                            // as a string, equals one of the linked ids. With ids 3 and 7 linked,
                            // only variables 3 and 7 remain. An empty childIds removes every
                            // variable and leaves an empty list.
                            for (int m = linkedVariables.Count - 1; m >= 0; m--)
                            {
                                CommonClass.Variable variable = linkedVariables[m];
                                bool found = false;
                                for (int n = 0; n < idArray.Length; n++)
                                {
                                    string id = idArray[n];
                                    CommonClass.Variable current = linkedVariables[m];
                                    if (string.Compare(id, current.id.ToString()) == 0)
                                    {
                                        found = true;
                                        break;
                                    }
                                }
                                if (!found)
                                {
                                    // List.Remove deletes the first element that Equals reports
                                    // equal to variable.
                                    linkedVariables.Remove(variable);
                                }
                            }
                            item.Variables = linkedVariables;
                            // Dimension 2 is chosen for kinds that contain the same substring used
                            // for the text override above. Every other kind gets 1.
                            int codeDimension = 1;
                            if (item.barcodekind.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(25156)) != -1)
                            {
                                codeDimension = 2;
                            }
                            else
                            {
                                codeDimension = 1;
                            }
                            // The name joins a fixed prefix, the dimension digit, a separator and
                            // the id. For id 5 with dimension 1, "1" is followed by the separator
                            // and then "5".
                            item.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73240) + codeDimension.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + item.id.ToString();
                            this.LsLabel.Add(item);
                        }
                    }
                    else if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77066))
                    {
                        // Text objects are always added; this branch has no rejection check like
                        // the barcode branch.
                        LabelObject item = new LabelObject();
                        item.id = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76600)].Value);
                        item.enable = true;
                        if (int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76608)].Value) < 200)
                        {
                            item.transparent = true;
                        }
                        else
                        {
                            item.transparent = false;
                        }
                        string direction = element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76622)].Value;
                        if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642))
                        {
                            item.direction = 0;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654))
                        {
                            item.direction = 1;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76668))
                        {
                            item.direction = 2;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684))
                        {
                            item.direction = 3;
                        }
                        item.Xposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                        item.Yposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                        // The width is the difference of two attributes in hundredths: 3000 minus
                        // 1000 is 2000, which becomes 20.0. The int is turned into a string and
                        // parsed again as a float before the division.
                        int width = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) - int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value);
                        item.textwidth = float.Parse(width.ToString()) / 100f;
                        item.textwidthbeyound = 0;
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826))
                            {
                                // A type of 1 gives texttype 0; any other value gives 1.
                                if (int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76562)].Value) == 1)
                                {
                                    item.texttype = 0;
                                }
                                else
                                {
                                    item.texttype = 1;
                                }
                                // The line-gap index is stored as written, and the line gap and
                                // character gap are in hundredths.
                                item.linegapindex = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77086)].Value);
                                item.linegap = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77106)].Value) / 100f;
                                item.chargap = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76896)].Value) / 100f;
                            }
                            else if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76938))
                            {
                                // Unlike the barcode branch, an empty font name is kept as it is
                                // here, not replaced by the default.
                                item.textfont = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76950)].Value;
                                int fontStyle = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76608)].Value);
                                if (fontStyle < 4)
                                {
                                    item.blackbackground = false;
                                    item.fontstyle = fontStyle;
                                }
                                else
                                {
                                    item.blackbackground = true;
                                    item.fontstyle = fontStyle - 4;
                                }
                                item.fontsize = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76970)].Value) / 100f;
                                item.charHZoom = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76986)].Value) / 10000f;
                                if (item.charHZoom == 0f)
                                {
                                    item.charHZoom = 1f;
                                }
                                // The colour attribute must split into exactly three parts, read
                                // as red, green and blue. Color.FromArgb throws ArgumentException
                                // if any part is outside 0 to 255. Any other number of parts gives
                                // black.
                                string[] rgb = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77124)].Value.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
                                if (rgb.Length == 3)
                                {
                                    Color color = Color.FromArgb(int.Parse(rgb[0]), int.Parse(rgb[1]), int.Parse(rgb[2]));
                                    item.textcolor = color;
                                }
                                else
                                {
                                    item.textcolor = Color.Black;
                                }
                            }
                        }
                        string childIds = "";
                        // Before splitting, the string looked up at 4692 is replaced by the entry
                        // separator, so either one separates entries here. The barcode branch
                        // splits only on the entry separator.
                        string[] links = linkText.Replace(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4692), agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652)).Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4652) }, StringSplitOptions.RemoveEmptyEntries);
                        for (int j = 0; j < links.Length; j++)
                        {
                            if ((links[j].IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)) != -1) && links[j].StartsWith(item.id.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)))
                            {
                                string[] linkParts = links[j].Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
                                for (int k = 1; k < linkParts.Length; k++)
                                {
                                    childIds = childIds + linkParts[k] + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158);
                                }
                            }
                        }
                        // The same id collection and backward filtering as in the barcode branch
                        // give this text object its own list of linked variables.
                        item.datachild_IDs = childIds;
                        List<CommonClass.Variable> linkedVariables = this.DeepCopy<List<CommonClass.Variable>>(variables);
                        string[] idArray = childIds.Split(new string[] { agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158) }, StringSplitOptions.RemoveEmptyEntries);
                        for (int m = linkedVariables.Count - 1; m >= 0; m--)
                        {
                            CommonClass.Variable variable = linkedVariables[m];
                            bool found = false;
                            for (int n = 0; n < idArray.Length; n++)
                            {
                                string id = idArray[n];
                                CommonClass.Variable current = linkedVariables[m];
                                if (string.Compare(id, current.id.ToString()) == 0)
                                {
                                    found = true;
                                    break;
                                }
                            }
                            if (!found)
                            {
                                linkedVariables.Remove(variable);
                            }
                        }
                        item.Variables = linkedVariables;
                        // Text names are a prefix plus the id, with no dimension digit.
                        item.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(60826) + item.id.ToString();
                        this.LsLabel.Add(item);
                    }
                    else if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77138))
                    {
                        // The corner values are read as hundredths, multiplied by zoomFactor,
                        // divided by 25.4 (millimetres per inch) and multiplied by dotsPerInch,
                        // then rounded by adding 0.5. An attribute of 1000 with zoomFactor 1 and
                        // dotsPerInch 203 gives 10 / 25.4 * 203 = 79.92, which becomes 80.
                        Point firstPoint = new Point((int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f), (int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f));
                        Point lastPoint = new Point((int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f), (int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77158)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f));
                        // If no matching child appears, lineKind stays 1 and is used in the name,
                        // but lineclass is never assigned.
                        int lineKind = 1;
                        LabelObject item = new LabelObject(firstPoint, lastPoint);
                        item.id = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76600)].Value);
                        item.enable = true;
                        item.transparent = true;
                        item.direction = 0;
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258))
                            {
                                // The line type is remapped: 1 gives class 1, 0 gives class 2, and
                                // any other value gives class 3.
                                int lineType = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77174)].Value);
                                if (lineType == 1)
                                {
                                    lineKind = 1;
                                }
                                else if (lineType == 0)
                                {
                                    lineKind = 2;
                                }
                                else
                                {
                                    lineKind = 3;
                                }
                                // Every line is class 1, drawn solid, black and unfilled. The
                                // width is in hundredths.
                                item.objectclass = 1;
                                item.lineclass = lineKind;
                                float lineWidth = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77184)].Value) / 100f;
                                item.lineWidth = lineWidth;
                                item.lineDashStyle = 0;
                                item.lineColor = Color.Black;
                                item.fillRectangle = false;
                            }
                        }
                        // Class 1 takes its end Y from the same attribute as its start Y, so the
                        // stored line is horizontal. Class 2 reuses the start X, so it is
                        // vertical. Any other class keeps both corners. The pixel points passed to
                        // the constructor always use all four attributes.
                        if (item.lineclass == 1)
                        {
                            item.startXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                            item.startYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                            item.endXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) / 100f;
                            item.endYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                        }
                        else if (item.lineclass == 2)
                        {
                            item.startXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                            item.startYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                            item.endXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                            item.endYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77158)].Value) / 100f;
                        }
                        else
                        {
                            item.startXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                            item.startYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                            item.endXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) / 100f;
                            item.endYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77158)].Value) / 100f;
                        }
                        // The name joins a prefix, the line kind digit, a separator and the id.
                        item.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73258) + lineKind.ToString() + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(3492) + item.id.ToString();
                        this.LsLabel.Add(item);
                    }
                    else if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77206))
                    {
                        // The same millimetre-to-pixel conversion as for lines turns the two
                        // corners into points.
                        Point firstPoint = new Point((int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f), (int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f));
                        Point lastPoint = new Point((int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f), (int)((((float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77158)].Value) / 100f) * zoomFactor) / 25.4f) * dotsPerInch + 0.5f));
                        int rectangleKind = 0;
                        LabelObject item = new LabelObject(firstPoint, lastPoint);
                        item.id = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76600)].Value);
                        item.enable = true;
                        item.transparent = true;
                        item.direction = 0;
                        // The object class, dash style and colour are set before the children are
                        // read, so they apply even when no shape child is present.
                        item.objectclass = 2;
                        item.lineDashStyle = 0;
                        item.lineColor = Color.Black;
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77226))
                            {
                                // The shape type is remapped: the first string gives 0, the second
                                // gives 1, and anything else gives 2.
                                string shapeType = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76562)].Value;
                                if (shapeType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77226))
                                {
                                    rectangleKind = 0;
                                }
                                else if (shapeType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77238))
                                {
                                    rectangleKind = 1;
                                }
                                else
                                {
                                    rectangleKind = 2;
                                }
                                item.rectangleclass = rectangleKind;
                                if (rectangleKind == 1)
                                {
                                    // Only kind 1 reads the radius: the text before the first
                                    // separator, in hundredths, so "250", separator, "250" gives
                                    // 2.5. If the separator is missing, IndexOf returns -1 and
                                    // Substring throws ArgumentOutOfRangeException. Every other
                                    // kind gets a fixed radius of 2.
                                    string radius = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77260)].Value;
                                    item.cornerRadius = float.Parse(radius.Substring(0, radius.IndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4158)))) / 100f;
                                }
                                else
                                {
                                    item.cornerRadius = 2f;
                                }
                                // Fill depends only on whether the attribute is present; its value
                                // is never read.
                                if (child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77282)] != null)
                                {
                                    item.fillRectangle = true;
                                }
                                else
                                {
                                    item.fillRectangle = false;
                                }
                                float lineWidth = float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77184)].Value) / 100f;
                                item.lineWidth = lineWidth;
                            }
                        }
                        // All four corners are stored in hundredths, unlike lines, where some
                        // classes reuse a coordinate.
                        item.startXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                        item.startYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                        item.endXposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) / 100f;
                        item.endYposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77158)].Value) / 100f;
                        item.ForeColor = Color.Black;
                        // The width and radius are converted to pixels in the same way as the
                        // corner points. A width attribute of 30 (0.3) with zoomFactor 1 and
                        // dotsPerInch 203 gives 2.40 + 0.5, which becomes 2. A radius of 2.0 gives
                        // 15.98 + 0.5, which becomes 16.
                        item.LineWidth = (int)((((item.lineWidth * zoomFactor) / 25.4f) * dotsPerInch) + 0.5f);
                        item.LineStyle = DashStyle.Solid;
                        item.CornerRadius = (int)((((item.cornerRadius * zoomFactor) / 25.4f) * dotsPerInch) + 0.5f);
                        // The name is a fixed prefix plus the id.
                        item.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(73270) + item.id.ToString();
                        this.LsLabel.Add(item);
                    }
                    else if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77294))
                    {
                        LabelObject item = new LabelObject();
                        item.id = int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76600)].Value);
                        item.enable = true;
                        item.Xposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value) / 100f;
                        item.Yposition = float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76696)].Value) / 100f;
                        if (int.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76608)].Value) < 200)
                        {
                            item.transparent = true;
                        }
                        else
                        {
                            item.transparent = false;
                        }
                        string direction = element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76622)].Value;
                        if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76642))
                        {
                            item.direction = 0;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654))
                        {
                            item.direction = 1;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76668))
                        {
                            item.direction = 2;
                        }
                        else if (direction == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684))
                        {
                            item.direction = 3;
                        }
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77320))
                            {
                                // A source of 0 means the image data is embedded in the child's
                                // text, and 1 means a file path is given. Any other value leaves
                                // an empty path, so the object is dropped at the end.
                                int imageSource = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76562)].Value);
                                if (imageSource == 0)
                                {
                                    int imageId = int.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77338)].Value);
                                    // Both paths use sourcePath up to, but not including, the last
                                    // occurrence of the separator, then a fixed piece, the image
                                    // id and a suffix; they differ only in the suffix. If the
                                    // separator is absent, LastIndexOf returns -1 and Substring
                                    // throws.
                                    string rawPath = sourcePath.Substring(0, sourcePath.LastIndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232))) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77360) + imageId + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77380);
                                    string imagePath = sourcePath.Substring(0, sourcePath.LastIndexOf(agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(4232))) + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77360) + imageId + agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77392);
                                    // Invalid base64 throws FormatException. FileMode.Create
                                    // overwrites any existing file, so two elements with the same
                                    // image id write to the same path.
                                    byte[] buffer = Convert.FromBase64String(child.InnerText);
                                    using (FileStream stream = new FileStream(rawPath, FileMode.Create))
                                    {
                                        stream.Write(buffer, 0, buffer.Length);
                                        stream.Flush();
                                    }
                                    // The raw file is converted into the final image path and then
                                    // deleted. If the conversion throws, the delete does not run
                                    // and the raw file stays on disk.
                                    ConvertImageFile(rawPath, imagePath);
                                    File.Delete(rawPath);
                                    item.imagefilepath = imagePath;
                                    // imagedata is null in every branch, so only imagefilepath
                                    // decides whether the object is kept.
                                    item.imagedata = null;
                                }
                                else if (imageSource == 1)
                                {
                                    item.imagefilepath = child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77404)].Value;
                                    item.imagedata = null;
                                }
                                else
                                {
                                    item.imagefilepath = "";
                                    item.imagedata = null;
                                }
                                float scale = 1f;
                                // The scale is the element's width span divided by an attribute of
                                // the child, then doubled and rounded to two decimals. For
                                // example, (3000 - 1000) / 800 = 2.5, which gives 5.00. A zero
                                // divisor gives float infinity instead of throwing.
                                scale = (float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76654)].Value) - float.Parse(element.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(76684)].Value)) / float.Parse(child.Attributes[agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77416)].Value);
                                scale = Convert.ToSingle(Math.Round((double)(scale * 2f), 2));
                                item.scale = scale;
                            }
                        }
                        // Only images with a non-empty path are added. They get a fixed threshold
                        // of 180 and imagekind 0.
                        if ((item.imagefilepath != "") || (item.imagedata != null))
                        {
                            item.BWvalue = 180;
                            item.imagekind = 0;
                            item.ObjectName = agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(22582) + item.id.ToString();
                            this.LsLabel.Add(item);
                        }
                    }
                    else if (objectType == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77436))
                    {
                        // A group adds nothing itself. Each matching child is parsed again with
                        // the same links, variables and source path. The objects inside keep their
                        // own positions and ids, with no offset from the group, and go into the
                        // same LsLabel in document order.
                        foreach (XmlElement child in element.ChildNodes)
                        {
                            if (child.Name.ToLower() == agyHIOYVD3lpFiW5DP5.QVwjNIY2J9swxskaBbg.EXAOZS3vjV(77458))
                            {
                                XmlNodeList childNodes = child.ChildNodes;
                                this.ParseLabelObjects(childNodes, linkText, variables, sourcePath);
                            }
                        }
                    }
                }
            }
        }
    }
}
