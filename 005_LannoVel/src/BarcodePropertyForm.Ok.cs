/*
 * Handles confirmation of the barcode property dialog by choosing an encoder from the text of
 * comboBox1. BarcodeLib checks the linear kinds, ZXing checks QR codes, DataMatrix.net checks Data
 * Matrix, and a native ZMPCL call checks MaxiCode; each encoding result is thrown away and only
 * success or failure is used. After the encoding check, the numeric boxes are checked, the form's
 * Variable list is trimmed to the list view, and shared variables are pushed into the other
 * objects of LabelObjectList. Only after every check passes are BarcodeObject and those shared
 * entries written, so the order of the steps matters when editing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZXing;
using ZXing.Common;
using ZXing.Rendering;
namespace LannoVel
{
	public partial class BarcodePropertyForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Validates the data, test-encodes it for the chosen kind, then copies every setting onto
		/// BarcodeObject and closes with DialogResult.Yes. Each failed check shows a message (a box
		/// without a number: its page and the focus) and returns early, so the dialog stays open
		/// and BarcodeObject is not changed.
		/// </summary>
		private void UpDown13_ValueChanged(object sender, System.EventArgs e)
		{
			// Only textBox1's length is tested here, while every encoder below reads textBox2.
			if(textBox1.TextLength==0)
			{
				// This language test repeats for every message: a language string starting with
				// the simplified-Chinese prefix gets the Chinese text, and any other value gets
				// the English one.
				if(CommonClass.LannoVelLanguage.StartsWith("简体-中国"))
				{
					MessageBox.Show(null,"条码数据不能为空! 请重新输入!","提示",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				else
				{
					MessageBox.Show(null,"Barcode data connot be null! Please input again!","Information",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
				}
				textBox1.Focus();
				return;
			}
			// Compares the text exactly and case-sensitively, so only the item "UPC-A" gets these
			// extra checks; "UPCA-Real" goes straight to the encoder.
			if(string.Compare(comboBox1.Text,"UPC-A")==0)
			{
				// An 11-character value is rejected here. A value of 12 or more characters passes
				// this check, and any extra length is left to the encoder to accept or reject.
				if (this.textBox2.TextLength < 12)
				{
					if(CommonClass.LannoVelLanguage.StartsWith("简体-中国"))
					{
						MessageBox.Show(null,"UPCA 条码数据不足12位! 请重新输入!","提示",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(null,"UPCA barcode data can't less 12 Byte! Please input again!","Information",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					textBox1.Focus();
					return;
				}
				else
				{
					// The result depends on IsInt64; any text it rejects stops here with the
					// letters message.
					if(!IsInt64(textBox2.Text))
					{
						if(CommonClass.LannoVelLanguage.StartsWith("简体-中国"))
						{
							MessageBox.Show(null,"UPCA 条码数据不能有字母! 请重新输入!","提示",
								MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(null,"UPCA can't support alpha data! Please input again!",
								"Information",MessageBoxButtons.OK,MessageBoxIcon.Error);
						}
						textBox1.Focus();
						return;
					}
				}
			}
			// The match is case-sensitive. Every kind but the 2D ones takes this BarcodeLib path;
			// QRCode, MaxiCode and DataMatrix are test-encoded by their branches below, and PDF417
			// matches none of them, so it skips test encoding entirely.
			if(!comboBox1.Text.StartsWith("QRCode")&&!comboBox1.Text.StartsWith("MaxiCode")&&!comboBox1.Text.StartsWith("DataMatrix")&&!comboBox1.Text.StartsWith("PDF417"))
			{
				BarcodeLib.Barcode bar = new BarcodeLib.Barcode();
				BarcodeLib.TYPE type = BarcodeLib.TYPE.UNSPECIFIED;
				string s = comboBox1.Text;
				// Each case matches one exact item text. "UPC-A" and "UPCA-Real" both map to UPCA,
				// and any text not listed (for example "code39" in lower case) leaves type
				// UNSPECIFIED.
				switch (s)
				{
					case "UPC-A":type = BarcodeLib.TYPE.UPCA;
						break;
					case "UPCA-Real":type = BarcodeLib.TYPE.UPCA;
						break;
					case "UPC-E":type = BarcodeLib.TYPE.UPCE;
						break;
					case "UPC-A with supp. 2":type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_2DIGIT;
						break;
					case "UPC-A with supp. 5":type = BarcodeLib.TYPE.UPC_SUPPLEMENTAL_5DIGIT;
						break;
					case "EAN-13":type = BarcodeLib.TYPE.EAN13;
						break;
					case "EAN-13 JAN":type = BarcodeLib.TYPE.JAN13;
						break;
					case "EAN-8":type = BarcodeLib.TYPE.EAN8;
						break;
					case "ITF-14":type = BarcodeLib.TYPE.ITF14;
						break;
					case "Codabar":type = BarcodeLib.TYPE.Codabar;
						break;
					case "POSTNET":type = BarcodeLib.TYPE.PostNet;
						break;
					case "BOOKLAND":type = BarcodeLib.TYPE.BOOKLAND;
						break;
					case "CODE11":type = BarcodeLib.TYPE.CODE11;
						break;
					case "CODE39":type = BarcodeLib.TYPE.CODE39;
						break;
					case "CODE39E":type = BarcodeLib.TYPE.CODE39Extended;
						break;
					case "CODE93":type = BarcodeLib.TYPE.CODE93;
						break;
					case "LOGMARS":type = BarcodeLib.TYPE.LOGMARS;
						break;
					case "MSI_Mod10":type = BarcodeLib.TYPE.MSI_Mod10;
						break;
					case "INT 2 of 5":type = BarcodeLib.TYPE.Interleaved2of5;
						break;
					case "IND 2 of 5":type = BarcodeLib.TYPE.Industrial2of5;
						break;
					case "STD 2 of 5":type = BarcodeLib.TYPE.Standard2of5;
						break;
					case "CODE128":type = BarcodeLib.TYPE.CODE128;
						break;
					case "CODE128A":type = BarcodeLib.TYPE.CODE128A;
						break;
					case "CODE128B":type = BarcodeLib.TYPE.CODE128B;
						break;
					case "CODE128C":type = BarcodeLib.TYPE.CODE128C;
						break;
					case "UCC128":type = BarcodeLib.TYPE.EAN128;
						break;
					case "UCC128A":type = BarcodeLib.TYPE.EAN128A;
						break;
					case "UCC128B":type = BarcodeLib.TYPE.EAN128B;
						break;
					case "UCC128C":type = BarcodeLib.TYPE.EAN128C;
						break;
					default:
						// The default branch only shows a message; the UNSPECIFIED check below
						// then switches the page and returns.
						if(CommonClass.LannoVelLanguage.StartsWith("简体-中国"))
						{
							MessageBox.Show("用户使用的条码[类型]未能识别!");
						}
						else
						{
							MessageBox.Show("unknown of barcode type!Kind");
						}
					break;
				}
				if(type!=BarcodeLib.TYPE.UNSPECIFIED)
				{
					try
					{
						// The label is switched off for the test call. Encode2String's string is
						// discarded; reaching the next line without an exception is what counts as
						// valid data.
						bar.IncludeLabel = false;
						bar.Encode2String(type, textBox2.Text);
					}
					catch(Exception err)
					{
						MessageBox.Show(err.Message,"System error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				else
				{
					// An unrecognised kind switches toolBox1 to its second page and leaves the
					// dialog open.
					toolBox1.SelectedIndex = 1;
					return;
				}
			}
			else if(comboBox1.Text.StartsWith("QRCode"))
			{
				try
				{
					BarcodeWriter writer = new BarcodeWriter {
                        Format = BarcodeFormat.QR_CODE,
                        Renderer = new BitmapRenderer {
                            Background = System.Drawing.Color.White,
                            Foreground = System.Drawing.Color.Black
                        }
                    };

                    ZXing.QrCode.QrCodeEncodingOptions options = new ZXing.QrCode.QrCodeEncodingOptions();
                    // Index 0 leaves QrVersion unset, so ZXing chooses the version; index 5
                    // requests version 5. qrversion stores the same index further down.
                    if (comboBox10.SelectedIndex > 0)
                    {
                        options.QrVersion = comboBox10.SelectedIndex;
                    }
                    // Index 1 selects GB18030, and every other index (including -1 when nothing is
                    // selected) falls back to UTF-8.
                    if (comboBox3.SelectedIndex == 1)
                    {
                        options.CharacterSet = "GB18030";
                    }
                    else
                    {
                        options.CharacterSet = "UTF-8";
                    }
                    // With ECI disabled, the charset is used for the bytes but is not announced
                    // inside the symbol.
                    options.DisableECI = true;
                    // Indexes 0 to 3 pick L, M, Q and H; any other index leaves the library's
                    // default level on the options.
                    if (comboBox9.SelectedIndex == 0)
                    {
                        options.ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.L;  //7% correction
                    }
                    else if (comboBox9.SelectedIndex == 1)
                    {
                        options.ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.M;  //15% correction
                    }
                    else if (comboBox9.SelectedIndex == 2)
                    {
                        options.ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.Q;  //25% correction
                    }
                    else if (comboBox9.SelectedIndex == 3)
                    {
                        options.ErrorCorrection = ZXing.QrCode.Internal.ErrorCorrectionLevel.H;  //30% correction
                    }
                    // A zero margin and a 1×1 size keep this test encode small; the bitmap it
                    // returns is not kept.
                    options.Margin = 0;
                    options.Width = 1;
                    options.Height = 1;
                    writer.Options = options;
                    writer.Encode(textBox2.Text);
				}
				catch(Exception err)
				{
					// Errors whose message contains "more than 1" get a hint to raise the version;
					// every other error shows the library's own message.
					if(err.Message.IndexOf("more than 1")!=-1)
					{
						MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体-中国")?
							"解决方案:请把单元版本调高,直到能正常输出为止。":"Work round: please change 'Unit verion' value,util output normally.",
							"SystemError",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(err.Message,"System error!",MessageBoxButtons.OK,MessageBoxIcon.Error);
					}
					return;
				}
			}
			else if(comboBox1.Text.StartsWith("MaxiCode"))
			{
				try
				{
					// The buffer is created with a capacity of 50000 and receives the output of
					// the native call.
					System.Text.StringBuilder buffer = new System.Text.StringBuilder(50000);
					// The data is wrapped in "&" on both sides, and the numeric arguments are
					// passed exactly as written.
					int result = ZMPCL.ZM_2DMAKE_HANXIN(
						1, 1, 0, 0, 0, 0, 2, 1, 2, "&"+textBox2.Text+"&",buffer);
					// The call counts as a failure when the result is zero or negative or when the
					// buffer is still empty, even if no exception was raised.
					if(result<=0||buffer.Length==0)
					{
						MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体-中国")?
							"使用MaxiCode控件时出现问题,它无法生成条码符号!":"Use MaxiCode active control error,maybe it no generate symbol!",
							"Control error",
							MessageBoxButtons.OK,MessageBoxIcon.Error);
						return;
					}
				}
				catch(System.Exception)
				{
					// Any exception from the native call shows the same message as a failed
					// result.
					MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体-中国")?
						"使用MaxiCode控件时出现问题,它无法生成条码符号!":"Use MaxiCode active control error,maybe it no generate symbol!",
						"Control error",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			else if(comboBox1.Text.StartsWith("DataMatrix"))
			{
				try
				{
					DataMatrix.net.DmtxImageEncoderOptions setv = new DataMatrix.net.DmtxImageEncoderOptions();
					DataMatrix.net.DmtxImageEncoder image = new DataMatrix.net.DmtxImageEncoder();
					// Indexes 0 and 1 both give square auto and 2 gives rectangular auto. Indexes
					// 3 to 26 are fixed square sizes from 10x10 to 144x144 (index 12 is 32x32),
					// and 27 to 32 are fixed rectangular sizes. Any other index leaves SizeIdx at
					// the options default.
					if (comboBox8.SelectedIndex == 0)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbolSquareAuto;
					}
					else if (comboBox8.SelectedIndex == 1)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbolSquareAuto;
					}
					else if (comboBox8.SelectedIndex == 2)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbolRectAuto;
					}
					else if (comboBox8.SelectedIndex == 3)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol10x10;
					}
					else if (comboBox8.SelectedIndex == 4)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol12x12;
					}
					else if (comboBox8.SelectedIndex == 5)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol14x14;
					}
					else if (comboBox8.SelectedIndex == 6)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol16x16;
					}
					else if (comboBox8.SelectedIndex == 7)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol18x18;
					}
					else if (comboBox8.SelectedIndex == 8)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol20x20;
					}
					else if (comboBox8.SelectedIndex == 9)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol22x22;
					}
					else if (comboBox8.SelectedIndex == 10)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol24x24;
					}
					else if (comboBox8.SelectedIndex == 11)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol26x26;
					}
					else if (comboBox8.SelectedIndex == 12)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol32x32;
					}
					else if (comboBox8.SelectedIndex == 13)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol36x36;
					}
					else if (comboBox8.SelectedIndex == 14)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol40x40;
					}
					else if (comboBox8.SelectedIndex == 15)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol44x44;
					}
					else if (comboBox8.SelectedIndex == 16)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol48x48;
					}
					else if (comboBox8.SelectedIndex == 17)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol52x52;
					}
					else if (comboBox8.SelectedIndex == 18)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol64x64;
					}
					else if (comboBox8.SelectedIndex == 19)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol72x72;
					}
					else if (comboBox8.SelectedIndex == 20)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol80x80;
					}
					else if (comboBox8.SelectedIndex == 21)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol88x88;
					}
					else if (comboBox8.SelectedIndex == 22)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol96x96;
					}
					else if (comboBox8.SelectedIndex == 23)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol104x104;
					}
					else if (comboBox8.SelectedIndex == 24)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol120x120;
					}
					else if (comboBox8.SelectedIndex == 25)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol132x132;
					}
					else if (comboBox8.SelectedIndex == 26)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol144x144;
					}
					else if (comboBox8.SelectedIndex == 27)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol8x18;
					}
					else if (comboBox8.SelectedIndex == 28)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol8x32;
					}
					else if (comboBox8.SelectedIndex == 29)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol12x26;
					}
					else if (comboBox8.SelectedIndex == 30)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol12x36;
					}
					else if (comboBox8.SelectedIndex == 31)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol16x36;
					}
					else if (comboBox8.SelectedIndex == 32)
					{
						setv.SizeIdx = DataMatrix.net.DmtxSymbolSize.DmtxSymbol16x48;
					}
					// A zero margin and one-pixel modules keep this test image minimal; the image
					// is discarded and only an exception matters.
					setv.MarginSize = 0;
					setv.ModuleSize = 1;
					image.EncodeImage(textBox2.Text, setv);
				}
				catch(System.Exception)
				{
					MessageBox.Show(CommonClass.LannoVelLanguage.StartsWith("简体-中国")?
						"使用DataMatrix 2D控件时出现问题,它无法生成条码符号!":"Use DataMatrix active control error,maybe it no generate symbol!",
						"Control error",
						MessageBoxButtons.OK,MessageBoxIcon.Error);
					return;
				}
			}
			// Every box that a setting below reads as a number is checked before anything is
			// changed: one that holds no number gets its page shown and the focus, and the dialog
			// stays open with BarcodeObject and the other label objects as they were.
			float number;
			// ratio is only filled so that textBox6 can be tested as a whole number; "2.5" passes
			// the float test but fails this one.
			int ratio;
			// numericUpDown7 is left out of this list because its Value always holds a number.
			// TryParse and the Parse calls below both use the current culture, so a box that
			// passes here also parses there.
			foreach (Control box in new Control[]{textBox18,textBox6,textBox3,textBox7,HeightUpDown17,numericUpDown4,textBox8,textBox9})
			{
				if(!float.TryParse(box.Text,out number)||(box==textBox6&&!int.TryParse(box.Text,out ratio)))
				{
					// This assumes each box sits either directly on a TabPage or one container
					// below one.
					toolBox1.SelectedTab = box.Parent as TabPage ?? (TabPage)box.Parent.Parent;
					box.Focus();
					return;
				}
			}
			// When addportprint is false, enable keeps whatever value it already had.
			if(addportprint)
			{
				BarcodeObject.enable = true;
			}
			// Builds "id,sep,id,sep" from the list view tags, sep being the table separator that Load
			// splits on. Tags 3 and 7 give ["3","7"] after the split drops the trailing empty entry.
			string variable = "";
			// A null Tag adds only the separator, and that gives an empty entry which
			// RemoveEmptyEntries drops.
			foreach (ListViewItem lv in listView1.Items)
			{
				variable += lv.Tag + LannoVelLanguage.StartsResources(4158);
			}
			string [] vars = variable.Split(new string[]{LannoVelLanguage.StartsResources(4158)}, 
				StringSplitOptions.RemoveEmptyEntries);
			// The loop runs backwards so that Remove does not shift entries that have not been
			// visited yet. For example, with ids 3, 5 and 7 and vars ["3","7"], only 5 is removed.
			for (int i = Variable.Count - 1; i >= 0; i--)
			{
				CommonClass.Variable tempv = (CommonClass.Variable)(Variable[i]);
				bool haved = false;
				for (int j = 0; j < vars.Length; j++)
				{
					string s = (string)(vars[j]);
					// Each id is compared as text, so "3" matches id 3, but a tag such as "03"
					// would not match it.
					if(string.Compare(s,(Variable[i]).id.ToString())==0)
					{
						haved = true;
						break;
					}
				}
				if(!haved)
				{
					Variable.Remove(tempv);
				}
			}
			// For every remaining variable with a non-empty sharename, each other label object's
			// variable with the same sharename is replaced by this one. The replaced slot keeps
			// its own former id. BarcodeObject's own entries are skipped.
			foreach (CommonClass.Variable cv in Variable)
			{
				if(cv.sharename.Length>0)
				{
					foreach (LabelObject lo in LabelObjectList)
					{
						if(lo.id!=BarcodeObject.id)
						{
							for (int i = 0; i < lo.Variables.Count; i++)
							{
								CommonClass.Variable v = 
									(CommonClass.Variable)(lo.Variables[i]);
								if(v.sharename.Length>0&&
									string.Compare(cv.sharename,v.sharename)==0)
								{
									// The id is saved first and then written to v before v is
									// stored, so the slot keeps the id it had before.
									int saveid = v.id;
									v = cv;
									v.id = saveid;
									lo.Variables[i] = v;
								}
							}
						}
					}
				}
			}
			// From here on the settings are written. Each Parse reads a box checked above.
			BarcodeObject.Variables = Variable;
			// The stored string keeps its trailing separator, as built above.
			BarcodeObject.datachild_IDs = variable;
			// The combo box values below are stored as raw SelectedIndex numbers, which are -1
			// when nothing is selected, and the reader has to use the same item order.
			BarcodeObject.barcodekind = comboBox1.Text;
			BarcodeObject.barcodescale = float.Parse(textBox18.Text);
			BarcodeObject.code39widthratio = int.Parse(textBox6.Text);
			BarcodeObject.pdf417_rows = this.comboBox7.SelectedIndex;
			BarcodeObject.pdf417_columns = this.comboBox4.SelectedIndex;
			BarcodeObject.direction = this.comboBox2.SelectedIndex;
			BarcodeObject.barcodeheight = float.Parse(textBox3.Text);
			BarcodeObject.code39startchar = this.checkBox1.Checked;
			BarcodeObject.errorcorrection = this.comboBox9.SelectedIndex;
			BarcodeObject.textposition = this.comboBox5.SelectedIndex;
			BarcodeObject.textoffset = float.Parse(textBox7.Text);
			BarcodeObject.textalign = this.comboBox6.SelectedIndex;
			BarcodeObject.textusetemplate = this.checkBox7.Checked;
			BarcodeObject.texttemplate = this.textBox20.Text;
			BarcodeObject.charencoding = this.comboBox3.SelectedIndex;
			BarcodeObject.qrversion = this.comboBox10.SelectedIndex;
			// Indexes 0 and 1 are stored as different values, even though the encoding check above
			// treats both as square auto.
			BarcodeObject.datamatrixShape = this.comboBox8.SelectedIndex;
			//以下处理微调坐标值
			BarcodeObject.baradjustvalue = BarcodeAdjustValue;
			//以下处理背景和前景色
			BarcodeObject.barcodecolor = this.ColorButton10.BackColor;
			BarcodeObject.textfont = this.YourFont2.Text;
			BarcodeObject.fontstyle = this.fontstylecombobox1.SelectedIndex;
			BarcodeObject.fontsize = float.Parse(this.HeightUpDown17.Text);
			BarcodeObject.blackbackground = this.WhiteTextBackGround1.Checked;
			BarcodeObject.chargap = float.Parse(this.numericUpDown4.Text);
			// Value is converted to text and then parsed back as float under the current culture.
			BarcodeObject.charHZoom = float.Parse(this.numericUpDown7.Value.ToString());
			BarcodeObject.transparent = this.checkBox8.Checked;
			BarcodeObject.disallowprint = this.checkBox2.Checked;
			BarcodeObject.disallowdrag = this.checkBox6.Checked;			
			BarcodeObject.Xposition = float.Parse(textBox8.Text);
			BarcodeObject.Yposition = float.Parse(textBox9.Text);
			// Setting Yes is what tells the caller that the settings were applied; each early
			// return above leaves the result unset.
			DialogResult = DialogResult.Yes;
			Close();
		}
	}
}
