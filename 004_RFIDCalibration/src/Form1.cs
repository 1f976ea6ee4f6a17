/*
 * Drives a calibration tool for a USB-attached device through two channels. The first is
 * PrinterInterop ZM_* queries, which return 0 on success and fill a StringBuilder with a reply
 * whose fields are separated by "rn\r\n" and usually prefixed "ZMSDK ". The second is raw command
 * strings sent by CommonClass.SendBytestoPrinterNoDriver to the device path of usbprinterslist[0].
 * GetDriverAndQureyDect refreshes that list, copies device state into labels, numeric boxes and
 * combo boxes, and its result enables or disables the main buttons. The calibration handler then
 * reads two graphs: one is drawn into bmp for pb, and the other is kept in r20 for DrawXYBitmap
 * and the ppimage mouse handlers. The later handlers read fields set by earlier steps
 * (firmwareVersion, tableParams, r20, pointCount, bmp, strlvl), so a device query and a
 * calibration run must come first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using LannoVel;

namespace RFIDCalibration
{
	public class Form1 : Form
	{
		/// <summary>
		/// Graph of the ZM_Get_DectAD samples built by the calibration handler. It stays null until
		/// a calibration run draws it, and the save and enlarge handlers do nothing while it is
		/// null.
		/// </summary>
		private Bitmap bmp;

		/// <summary>
		/// Reply text of ZM_Get_DectAD with "ZMSDK " removed, kept only so
		/// btprintredcenter_max_Click can write it to a file.
		/// </summary>
		private string strlvl;

		/// <summary>
		/// Set from field 3 of the firmware query in GetDriverAndQureyDect, the same value shown on
		/// label9 and label16; the constructor gives it a starting value.
		/// </summary>
		private int RFs433Sig;

		/// <summary>
		/// Level read after "Azimuth=" in the ZM_Get_DectAD reply; -1 means none was read and
		/// suppresses the red line on bmp.
		/// </summary>
		private int Azimuth;

		/// <summary>
		/// Fields of the ZM_GetUHFRfidState(1, 5) reply. numericUpDown1_ValueChanged reads them
		/// again, so switching channel reloads the matching output and current values without a new
		/// device query.
		/// </summary>
		private string[] tableParams;

		/// <summary>
		/// Parsed from the firmware field in GetDriverAndQureyDect. Above 2.3 the red-center
		/// controls are shown, and below 2.31 the ppimage mouse handlers do nothing. It stays 0
		/// until a version string parses.
		/// </summary>
		private float firmwareVersion;

		/// <summary>
		/// Number of fields in r20, which sets the stripe count of the ppimage drawing; the last
		/// field carries the red-center code rather than a stripe.
		/// </summary>
		private int pointCount;

		/// <summary>
		/// Fields of the ZM_Get_UHF_RSSI reply, with everything up to "graph=" cut from the first
		/// one. It is null until a calibration run, which the ppimage click handler checks.
		/// </summary>
		private string[] r20;

		private IContainer components;

		private Label label1;

		private Label labFixedTableInDect;

		private Label label2;

		private Label label3;

		private Button btcalibtest;

		private GroupBox groupBox2;

		private Label label17;

		private PictureBox ppimage;

		private Label label19;

		private Label label18;

		private Label label10;

		private GroupBox groupBox1;

		private Label label4;

		private Button btSSQL;

		private Label labPhotosizeW;

		private Label labPhotoPointsNum;

		private Label label11;

		private Label label14;

		private Label labPhotosizeH;

		private Button btcsvopen;

		private Label label211;

		private Button btCSVsave;

		private TextBox txtlogs;

		private SaveFileDialog saveFileDialog1;

		private TabControl tabControl1;

		private TabPage tabPage1;

		private TabPage tabPage2;

		private Button btimage;

		private NumericUpDown numChannel;

		private Label label35;

		private NumericUpDown numCurrent;

		private Label label7;

		private NumericUpDown numOut;

		private GroupBox groupBox3;

		private Button btsendcmd;

		private Label label13;

		private Button btsavelbl;

		private Label label6;

		private Label devname;

		private Label label21;

		private Label label5;

		private Label label12;

		private Label label111;

		private ComboBox cbTableUHFLayers;

		private Label label15;

		private ComboBox cbTableUHFTypes;

		private TabPage tabPage3;

		private Button btsendlbl;

		private TextBox txtlbl;

		private Label label20;

		private Label labNumsts0;

		private Panel panel2;

		private Panel panel1;

		private Button btcsvsave;

		private PictureBox pb;

		private Label label9;

		private Label label16;

		private Button button1;

		private Label label32;

		private Button button3;

		private Button button4;

		private Label label44;

		private TextBox txtredcenter;

		private Label label8;

		private Button btprintredcenter;

		public Form1()
		{
			// Starting value only; GetDriverAndQureyDect overwrites it on each successful query.
			// Azimuth starts at -1 so no red line is drawn before a reading.
			RFs433Sig = 203;
			Azimuth = -1;
			InitializeComponent();
		}

		/// <summary>
		/// Picks the UI language once: any culture name starting with "zh" gets zh-CHS resources,
		/// and all others get en-US. CommonClass.systemlanguage keeps the name, and every message
		/// box in this form checks it to choose Chinese or English text.
		/// </summary>
		private void Form1_Load(object sender, EventArgs e)
		{
			CommonClass.systemlanguage = Thread.CurrentThread.CurrentCulture.Name;
			if (CommonClass.systemlanguage.StartsWith("zh"))
			{
				Form1.SetLang("zh-CHS", this, typeof(Form1));
			}
			else
			{
				Form1.SetLang("en-US", this, typeof(Form1));
			}
			// The device query must succeed before the main buttons and groupBox2 become usable.
			if (!GetDriverAndQureyDect())
			{
				btimage.Enabled = false;
				btcalibtest.Enabled = false;
				btSSQL.Enabled = false;
				groupBox2.Enabled = false;
				return;
			}
			btimage.Enabled = true;
			btcalibtest.Enabled = true;
			btSSQL.Enabled = true;
			groupBox2.Enabled = true;
		}

		/// <summary>
		/// False, after saying "Device initialization failed!", when no USB printer is listed: the jobs
		/// that send to usbprinterslist[0] ask this first.
		/// </summary>
		private bool UsbPrinterListed()
		{
			if (CommonClass.usbprinterslist.Count == 0)
			{
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "设备初始化失败!" : "Device initialization failed!", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			return true;
		}

		private void btprinttest_Click(object sender, EventArgs e)
		{
			if (!UsbPrinterListed())
			{
				return;
			}
			// Sends a fixed label program as one block. Its bytes come from Encoding.Default, so
			// characters outside that encoding on the running machine do not reach the device
			// unchanged.
			byte[] bytes = Encoding.Default.GetBytes("\u001bMMG\u001bD2\r\nTKT5\r\nH4\r\nM10,2,2\r\nG0,20,Q350,18;W2;D4;A1002;H8;&aiffe;\r\nG0,50,Q350,18;W2;D4;A1002;H8;&aiffให;\r\nG0,80,Q350,18;W2;D4;A1002;H8;&aiffចច;\r\nG225,20,Q20,16;W1;D2;A1002;H10;&aiff你好！;\r\nG225,50,Q20,16;W1;D2;A102;H10;&aiffສະບາຍດີ;\r\nG225,80,Q20,16;W1;D2;A1002;H10;&aiffสวัสดีครับ;\r\nG320,5,Q35,50;W3;D2;A902;H25;&aiff0514;\r\nQ0001\r\n^Z");
			if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes))
			{
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印失败" : "Printing failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Calibration run. It reads the signal graph with ZM_Get_DectAD and draws it into bmp, and
		/// checks the fixed-table size when the firmware name ends in "RFID". It then reads the
		/// RSSI graph into r20, draws it into ppimage and warns when the measured area looks wrong.
		/// It stops with a message when either of the first two queries fails.
		/// </summary>
		private void btcalibrationdemo_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "这将打印射频校准标签和频率信号的波形图，确认'打印'吗?" : "Printing RFID calibration label and wave graph of calibration signals will be done.", "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
			{
				return;
			}
			// One large buffer is reused for every query below; each reply is read back with
			// ToString right after its call.
			StringBuilder stringBuilder = new StringBuilder(1000000);
			int num = PrinterInterop.ZM_Get_DectAD(1, 5, stringBuilder, 20000);
			if (num == 0)
			{
				string text = stringBuilder.ToString()
					.Replace("ZMSDK ", "");
				strlvl = text;
				// The reply has at least two "rn\r\n" parts: the first holds "graph=" samples, the
				// second "end=" and "Azimuth=". Without a separator nothing is drawn, but the
				// method still goes on to the later queries.
				if (text.IndexOf("rn\r\n") != -1)
				{
					string[] array = text.Split(new string[1]
					{
						"rn\r\n"
					}, StringSplitOptions.RemoveEmptyEntries);
					if (array.Length > 1)
					{
						if (array[1].IndexOf("end=") != -1)
						{
							array[1].Split(new string[1]
							{
								"end="
							}, StringSplitOptions.RemoveEmptyEntries);
							// The text after "Azimuth=" must be a plain integer; Convert.ToInt32
							// turns it into the level of the red line drawn below.
							string[] array2 = array[1].Split(new string[1]
							{
								"Azimuth="
							}, StringSplitOptions.RemoveEmptyEntries);
							Azimuth = Convert.ToInt32(array2[1]);
						}
						if (array[0].IndexOf("graph=") != -1)
						{
							// Samples after "graph=" are separated by the word "array". The piece
							// after the last separator is not used as a sample, so the loops below
							// stop one short of the array length.
							string[] array3 = array[0].Split(new string[1]
							{
								"graph="
							}, StringSplitOptions.RemoveEmptyEntries)[1].Split(new string[1]
							{
								"array"
							}, StringSplitOptions.None);
							int num2 = 1;
							int num3 = array3.Length - 1;
							int num4 = 1024;
							int num5 = 1024;
							int num6 = 0;
							for (int i = 0; i < array3.Length - 1; i++)
							{
								if (num5 > int.Parse(array3[i]))
								{
									num5 = int.Parse(array3[i]);
								}
								if (num6 < int.Parse(array3[i]))
								{
									num6 = int.Parse(array3[i]);
								}
							}
							// Bitmap height is the sample range plus one and width is the sample
							// count, one pixel each. Example: samples 100, 140, 120 give min 100
							// and max 140, so the bitmap is 3 by 41.
							num4 = num6 - num5 + 1;
							bmp = new Bitmap(num3 * num2, num4 * num2);
							Graphics graphics = Graphics.FromImage(bmp);
							graphics.Clear(Color.LightGray);
							using (SolidBrush brush = new SolidBrush(Color.SteelBlue))
							{
								// Fills a 30-pixel band at the left edge for the scale drawn next.
								graphics.FillRectangle(brush, 0, 0, 30, bmp.Height);
							}
							int num7 = 12;
							// Label font size grows with the bitmap height: 5 below 150 pixels, 6
							// below 250, 8 below 350, 10 below 450, otherwise 12.
							num7 = ((bmp.Height < 150) ? 5 : ((bmp.Height < 250) ? 6 : ((bmp.Height < 350) ? 8 : ((bmp.Height < 450) ? 10 : 12))));
							Font font = new Font("Arial Black", num7);
							// Draws 24 tick marks spaced evenly up from the bottom edge, each
							// labelled with its index 0 to 23; the labels show tick order, not
							// sample values.
							float num8 = (float)bmp.Height / 24f;
							for (int j = 0; j < 24; j++)
							{
								float num9 = (float)bmp.Height - (float)j * num8;
								PointF point = new PointF(0f, num9);
								PointF point2 = new PointF(25f, num9);
								graphics.DrawLine(Pens.Black, point, point2);
								graphics.DrawString(Convert.ToString(j), font, Brushes.Black, new PointF(30f, num9 - (float)num7));
							}
							Pen pen = new Pen(Color.Black, 3f);
							for (int k = 0; k < num3 - 1; k++)
							{
								// Flips values so larger samples sit higher: y = height - (value -
								// min). With the example above, 100 maps to y 41 and 140 to y 1.
								int num10 = num4 - (int.Parse(array3[k]) - num5);
								int num11 = num4 - (int.Parse(array3[k + 1]) - num5);
								graphics.DrawLine(pen, k, num10, k + 1, num11);
							}
							if (Azimuth != -1)
							{
								Pen pen2 = new Pen(Color.Red, 3f);
								// Uses the same flip as the trace, so the red line sits at the
								// level equal to Azimuth and spans the full width.
								graphics.DrawLine(pen2, 0, num4 - (Azimuth - num5), num3, num4 - (Azimuth - num5));
							}
							graphics.Dispose();
							pb.Image = bmp;
						}
					}
				}
			}
			else
			{
				MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取锁具参数失败: " : "Failed to obtain parameters of the lock: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// Only firmware whose name ends in "RFID" gets the fixed-table size check; other
			// firmware goes straight to the RSSI graph.
			if (labFixedTableInDect.Text.EndsWith("RFID"))
			{
				num = PrinterInterop.ZM_GetUHFRfidState(1, 7, stringBuilder, 5000);
				if (num == 0)
				{
					string text2 = stringBuilder.ToString()
						.Replace("ZMSDK ", "");
					if (text2.IndexOf("rn\r\n") != -1)
					{
						string[] array4 = text2.Split(new string[1]
						{
							"rn\r\n"
						}, StringSplitOptions.RemoveEmptyEntries);
						if (array4.Length > 2)
						{
							string[] array5 = new string[3]
							{
								"96",
								"64",
								"128"
							};
							int num12 = int.Parse(array4[1]);
							int num13 = int.Parse(array4[2]);
							// Field 2, when nonzero, must equal field 1. Otherwise the message
							// names the size chosen from the three strings by field 2 as a 1-based
							// index (2 shows "64"), and the run stops.
							if (num13 > 0 && num12 != num13)
							{
								MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "无法校准！该标签在固定表中范围大小被定义为：" : "Can not be calibrated! The specified range of the label is defined as:") + array5[num13 - 1], "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
						}
					}
				}
				else
				{
					MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取固定码表参数失败: " : "Failed to obtain parameters of the fixed code table: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
			}
			// The return code of this query is not read; only the presence of the separator
			// decides whether the graph is processed. The full reply, prefix included, goes to
			// txtlogs, which btCSVsave_Click writes out.
			PrinterInterop.ZM_Get_UHF_RSSI(1, 5, stringBuilder, 5000);
			string text3 = stringBuilder.ToString();
			txtlogs.Text = text3;
			if (text3.IndexOf("rn\r\n") != -1)
			{
				r20 = text3.Split(new string[1]
				{
					"rn\r\n"
				}, StringSplitOptions.RemoveEmptyEntries);
				// Splitting on "graph=" drops the "ZMSDK " prefix along with everything else
				// before the first sample.
				if (r20[0].IndexOf("graph=") != -1)
				{
					string[] array6 = r20[0].Split(new string[1]
					{
						"graph="
					}, StringSplitOptions.None);
					r20[0] = array6[1];
				}
				int num14 = 0;
				int num15 = 0;
				int num16 = 0;
				pointCount = r20.Length;
				Bitmap image = new Bitmap(ppimage.Width, ppimage.Height);
				// The three counters start at zero and come back holding the run count, the
				// longest run, and the length of the run still open at the end. Passing 0 as the
				// last argument draws no pink marker.
				ppimage.Image = DrawXYBitmap(image, ref num14, ref num15, ref num16, 0);
				labPhotoPointsNum.Text = (CommonClass.systemlanguage.StartsWith("zh") ? "光敏点数量:" : "Number of photo points:") + pointCount.ToString() + " pt.";
				labPhotosizeH.Text = (CommonClass.systemlanguage.StartsWith("zh") ? "光敏区垂直长度:" : "Vertical length of the photosensitive area: ") + num14;
				labPhotosizeW.Text = (CommonClass.systemlanguage.StartsWith("zh") ? "光敏区水平长度:" : "The horizontal length of the light sensitive area:") + num15.ToString() + " pt.";
				// Zero runs means no nonzero samples at all. One run is accepted for non-RFID
				// firmware and up to two for RFID firmware, and a longest run under three also
				// gets a warning. None of these warnings stops the method.
				if (num14 == 0)
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "光敏区不连续,请擦拭涂在电子标签上的碳粉" : "The photosensitive area is not continuous. Please clean the toner printed on the electronic label", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else if (num14 > 2 && label5.Text.EndsWith("RFID"))
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "固定表校准区域的垂直长度不能超过两点" : "The vertical length of the calibration range of the code table should not exceed 2 points", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				else if (num14 > 1 && !labFixedTableInDect.Text.EndsWith("RFID"))
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "固定表校准区域的垂直长度不能超过两点" : "The vertical length of the calibration range of the code table should not exceed 2 points", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				if (num14 > 0 && num15 < 3)
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "光敏区的水平长度尽量不要小于3点" : "The horizontal length of the light sensitive area should be at least 3p", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// When any run was found, the device state is queried again so the labels reflect
				// the device after the reading.
				if (num14 > 0)
				{
					GetDriverAndQureyDect();
				}
			}
			// Inlay status is shown only while the first tab is selected and cleared otherwise.
			if (tabControl1.SelectedIndex == 0)
			{
				PrinterInterop.ZM_Get_DectInlay(1, 8, stringBuilder, 2000);
				labNumsts0.Text = stringBuilder.ToString();
			}
			else
			{
				labNumsts0.Text = "";
			}
		}

		/// <summary>
		/// Draws r20 as horizontal stripes, one per field except the last, on a new bitmap the size
		/// of the given image; the image itself is used only for its size. Field 0 lands just above
		/// the bottom stripe and later fields climb upward, so the bottom stripe stays white unless
		/// marked. A 0 is white, a 1 is blue, and a value n above 1 is Color.FromArgb(255, 255 - n,
		/// 255 - n, 255), which must stay within 0..255; larger values give deeper blue.
		/// </summary>
		private Bitmap DrawXYBitmap(Bitmap image, ref int hpointnum, ref int wpointnum, ref int offset, int offset2)
		{
			Bitmap bitmap = new Bitmap(image.Width, image.Height);
			// Stripe height: a 200-pixel image with 50 fields gives 4 pixels per stripe.
			float dyEven = 1f * (float)image.Height / (float)pointCount;
			Graphics graphics = Graphics.FromImage(bitmap);
			graphics.Clear(Color.White);
			for (int i = 1; i < pointCount; i++)
			{
				int num = int.Parse(r20[i - 1]);
				// A zero closes the current run of nonzero fields; each closed run adds one to
				// hpointnum, and offset restarts at zero.
				if (num == 0)
				{
					if (offset > 0)
					{
						hpointnum++;
					}
					offset = 0;
					graphics.FillRectangle(new SolidBrush(Color.White), 0f, (float)(pointCount - 1 - i) * dyEven, bitmap.Width, dyEven);
				}
				else if (num == 1)
				{
					// Offset counts the current run, and wpointnum keeps the longest run seen.
					offset++;
					if (wpointnum < offset)
					{
						wpointnum = offset;
					}
					graphics.FillRectangle(new SolidBrush(Color.Blue), 0f, (float)(pointCount - 1 - i) * dyEven, bitmap.Width, dyEven);
				}
				else
				{
					offset++;
					if (wpointnum < offset)
					{
						wpointnum = offset;
					}
					graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 255 - num, 255 - num, 255)), 0f, (float)(pointCount - 1 - i) * dyEven, bitmap.Width, dyEven);
				}
				// A run still open at the last drawn field is counted too. Example: fields 0, 1,
				// 1, 0, 1 plus the final field give hpointnum 2 and wpointnum 2.
				if (i == pointCount - 1 && num > 0)
				{
					hpointnum++;
				}
			}
			// The last field holds the device's red-center code before "Azimuth=". That stripe is
			// marked red using the same (pointCount - code) row mapping the click handler uses,
			// and the code is copied into txtredcenter and label211.
			string text = r20[r20.Length - 1];
			if (text.IndexOf("Azimuth=") != -1)
			{
				text = text.Split(new string[1]
				{
					"Azimuth="
				}, StringSplitOptions.None)[0].Replace("graph=", "");
				int num2 = int.Parse(text);
				graphics.FillRectangle(new SolidBrush(Color.Red), 0f, (float)(pointCount - num2) * dyEven, bitmap.Width, dyEven);
				txtredcenter.Text = num2.ToString();
				label211.Text = (CommonClass.systemlanguage.StartsWith("zh") ? "红线对应的编码值：" : "Code value of the center of the photosensitive area: ") + num2.ToString() + " pt.";
			}
			// A positive offset2 marks a chosen stripe pink and replaces txtredcenter's value, so
			// RedRule sends the clicked position rather than the device's.
			if (offset2 > 0)
			{
				graphics.FillRectangle(new SolidBrush(Color.Pink), 0f, (float)(pointCount - offset2) * dyEven, bitmap.Width, dyEven);
				txtredcenter.Text = offset2.ToString();
			}
			graphics.Dispose();
			return bitmap;
		}

		/// <summary>
		/// Waits the given number of milliseconds while calling Application.DoEvents in a loop, so
		/// the window keeps handling messages during the wait.
		/// </summary>
		private void sleeptime(int sec)
		{
			DateTime now = DateTime.Now;
			while (now.AddMilliseconds(sec) > DateTime.Now)
			{
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Re-runs the device query and enables or disables the same controls as the form's Load
		/// handler.
		/// </summary>
		private void btcsvopen_Click(object sender, EventArgs e)
		{
			if (!GetDriverAndQureyDect())
			{
				btimage.Enabled = false;
				btcalibtest.Enabled = false;
				btSSQL.Enabled = false;
				groupBox2.Enabled = false;
				return;
			}
			btimage.Enabled = true;
			btcalibtest.Enabled = true;
			btSSQL.Enabled = true;
			groupBox2.Enabled = true;
		}

		/// <summary>
		/// Rebuilds usbprinterslist and copies three query replies into the form. It returns false
		/// after a message on an empty list, a nonzero return code, or any exception, including
		/// parse errors and values a control rejects. A reply lacking the "rn\r\n" separator is
		/// skipped, yet the result can still be true.
		/// </summary>
		private bool GetDriverAndQureyDect()
		{
			try
			{
				CommonClass.usbprinterslist = CommonClass.GetUSBPrinters();
				if (CommonClass.usbprinterslist.Count == 0)
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "设备初始化失败!" : "Device initialization failed!", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				label4.Text = CommonClass.usbprinterslist[0].printername + " - " + CommonClass.usbprinterslist[0].printerport + " - " + CommonClass.usbprinterslist[0].printermbsn;
				devname.Text = CommonClass.usbprinterslist[0].printername + " - " + CommonClass.usbprinterslist[0].printerport + " - " + CommonClass.usbprinterslist[0].printermbsn;
				StringBuilder stringBuilder = new StringBuilder(50000);
				// Query 1: field 1 is the firmware name, field 2 extra device text appended to the
				// header labels, and field 3 the table number.
				int num = PrinterInterop.ZM_GetUHFRfidState(1, 1, stringBuilder, 5000);
				if (num == 0)
				{
					string text = stringBuilder.ToString()
						.Replace("ZMSDK ", "");
					if (text.IndexOf("rn\r\n") != -1)
					{
						string[] array = text.Split(new string[1]
						{
							"rn\r\n"
						}, StringSplitOptions.RemoveEmptyEntries);
						label5.Text = "Firmware version: " + array[1];
						labFixedTableInDect.Text = "Firmware version: " + array[1];
						label8.Visible = false;
						label44.Visible = false;
						txtredcenter.Visible = false;
						button4.Visible = false;
						// A firmware name ending in "RFID" selects the second tab with its group
						// enabled; any other name selects the first tab.
						if (array[1].EndsWith("RFID"))
						{
							tabControl1.SelectedIndex = 1;
							groupBox1.Enabled = false;
							groupBox3.Enabled = true;
						}
						else
						{
							tabControl1.SelectedIndex = 0;
							groupBox1.Enabled = true;
							groupBox3.Enabled = false;
						}
						string text2 = array[1];
						// Strips leading letters. If what remains is digits with at most one dot,
						// its first character is dropped and the rest is parsed with the current
						// culture. Example: "A12.5" becomes "12.5", then "2.5". Names ending in
						// "RFID" never match, so firmwareVersion keeps its previous value.
						text2 = Regex.Replace(text2, "^[A-Za-z]+", "");
						if (Regex.IsMatch(text2, "^[0-9]+\\.?[0-9]*$"))
						{
							text2 = text2.Substring(1, text2.Length - 1);
							firmwareVersion = float.Parse(text2);
						}
						// The red-center controls are hidden above on every refresh, so they are
						// visible only while the last parsed version exceeds 2.3.
						if (firmwareVersion > 2.3f)
						{
							label8.Visible = true;
							label44.Visible = true;
							txtredcenter.Visible = true;
							button4.Visible = true;
						}
						label4.Text = label4.Text + " - " + array[2];
						devname.Text = devname.Text + " - " + array[2];
						// Field 3 must be an integer apart from any CRLF; otherwise Convert throws
						// and the catch returns false.
						RFs433Sig = Convert.ToInt32(array[3].Replace("\r\n", ""));
						if (CommonClass.systemlanguage.StartsWith("zh"))
						{
							label9.Text = "校准默认表编号：" + array[3];
							label16.Text = "校准默认表编号：" + array[3];
						}
						else
						{
							label9.Text = "Perf table No.For calibration:" + array[3];
							label16.Text = "Perf table No.For calibration:" + array[3];
						}
					}
				}
				else
				{
					MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取固件版本号失败: " : "Failed to obtain firmware version number: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				num = PrinterInterop.ZM_GetUHFRfidState(1, 2, stringBuilder, 5000);
				if (num == 0)
				{
					string text3 = stringBuilder.ToString()
						.Replace("ZMSDK ", "");
					if (text3.IndexOf("rn\r\n") != -1)
					{
						string[] array2 = text3.Split(new string[1]
						{
							"rn\r\n"
						}, StringSplitOptions.RemoveEmptyEntries);
						if (CommonClass.systemlanguage.StartsWith("zh"))
						{
							// Query 2: fields 0 and 1 are switches, with "1" meaning on; each is
							// shown on two labels, one per tab.
							label11.Text = ((array2[0] == "1") ? "开启" : "关闭");
							label6.Text = ((array2[0] == "1") ? "开启" : "关闭");
							label10.Text = ((array2[1] == "1") ? "开启" : "关闭");
							label12.Text = ((array2[1] == "1") ? "开启" : "关闭");
						}
						else
						{
							label11.Text = ((array2[0] == "1") ? "ON" : "OFF");
							label6.Text = ((array2[0] == "1") ? "ON" : "OFF");
							label10.Text = ((array2[1] == "1") ? "ON" : "OFF");
							label12.Text = ((array2[1] == "1") ? "ON" : "OFF");
						}
					}
				}
				else
				{
					MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取读写器参数失败: " : "Failed to obtain reader parameters: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				num = PrinterInterop.ZM_GetUHFRfidState(1, 5, stringBuilder, 5000);
				if (num == 0)
				{
					string text4 = stringBuilder.ToString()
						.Replace("ZMSDK ", "");
					if (text4.IndexOf("rn\r\n") != -1)
					{
						string[] array3 = text4.Split(new string[1]
						{
							"rn\r\n"
						}, StringSplitOptions.RemoveEmptyEntries);
						// Kept before numChannel is set below, because a change of that value
						// raises numericUpDown1_ValueChanged, which reads tableParams.
						tableParams = text4.Split(new string[1]
						{
							"rn\r\n"
						}, StringSplitOptions.RemoveEmptyEntries);
						if (labFixedTableInDect.Text.EndsWith("RFID"))
						{
							// RFID firmware: field 1 selects the layer, with negatives clamped to
							// 0; query 7 then sets the type index from its own field 1. An index
							// past the list throws and ends in the catch.
							int num2 = int.Parse(array3[1]);
							if (num2 < 0)
							{
								num2 = 0;
							}
							cbTableUHFLayers.SelectedIndex = num2;
							cbTableUHFTypes.SelectedIndex = 0;
							num = PrinterInterop.ZM_GetUHFRfidState(1, 7, stringBuilder, 5000);
							if (num == 0)
							{
								text4 = stringBuilder.ToString()
									.Replace("ZMSDK ", "");
								if (text4.IndexOf("rn\r\n") != -1)
								{
									array3 = text4.Split(new string[1]
									{
										"rn\r\n"
									}, StringSplitOptions.RemoveEmptyEntries);
									cbTableUHFTypes.SelectedIndex = int.Parse(array3[1]);
								}
							}
							else
							{
								MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取码表参数失败: " : "Failed to obtain parameters of the code table: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return false;
							}
						}
						else
						{
							// Other firmware: field 1 is the current value, field 4 the output and
							// field 7 the channel. Each is clamped at 0 and defaults to 0 when the
							// reply is too short. Current and output allow at most 27 and channel
							// at most 2; larger values throw and end the method through the catch.
							int num3 = 0;
							int num4 = int.Parse(array3[1]);
							if (num4 < 0)
							{
								num4 = 0;
							}
							numCurrent.Value = num4;
							if (array3.Length > 4)
							{
								num3 = int.Parse(array3[4]);
								if (num3 < 0)
								{
									num3 = 0;
								}
								numOut.Value = num3;
							}
							else
							{
								numOut.Value = decimal.Zero;
							}
							if (array3.Length > 7)
							{
								int num5 = int.Parse(array3[7]);
								if (num5 < 0)
								{
									num5 = 0;
								}
								numChannel.Value = num5;
							}
							else
							{
								numChannel.Value = decimal.Zero;
							}
							// Channel 2 takes output and current from fields 5 and 6 instead,
							// matching numericUpDown1_ValueChanged.
							if (numChannel.Value == 2M)
							{
								num3 = int.Parse(array3[5]);
								num4 = int.Parse(array3[6]);
								numOut.Value = num3;
								numCurrent.Value = num4;
							}
						}
					}
				}
				else
				{
					MessageBox.Show((CommonClass.systemlanguage.StartsWith("zh") ? "获取码表参数失败: " : "Failed to obtain parameters of the code table: ") + num, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
		}

		/// <summary>
		/// Writes the RSSI reply shown in txtlogs to the chosen file with Encoding.Default,
		/// replacing any existing file; does nothing while the log is empty.
		/// </summary>
		private void btCSVsave_Click(object sender, EventArgs e)
		{
			if (txtlogs.TextLength <= 0)
			{
				return;
			}
			try
			{
				saveFileDialog1.FileName = "cars";
				saveFileDialog1.Filter = "CSV文件(*.csv)|*.csv|所有文件(*.*)|*.*";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					// The chosen path is lowercased before use.
					string text = saveFileDialog1.FileName.ToLower();
					if (text.Length != 0)
					{
						FileStream fileStream = new FileStream(text, FileMode.Create, FileAccess.Write);
						byte[] bytes = Encoding.Default.GetBytes(txtlogs.Text);
						fileStream.Write(bytes, 0, bytes.Length);
						fileStream.Dispose();
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "RFID校准", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Wired to btimage. After confirmation it sends the output, current and channel values as
		/// one command string.
		/// </summary>
		private void btSSQL_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "这将清零RFID锁具里编码记录.确定要清零吗?" : "This will cleared the RFID encoding folders,Are you sure you want to zero it?", "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				// Example: output 5, current 7 and channel 0 give "<F253:5,7><F32:0>"; channel 2
				// uses F31 for the first part instead.
				string s = "<F253:" + numOut.Value.ToString() + "," + numCurrent.Value.ToString() + ">";
				if (numChannel.Value == 2M)
				{
					s = "<F31:" + numOut.Value.ToString() + "," + numCurrent.Value.ToString() + ">";
				}
				s = s + "<F32:" + numChannel.Value.ToString() + ">";
				byte[] bytes = Encoding.Default.GetBytes(s);
				if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes))
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印失败" : "Printing failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "清除记录成功.\r\n如果记录数非0，建议擦拭一下电子标签." : "Zero success.\r\n Please wipe the tag for possible residue from external pollution or aging", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Sends the fixed-table type and layer after confirmation. Type index 0 is refused, so a
		/// type other than the first entry must be chosen.
		/// </summary>
		private void btsendcmd_Click(object sender, EventArgs e)
		{
			if (!UsbPrinterListed())
			{
				return;
			}
			if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? StringLookup.LocalizedStrings.rknkMnl7PN(4582) : StringLookup.LocalizedStrings.rknkMnl7PN(4486), "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				int selectedIndex = cbTableUHFTypes.SelectedIndex;
				if (selectedIndex < 1)
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? StringLookup.LocalizedStrings.rknkMnl7PN(4712) : StringLookup.LocalizedStrings.rknkMnl7PN(4632), "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					cbTableUHFTypes.Focus();
					return;
				}
				// Joins fragments from StringLookup.LocalizedStrings with the type index, the
				// layer index and the type index again, closed by ">".
				string s = StringLookup.LocalizedStrings.rknkMnl7PN(4740) + cbTableUHFTypes.SelectedIndex.ToString() + StringLookup.LocalizedStrings.rknkMnl7PN(4752) + cbTableUHFLayers.SelectedIndex.ToString() + StringLookup.LocalizedStrings.rknkMnl7PN(4762) + selectedIndex.ToString() + ">";
				byte[] bytes = Encoding.Default.GetBytes(s);
				if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes))
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印失败" : "Printing failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印成功" : "Printing succeeded", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
		}

		/// <summary>
		/// Refreshes the device state with the same enabling as the Load handler.
		/// </summary>
		private void btsavelbl_Click(object sender, EventArgs e)
		{
			if (!GetDriverAndQureyDect())
			{
				btimage.Enabled = false;
				btcalibtest.Enabled = false;
				btSSQL.Enabled = false;
				groupBox2.Enabled = false;
				return;
			}
			btimage.Enabled = true;
			btcalibtest.Enabled = true;
			btSSQL.Enabled = true;
			groupBox2.Enabled = true;
		}

		/// <summary>
		/// Sends the text typed in txtlbl as raw bytes; empty text only moves focus and warns.
		/// </summary>
		private void btsendlbl_Click(object sender, EventArgs e)
		{
			if (!UsbPrinterListed())
			{
				return;
			}
			string text = txtlbl.Text;
			if (text.Length == 0)
			{
				txtlbl.Focus();
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "请输入数据" : "Please input data", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}
			// Turns CRLF into CR and then every CR into CRLF, so lone CRs and CRLFs both end up as
			// CRLF, while lone LFs are left as they are. Example: "A\r\nB\rC" becomes
			// "A\r\nB\r\nC\r\n" after the final line ending is added.
			text = text.Replace("\r\n", "\r");
			text = text.Replace("\r", "\r\n");
			if (!text.EndsWith("\r\n"))
			{
				text += "\r\n";
			}
			if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, Encoding.Default.GetBytes(text)))
			{
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印失败" : "Printing failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印成功" : "Printing succeeded", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// Sends the restart sequence after one confirmation, then asks separately before sending
		/// the factory reset sequence; declining the second question sends nothing more.
		/// </summary>
		private void btrestartdevice_Click(object sender, EventArgs e)
		{
			if (!UsbPrinterListed())
			{
				return;
			}
			if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "这将重新启动锁具。确定要启动吗?" : "This will restart the lock,Are you sure you want to restart it?", "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
			{
				byte[] bytes = new byte[8]
				{
					35,
					85,
					77,
					62,
					73,
					70,
					13,
					10
				};
				if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes))
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "重启失败" : "Reboot failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "已成功发送重启命令.\r\n请关闭然后重新连接USB线以使其生效.\r\n重新打开本校准程序." : "Send Command","So far,The changes have not taken effect.\r\nPlease disconnect and reconnect the USB cable to make it effective.\r\nReopen the calibration program.", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "这将恢复出厂设置。确定要恢复吗?" : "This will reset to the factory settings,Are you sure want to reset it ?", "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					byte[] bytes2 = new byte[4]
					{
						94,
						64,
						13,
						10
					};
					if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes2))
					{
						MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "重启失败" : "Reboot failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "成功发送重启命令." : "Send Command", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
				else
				{
					MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "恢复出厂设置.未执行命令" : "Reset to factory default.Command not executed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
		}

		/// <summary>
		/// Saves bmp through the encoder whose MIME type is image/jpeg, at quality 100.
		/// </summary>
		private void saveBitmap_Click(object sender, EventArgs e)
		{
			if (bmp != null)
			{
				saveFileDialog1.Title = "png";
				saveFileDialog1.FileName = "yyyyMMddHHmmss";
				saveFileDialog1.Filter = "png文件(*.png)|*.png";
				if (saveFileDialog1.ShowDialog() == DialogResult.OK)
				{
					string filename = saveFileDialog1.FileName;
					int num = 100;
					ImageCodecInfo[] imageEncoders = ImageCodecInfo.GetImageEncoders();
					ImageCodecInfo imageEncoder = null;
					foreach (ImageCodecInfo imageCodecInfo in imageEncoders)
					{
						if (imageCodecInfo.MimeType == "image/jpeg")
						{
							imageEncoder = imageCodecInfo;
						}
					}
					EncoderParameters encoderParameters = new EncoderParameters();
					encoderParameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)num);
					bmp.Save(filename, imageEncoder, encoderParameters);
				}
			}
		}

		/// <summary>
		/// Opens bmp in Form2, sized to the bitmap but capped by the screen's working area.
		/// Example: a 3000 by 400 bitmap on a 1920 by 1040 area opens at 1920 by 400.
		/// </summary>
		private void bigimage_Click(object sender, EventArgs e)
		{
			if (bmp != null)
			{
				Form2 form = new Form2();
				form.calibrationImage = bmp;
				Rectangle workingArea = Screen.GetWorkingArea(this);
				form.Width = ((workingArea.Width > bmp.Width) ? bmp.Width : workingArea.Width);
				form.Height = ((workingArea.Height > bmp.Height) ? bmp.Height : workingArea.Height);
				form.Show();
			}
		}

		/// <summary>
		/// Sets the thread's UI culture so ComponentResourceManager picks that language, then
		/// reapplies the form's own resources and walks its controls. Passing a null form only
		/// changes the culture.
		/// </summary>
		public static void SetLang(string lang, Form form, Type formType)
		{
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(lang);
			if (form != null)
			{
				ComponentResourceManager componentResourceManager = new ComponentResourceManager(formType);
				componentResourceManager.ApplyResources(form, "$this");
				ApplyResources(form, componentResourceManager);
			}
		}

		/// <summary>
		/// Applies resources to each child control by its Name and recurses into its children. Menu
		/// strips and tool strips also get their items reset, since items are not in the Controls
		/// collection.
		/// </summary>
		private static void ApplyResources(Control parentControl, ComponentResourceManager resources)
		{
			if (parentControl is MenuStrip)
			{
				resources.ApplyResources(parentControl, parentControl.Name);
				MenuStrip menuStrip = (MenuStrip)parentControl;
				if (menuStrip.Items.Count > 0)
				{
					foreach (ToolStripMenuItem item in menuStrip.Items)
					{
						ResetMenus(item, resources);
					}
				}
			}
			else if (parentControl is ToolStrip)
			{
				resources.ApplyResources(parentControl, parentControl.Name);
				ToolStrip toolStrip = (ToolStrip)parentControl;
				if (toolStrip.Items.Count > 0)
				{
					for (int i = 0; i < toolStrip.Items.Count; i++)
					{
						if (toolStrip.Items[i] is ToolStripButton)
						{
							ResetToolStripButtons(toolStrip.Items[i] as ToolStripButton, resources);
						}
					}
				}
			}
			foreach (Control control in parentControl.Controls)
			{
				resources.ApplyResources(control, control.Name);
				ApplyResources(control, resources);
			}
		}

		/// <summary>
		/// Recurses through drop-down items, applying resources only to menu items; separators and
		/// other item types are skipped.
		/// </summary>
		private static void ResetMenus(ToolStripMenuItem tsm, ComponentResourceManager resources)
		{
			if (tsm != null)
			{
				resources.ApplyResources(tsm, tsm.Name);
				ToolStripMenuItem toolStripMenuItem = tsm;
				if (toolStripMenuItem.DropDownItems.Count > 0)
				{
					for (int i = 0; i < toolStripMenuItem.DropDownItems.Count; i++)
					{
						if (toolStripMenuItem.DropDownItems[i] is ToolStripMenuItem)
						{
							ResetMenus(toolStripMenuItem.DropDownItems[i] as ToolStripMenuItem, resources);
						}
					}
				}
			}
		}

		private static void ResetToolStripButtons(ToolStripButton tsb, ComponentResourceManager resources)
		{
			if (tsb != null)
			{
				resources.ApplyResources(tsb, tsb.Name);
			}
		}

		private void qxsq_Click(object sender, EventArgs e)
		{
			MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "GNU _会保持使用。.\\r\\n版本1.1.2" : "The GNU will continue to use.", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		/// <summary>
		/// Reloads output and current from tableParams for the chosen channel: fields 5 and 6 for
		/// channel 2, fields 4 and 1 otherwise. Nothing changes when tableParams is null or too
		/// short.
		/// </summary>
		private void numericUpDown1_ValueChanged(object sender, EventArgs e)
		{
			if (numChannel.Value == 2M)
			{
				if (tableParams != null && tableParams.Length > 6)
				{
					int num = int.Parse(tableParams[5]);
					int num2 = int.Parse(tableParams[6]);
					numOut.Value = num;
					numCurrent.Value = num2;
				}
			}
			else if (tableParams != null && tableParams.Length > 4)
			{
				int num3 = int.Parse(tableParams[4]);
				int num4 = int.Parse(tableParams[1]);
				numOut.Value = num3;
				numCurrent.Value = num4;
			}
		}

		/// <summary>
		/// Marks the clicked stripe pink and puts its code in txtredcenter. This needs firmware
		/// 2.31 or later and a finished calibration run.
		/// </summary>
		private void ppimage_MouseClick(object sender, MouseEventArgs e)
		{
			if (!(firmwareVersion < 2.31f) && r20 != null)
			{
				int hpointnum = 0;
				int wpointnum = 0;
				int offset = 0;
				// Converts the click height to a stripe code counted from the bottom. Example: 50
				// fields, a 200-pixel box and a click at y 40 give 50 - 10 = 40, the stripe drawn
				// at (50 - 40) * 4 = 40 pixels.
				int offset2 = pointCount - (int)(1f * (float)pointCount * (float)e.Y / (float)ppimage.Height);
				Bitmap image = new Bitmap(ppimage.Width, ppimage.Height);
				ppimage.Image = DrawXYBitmap(image, ref hpointnum, ref wpointnum, ref offset, offset2);
			}
		}

		/// <summary>
		/// Wired to button4's Click; sends the red-center code.
		/// </summary>
		private void cbgraph_CheckedChanged(object sender, EventArgs e)
		{
			RedRule();
		}

		/// <summary>
		/// Double-click sends the code only on firmware 2.31 or later.
		/// </summary>
		private void ppimage_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (!(firmwareVersion < 2.31f))
			{
				RedRule();
			}
		}

		/// <summary>
		/// Sends the code in txtredcenter as "&lt;B5:xx&gt;" after confirmation. Non-numeric text
		/// throws in int.Parse and ends in the catch message.
		/// </summary>
		private void RedRule()
		{
			try
			{
				int num = int.Parse(txtredcenter.Text);
				if (MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "这将设置校准红线水平为" + num + ",请先校准.要继续吗?" : "This will set position of the red line to be:" + num + ",Please do the calibration before this!Do you want to continue?", "RFID calibration", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
				{
					// Lowercase hex with at least two digits: 40 gives "<B5:28>", and 300 gives
					// "<B5:12c>".
					string s = "<B5:" + num.ToString("x2") + ">";
					byte[] bytes = Encoding.Default.GetBytes(s);
					if (!CommonClass.SendBytestoPrinterNoDriver(CommonClass.usbprinterslist[0].printerdevpath, bytes))
					{
						MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "打印失败" : "Printing failed", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show(CommonClass.systemlanguage.StartsWith("zh") ? "设定成功.\r\n确保本校准设备位置与终端机具在校准时的位置一致." : "Settings succeeded!\r\nPlease ensure that the calibrator is placed correct as the terminal do at calibration ", "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, "RFID calibration", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Saves strlvl, the raw signal reply, to a text file; does nothing before a calibration
		/// run.
		/// </summary>
		private void btprintredcenter_max_Click(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(strlvl))
			{
				try
				{
					saveFileDialog1.FileName = "light_level";
					saveFileDialog1.Filter = "TXT文件(*.txt)|*.txt|所有文件(*.*)|*.*";
					if (saveFileDialog1.ShowDialog() == DialogResult.OK)
					{
						string text = saveFileDialog1.FileName.ToLower();
						if (text.Length != 0)
						{
							FileStream fileStream = new FileStream(text, FileMode.Create, FileAccess.Write);
							byte[] bytes = Encoding.Default.GetBytes(strlvl);
							fileStream.Write(bytes, 0, bytes.Length);
							fileStream.Dispose();
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message, "RFID校准", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Several buttons run handlers named after other controls: btSSQL runs
		/// btcalibrationdemo_Click, btimage runs btSSQL_Click, btcalibtest runs btprinttest_Click,
		/// button4 runs cbgraph_CheckedChanged, button1 runs btrestartdevice_Click, button3 runs
		/// qxsq_Click, btcsvsave runs saveBitmap_Click, and a click on pb runs bigimage_Click.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			label1 = new Label();
			labFixedTableInDect = new Label();
			label2 = new Label();
			label3 = new Label();
			btcalibtest = new Button();
			groupBox2 = new GroupBox();
			panel1 = new Panel();
			btprintredcenter = new Button();
			label32 = new Label();
			btcsvsave = new Button();
			pb = new PictureBox();
			panel2 = new Panel();
			button4 = new Button();
			label44 = new Label();
			txtredcenter = new TextBox();
			label8 = new Label();
			btCSVsave = new Button();
			txtlogs = new TextBox();
			label18 = new Label();
			labNumsts0 = new Label();
			label17 = new Label();
			ppimage = new PictureBox();
			label211 = new Label();
			labPhotoPointsNum = new Label();
			labPhotosizeH = new Label();
			labPhotosizeW = new Label();
			label19 = new Label();
			label10 = new Label();
			groupBox1 = new GroupBox();
			button3 = new Button();
			label9 = new Label();
			btimage = new Button();
			numChannel = new NumericUpDown();
			label35 = new Label();
			numCurrent = new NumericUpDown();
			label7 = new Label();
			numOut = new NumericUpDown();
			btcsvopen = new Button();
			label14 = new Label();
			label11 = new Label();
			label4 = new Label();
			btSSQL = new Button();
			saveFileDialog1 = new SaveFileDialog();
			tabControl1 = new TabControl();
			tabPage1 = new TabPage();
			tabPage2 = new TabPage();
			groupBox3 = new GroupBox();
			label16 = new Label();
			label15 = new Label();
			cbTableUHFTypes = new ComboBox();
			cbTableUHFLayers = new ComboBox();
			btsendcmd = new Button();
			label13 = new Label();
			btsavelbl = new Button();
			label6 = new Label();
			devname = new Label();
			label21 = new Label();
			label5 = new Label();
			label12 = new Label();
			label111 = new Label();
			tabPage3 = new TabPage();
			button1 = new Button();
			btsendlbl = new Button();
			txtlbl = new TextBox();
			label20 = new Label();
			groupBox2.SuspendLayout();
			panel1.SuspendLayout();
			((ISupportInitialize)pb).BeginInit();
			panel2.SuspendLayout();
			((ISupportInitialize)ppimage).BeginInit();
			groupBox1.SuspendLayout();
			((ISupportInitialize)numChannel).BeginInit();
			((ISupportInitialize)numCurrent).BeginInit();
			((ISupportInitialize)numOut).BeginInit();
			tabControl1.SuspendLayout();
			tabPage1.SuspendLayout();
			tabPage2.SuspendLayout();
			groupBox3.SuspendLayout();
			tabPage3.SuspendLayout();
			SuspendLayout();
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(labFixedTableInDect, "labFixedTableInDect");
			labFixedTableInDect.Name = "labFixedTableInDect";
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			resources.ApplyResources(btcalibtest, "btcalibtest");
			btcalibtest.Name = "btcalibtest";
			btcalibtest.UseVisualStyleBackColor = true;
			btcalibtest.Click += btprinttest_Click;
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(panel1);
			groupBox2.Controls.Add(panel2);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			resources.ApplyResources(panel1, "panel1");
			panel1.Controls.Add(btprintredcenter);
			panel1.Controls.Add(label32);
			panel1.Controls.Add(btcsvsave);
			panel1.Controls.Add(pb);
			panel1.Name = "panel1";
			resources.ApplyResources(btprintredcenter, "btprintredcenter");
			btprintredcenter.Name = "btprintredcenter";
			btprintredcenter.UseVisualStyleBackColor = true;
			btprintredcenter.Click += btprintredcenter_max_Click;
			resources.ApplyResources(label32, "label32");
			label32.Name = "label32";
			resources.ApplyResources(btcsvsave, "btcsvsave");
			btcsvsave.Name = "btcsvsave";
			btcsvsave.UseVisualStyleBackColor = true;
			btcsvsave.Click += saveBitmap_Click;
			resources.ApplyResources(pb, "pb");
			pb.BackColor = Color.LightSteelBlue;
			pb.BorderStyle = BorderStyle.FixedSingle;
			pb.Name = "pb";
			pb.TabStop = false;
			pb.Click += bigimage_Click;
			resources.ApplyResources(panel2, "panel2");
			panel2.Controls.Add(button4);
			panel2.Controls.Add(label44);
			panel2.Controls.Add(txtredcenter);
			panel2.Controls.Add(label8);
			panel2.Controls.Add(btCSVsave);
			panel2.Controls.Add(txtlogs);
			panel2.Controls.Add(label18);
			panel2.Controls.Add(labNumsts0);
			panel2.Controls.Add(label17);
			panel2.Controls.Add(ppimage);
			panel2.Controls.Add(label211);
			panel2.Controls.Add(labPhotoPointsNum);
			panel2.Controls.Add(labPhotosizeH);
			panel2.Controls.Add(labPhotosizeW);
			panel2.Controls.Add(label19);
			panel2.Name = "panel2";
			resources.ApplyResources(button4, "button4");
			button4.Name = "button4";
			button4.UseVisualStyleBackColor = true;
			button4.Click += cbgraph_CheckedChanged;
			resources.ApplyResources(label44, "label44");
			label44.Name = "label44";
			resources.ApplyResources(txtredcenter, "txtredcenter");
			txtredcenter.Name = "txtredcenter";
			resources.ApplyResources(label8, "label8");
			label8.Name = "label8";
			resources.ApplyResources(btCSVsave, "btCSVsave");
			btCSVsave.Name = "btCSVsave";
			btCSVsave.UseVisualStyleBackColor = true;
			btCSVsave.Click += btCSVsave_Click;
			resources.ApplyResources(txtlogs, "txtlogs");
			txtlogs.Name = "txtlogs";
			txtlogs.ReadOnly = true;
			resources.ApplyResources(label18, "label18");
			label18.Name = "label18";
			resources.ApplyResources(labNumsts0, "labNumsts0");
			labNumsts0.Name = "labNumsts0";
			resources.ApplyResources(label17, "label17");
			label17.Name = "label17";
			resources.ApplyResources(ppimage, "ppimage");
			ppimage.BackColor = Color.White;
			ppimage.BorderStyle = BorderStyle.FixedSingle;
			ppimage.Name = "ppimage";
			ppimage.TabStop = false;
			ppimage.MouseClick += ppimage_MouseClick;
			ppimage.MouseDoubleClick += ppimage_MouseDoubleClick;
			resources.ApplyResources(label211, "label211");
			label211.Name = "label211";
			resources.ApplyResources(labPhotoPointsNum, "labPhotoPointsNum");
			labPhotoPointsNum.Name = "labPhotoPointsNum";
			resources.ApplyResources(labPhotosizeH, "labPhotosizeH");
			labPhotosizeH.Name = "labPhotosizeH";
			resources.ApplyResources(labPhotosizeW, "labPhotosizeW");
			labPhotosizeW.Name = "labPhotosizeW";
			resources.ApplyResources(label19, "label19");
			label19.BackColor = Color.Transparent;
			label19.ForeColor = Color.Blue;
			label19.Name = "label19";
			resources.ApplyResources(label10, "label10");
			label10.Name = "label10";
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(button3);
			groupBox1.Controls.Add(label9);
			groupBox1.Controls.Add(btimage);
			groupBox1.Controls.Add(numChannel);
			groupBox1.Controls.Add(label35);
			groupBox1.Controls.Add(numCurrent);
			groupBox1.Controls.Add(label7);
			groupBox1.Controls.Add(numOut);
			groupBox1.Controls.Add(btcsvopen);
			groupBox1.Controls.Add(label14);
			groupBox1.Controls.Add(label11);
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(labFixedTableInDect);
			groupBox1.Controls.Add(label10);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(label4);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(button3, "button3");
			button3.Name = "button3";
			button3.UseVisualStyleBackColor = true;
			button3.Click += qxsq_Click;
			resources.ApplyResources(label9, "label9");
			label9.Name = "label9";
			resources.ApplyResources(btimage, "btimage");
			btimage.Name = "btimage";
			btimage.UseVisualStyleBackColor = true;
			btimage.Click += btSSQL_Click;
			resources.ApplyResources(numChannel, "numChannel");
			numChannel.Maximum = new decimal(2);
			numChannel.Name = "numChannel";
			numChannel.ValueChanged += numericUpDown1_ValueChanged;
			resources.ApplyResources(label35, "label35");
			label35.Name = "label35";
			resources.ApplyResources(numCurrent, "numCurrent");
			numCurrent.Maximum = new decimal(27);
			numCurrent.Name = "numCurrent";
			resources.ApplyResources(label7, "label7");
			label7.Name = "label7";
			resources.ApplyResources(numOut, "numOut");
			numOut.Maximum = new decimal(27);
			numOut.Name = "numOut";
			resources.ApplyResources(btcsvopen, "btcsvopen");
			btcsvopen.Name = "btcsvopen";
			btcsvopen.UseVisualStyleBackColor = true;
			btcsvopen.Click += btcsvopen_Click;
			resources.ApplyResources(label14, "label14");
			label14.Name = "label14";
			resources.ApplyResources(label11, "label11");
			label11.Name = "label11";
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			resources.ApplyResources(btSSQL, "btSSQL");
			btSSQL.Name = "btSSQL";
			btSSQL.UseVisualStyleBackColor = true;
			btSSQL.Click += btcalibrationdemo_Click;
			resources.ApplyResources(saveFileDialog1, "saveFileDialog1");
			resources.ApplyResources(tabControl1, "tabControl1");
			tabControl1.Controls.Add(tabPage1);
			tabControl1.Controls.Add(tabPage2);
			tabControl1.Controls.Add(tabPage3);
			tabControl1.Name = "tabControl1";
			tabControl1.SelectedIndex = 0;
			resources.ApplyResources(tabPage1, "tabPage1");
			tabPage1.Controls.Add(groupBox1);
			tabPage1.Name = "tabPage1";
			tabPage1.UseVisualStyleBackColor = true;
			resources.ApplyResources(tabPage2, "tabPage2");
			tabPage2.Controls.Add(groupBox3);
			tabPage2.Name = "tabPage2";
			tabPage2.UseVisualStyleBackColor = true;
			resources.ApplyResources(groupBox3, "groupBox3");
			groupBox3.Controls.Add(label16);
			groupBox3.Controls.Add(label15);
			groupBox3.Controls.Add(cbTableUHFTypes);
			groupBox3.Controls.Add(cbTableUHFLayers);
			groupBox3.Controls.Add(btsendcmd);
			groupBox3.Controls.Add(label13);
			groupBox3.Controls.Add(btsavelbl);
			groupBox3.Controls.Add(label6);
			groupBox3.Controls.Add(devname);
			groupBox3.Controls.Add(label21);
			groupBox3.Controls.Add(label5);
			groupBox3.Controls.Add(label12);
			groupBox3.Controls.Add(label111);
			groupBox3.Name = "groupBox3";
			groupBox3.TabStop = false;
			resources.ApplyResources(label16, "label16");
			label16.Name = "label16";
			resources.ApplyResources(label15, "label15");
			label15.Name = "label15";
			resources.ApplyResources(cbTableUHFTypes, "cbTableUHFTypes");
			cbTableUHFTypes.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTableUHFTypes.FormattingEnabled = true;
			cbTableUHFTypes.Items.AddRange(new object[4]
			{
				resources.GetString("cbTableUHFTypes.Items"),
				resources.GetString("cbTableUHFTypes.Items1"),
				resources.GetString("cbTableUHFTypes.Items2"),
				resources.GetString("cbTableUHFTypes.Items3")
			});
			cbTableUHFTypes.Name = "cbTableUHFTypes";
			resources.ApplyResources(cbTableUHFLayers, "cbTableUHFLayers");
			cbTableUHFLayers.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTableUHFLayers.FormattingEnabled = true;
			cbTableUHFLayers.Items.AddRange(new object[4]
			{
				resources.GetString("cbTableUHFLayers.Items"),
				resources.GetString("cbTableUHFLayers.Items1"),
				resources.GetString("cbTableUHFLayers.Items2"),
				resources.GetString("cbTableUHFLayers.Items3")
			});
			cbTableUHFLayers.Name = "cbTableUHFLayers";
			resources.ApplyResources(btsendcmd, "btsendcmd");
			btsendcmd.Name = "btsendcmd";
			btsendcmd.UseVisualStyleBackColor = true;
			btsendcmd.Click += btsendcmd_Click;
			resources.ApplyResources(label13, "label13");
			label13.Name = "label13";
			resources.ApplyResources(btsavelbl, "btsavelbl");
			btsavelbl.Name = "btsavelbl";
			btsavelbl.UseVisualStyleBackColor = true;
			btsavelbl.Click += btsavelbl_Click;
			resources.ApplyResources(label6, "label6");
			label6.Name = "label6";
			resources.ApplyResources(devname, "devname");
			devname.Name = "devname";
			resources.ApplyResources(label21, "label21");
			label21.Name = "label21";
			resources.ApplyResources(label5, "label5");
			label5.Name = "label5";
			resources.ApplyResources(label12, "label12");
			label12.Name = "label12";
			resources.ApplyResources(label111, "label111");
			label111.Name = "label111";
			resources.ApplyResources(tabPage3, "tabPage3");
			tabPage3.Controls.Add(button1);
			tabPage3.Controls.Add(btsendlbl);
			tabPage3.Controls.Add(txtlbl);
			tabPage3.Controls.Add(label20);
			tabPage3.Name = "tabPage3";
			tabPage3.UseVisualStyleBackColor = true;
			resources.ApplyResources(button1, "button1");
			button1.Name = "button1";
			button1.UseVisualStyleBackColor = true;
			button1.Click += btrestartdevice_Click;
			resources.ApplyResources(btsendlbl, "btsendlbl");
			btsendlbl.Name = "btsendlbl";
			btsendlbl.UseVisualStyleBackColor = true;
			btsendlbl.Click += btsendlbl_Click;
			resources.ApplyResources(txtlbl, "txtlbl");
			txtlbl.Name = "txtlbl";
			resources.ApplyResources(label20, "label20");
			label20.Name = "label20";
			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.None;
			BackColor = SystemColors.Control;
			Controls.Add(tabControl1);
			Controls.Add(btSSQL);
			Controls.Add(groupBox2);
			Controls.Add(btcalibtest);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			Name = "Form1";
			Load += Form1_Load;
			groupBox2.ResumeLayout(false);
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)pb).EndInit();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			((ISupportInitialize)ppimage).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((ISupportInitialize)numChannel).EndInit();
			((ISupportInitialize)numCurrent).EndInit();
			((ISupportInitialize)numOut).EndInit();
			tabControl1.ResumeLayout(false);
			tabPage1.ResumeLayout(false);
			tabPage2.ResumeLayout(false);
			groupBox3.ResumeLayout(false);
			groupBox3.PerformLayout();
			tabPage3.ResumeLayout(false);
			tabPage3.PerformLayout();
			ResumeLayout(false);
		}
	}
}
