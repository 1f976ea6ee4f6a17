/*
 * Main MDI window of a label-design program. It sets drawing and printing defaults and opens label
 * files that another process sends through WM_COPYDATA. It also works with a SQL Server database.
 * CheckForUpdates skips the server when a Base64 date marker beside the program already holds
 * today's date; otherwise it may download and start an updater and exit, and it loads a notice
 * text and image into fields. ReportPrintedCount sends the label and RFID print counts, with
 * machine and first-USB-printer details, to a stored procedure and zeroes them on success.
 * DeleteOldLogFiles trims matching files in the program folder to the ten whose paths sort last.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Resources;
using System.Drawing;
using System.Drawing.Text;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ServiceProcess;
using System.Threading;
using System.Diagnostics;
using CopyDataStruct = EaAhtSNIHEqDrKIpXg.SMrhTVTclbblvNLdZF.CopyDataStruct;


namespace LannoVel
{
public partial class mainForm : Form
{
	private int toolStatus;
	private string openFilePath;
	private string printerName;
	/// <summary>
	/// Both constructors set this to 96 and printerResolution to 203, the usual dots per inch of a
	/// screen and of a 203 dpi printer head.
	/// </summary>
	private float screenResolution;
	private int printerResolution;
	private string templateDirectory;
	private string defaultText;
	private string searchText;
	private int LEDTOOLS;
	private int LTSPACE;
	private float RTSPACE;
	private float HBAPRINTWID;
	private bool isLoadingTemplate;
	private float lineThickness;
	private float rectangleLineWidth;
	private int stepValue;
	private int stepCount;
	private float offsetX;
	private float offsetY;
	private float scaleX;
	private float scaleY;
	private int mouseX;
	private int mouseY;
	/// <summary>
	/// Set only by the constructor that takes arguments; after the parameterless constructor it
	/// stays null.
	/// </summary>
	private string[] startupArgs;
	private string dataSourcePath;
	private string dataTableName;
	private string dataFieldName;
	private List<ToolStripItem> toolStripItems;
	private string recentFileName;
	/// <summary>
	/// Filled together with noticeText by CheckForUpdates; both are reset to null and empty when
	/// the notice query or image decoding fails.
	/// </summary>
	private Image noticeImage;
	private string noticeText;
	private System.ComponentModel.IContainer components;
	private MenuStrip menuStrip1;
	private ToolStripMenuItem toolStripMenuItem1;
	private ToolStripMenuItem toolStripMenuItem2;
	private ToolStripMenuItem toolStripMenuItem3;
	private ToolStripMenuItem toolStripMenuItem4;
	private ToolStripMenuItem toolStripMenuItem5;
	private StatusStrip statusStrip1;
	private ToolStripStatusLabel toolStripStatusLabel1;
	private ToolStripStatusLabel toolStripStatusLabel2;
	private ToolStrip toolStrip1;
	private ToolStripButton toolStripButton1;
	private ToolStripButton toolStripButton2;
	private ToolStripButton toolStripButton3;
	private ToolStripButton toolStripButton4;
	private ToolStripSeparator toolStripSeparator1;
	private ToolStripButton toolStripButton5;
	private ToolStripButton toolStripButton6;
	private ToolStripButton toolStripButton7;
	private ToolStripSeparator toolStripSeparator2;
	private ToolStripButton toolStripButton8;
	private ToolStripButton toolStripButton9;
	private ToolStripButton toolStripButton10;
	private ToolStripButton toolStripButton11;
	private ToolStripButton toolStripButton12;
	private ToolStripButton toolStripButton13;
	private ToolStripButton toolStripButton14;
	private ToolStripSeparator toolStripSeparator3;
	private ToolStripButton toolStripButton15;
	private ToolStripButton toolStripButton16;
	private ToolStripButton toolStripButton17;
	private ToolStripButton toolStripButton18;
	private ToolStripButton toolStripButton19;
	private ToolStripMenuItem toolStripMenuItem6;
	private ToolStripMenuItem toolStripMenuItem7;
	private ToolStripMenuItem toolStripMenuItem8;
	private ToolStripMenuItem toolStripMenuItem9;
	private ToolStripMenuItem toolStripMenuItem10;
	private ToolStripMenuItem toolStripMenuItem11;
	private ToolStripMenuItem toolStripMenuItem12;
	private ToolStripMenuItem toolStripMenuItem13;
	private ToolStripSeparator toolStripSeparator4;
	private ToolStripButton toolStripButton20;
	private ToolStripButton toolStripButton21;
	private ToolStripButton toolStripButton22;
	private ToolStripButton toolStripButton23;
	private ToolStripButton toolStripButton24;
	private ToolStripButton toolStripButton25;
	private ToolStripButton toolStripButton26;
	private ToolStripButton toolStripButton27;
	private ToolStripSeparator toolStripSeparator5;
	private ToolStripSeparator toolStripSeparator6;
	private OpenFileDialog openFileDialog1;
	private ToolStripMenuItem toolStripMenuItem14;
	private ToolStripSeparator toolStripSeparator7;
	private ToolStripButton toolStripButton28;
	private ToolStripButton toolStripButton29;
	private ToolStripMenuItem toolStripMenuItem15;
	private ToolStripMenuItem toolStripMenuItem16;
	private ToolStripMenuItem toolStripMenuItem17;
	private ToolStripSeparator toolStripSeparator8;
	private ToolStripMenuItem toolStripMenuItem18;
	private ToolStripMenuItem toolStripMenuItem19;
	private ToolStripMenuItem toolStripMenuItem20;
	private ToolStripMenuItem toolStripMenuItem21;
	private ToolStripMenuItem toolStripMenuItem22;
	private ToolStripMenuItem toolStripMenuItem23;
	private ToolStripMenuItem toolStripMenuItem24;
	private ToolStripMenuItem toolStripMenuItem25;
	private ToolStripMenuItem toolStripMenuItem26;
	private ToolStripMenuItem toolStripMenuItem27;
	private ToolStripSeparator toolStripSeparator9;
	private ToolStripMenuItem toolStripMenuItem28;
	private ToolStripSeparator toolStripSeparator10;
	private ToolStripMenuItem toolStripMenuItem29;
	private ToolStripMenuItem toolStripMenuItem30;
	private ToolStripSeparator toolStripSeparator11;
	private ToolStripMenuItem toolStripMenuItem31;
	private ToolStripSeparator toolStripSeparator12;
	private ToolStripMenuItem toolStripMenuItem32;
	private ToolStripButton toolStripButton30;
	private ToolStripMenuItem toolStripMenuItem33;
	private ToolStripMenuItem toolStripMenuItem34;
	private ToolStripMenuItem toolStripMenuItem35;
	private ToolStripMenuItem toolStripMenuItem36;
	private ToolStripMenuItem toolStripMenuItem37;
	private ToolStripMenuItem toolStripMenuItem38;
	private ToolStripMenuItem toolStripMenuItem39;
	private ToolStripMenuItem toolStripMenuItem40;
	private ToolStripMenuItem toolStripMenuItem41;
	private ToolStripMenuItem toolStripMenuItem42;
	private ToolStripMenuItem toolStripMenuItem43;
	private ToolStrip toolStrip2;
	private ToolStripMenuItem toolStripMenuItem44;
	private ToolStripSeparator toolStripSeparator13;
	private ToolStripMenuItem toolStripMenuItem45;
	private ToolStripMenuItem toolStripMenuItem46;
	private ToolStripMenuItem toolStripMenuItem47;
	private ToolStripButton toolStripButton31;
	private ToolStripMenuItem toolStripMenuItem48;
	private ToolStripMenuItem toolStripMenuItem49;
	private ToolStripButton toolStripButton32;
	private ToolStripMenuItem toolStripMenuItem50;
	private ToolStripButton toolStripButton33;

	[DllImport("shfolder.dll", EntryPoint = "SHGetFolderPath", CharSet = CharSet.Auto)]
	private static extern int SHGetFolderPath(IntPtr hwndOwner, int nFolder, IntPtr hToken, int dwFlags, StringBuilder pszPath);

	//获取所有用户的桌面路径
	public static string GetAllUsersDesktopFolderPath()
	{
		// 260 characters is the Windows MAX_PATH limit, the buffer size this shell function
		// expects for its output.
		StringBuilder path = new StringBuilder(260);
		// Folder id 25 asks for the desktop folder shared by all users. The returned status code
		// is not examined, so the method returns whatever text the buffer holds.
		SHGetFolderPath(IntPtr.Zero, 25, IntPtr.Zero, 0, path);
		return path.ToString();
	}

	/// <summary>
	/// Sets every default before InitializeComponent builds the controls, then turns off the input
	/// method editor for the form.
	/// </summary>
	public mainForm()
	{
		RuntimeBootstrap.Initialize();

		openFilePath =  "" ;
		printerName =  "" ;
		screenResolution = 96F;
		printerResolution =  203 ;

		templateDirectory = "" ;
		defaultText = ResourceStrings.Get( 96572)  ;
		searchText =  "" ;

		LEDTOOLS = 4 ;

		LTSPACE =  10 ;
		RTSPACE =  104 ;
		HBAPRINTWID =  75F  ;

		isLoadingTemplate =  true ;
		lineThickness = 2;
		rectangleLineWidth = 2;
		stepValue =  1 ;
		stepCount =  1 ;

		dataSourcePath = "" ;
		dataTableName = ""  ;
		dataFieldName = ""  ;
		toolStripItems = new List<ToolStripItem>();
		recentFileName =  "" ;
		noticeText =  string.Empty ;
		InitializeComponent();

		this.ImeMode = ImeMode.Disable;
	}

	/// <summary>
	/// Uses the same defaults as the parameterless constructor, keeps the command-line arguments in
	/// startupArgs and leaves ImeMode unchanged.
	/// </summary>
	public mainForm(string[] args)
	{
		RuntimeBootstrap.Initialize();

		openFilePath =  "" ;
		printerName =  "" ;
		screenResolution = 96F;
		printerResolution =  203 ;

		templateDirectory = "" ;
		defaultText = ResourceStrings.Get( 96572)  ;
		searchText =  "" ;

		LEDTOOLS = 4 ;
		LTSPACE =  10 ;
		RTSPACE =  104 ;
	
		HBAPRINTWID =  75F  ;

		isLoadingTemplate =  true ;
		lineThickness = 2;
		rectangleLineWidth = 2;
		stepValue =  1 ;
		stepCount =  1 ;

		dataSourcePath = "" ;
		dataTableName = ""  ;
		dataFieldName = ""  ;
		toolStripItems = new List<ToolStripItem>();
		recentFileName =  "" ;
		noticeText =  string.Empty ;
		InitializeComponent();

		startupArgs = args;
	}

	protected override void DefWndProc(ref Message m)
	{
		switch( m.Msg)
		{
			// The lpData field of the copied structure is treated as a label file path and opened
			// first. Any MDI child whose savefilepathname matches it under case-sensitive
			// string.Compare is then brought to the front.
			case 0x004A:	//WM_COPYDATA
				CopyDataStruct copyData = default(CopyDataStruct);
				Type copyDataType = copyData.GetType();
				copyData = (CopyDataStruct)m.GetLParam( copyDataType );//用它可获得文件名
				
				OpenLabelFile( copyData.lpData);
				// Every MDI child must be a LabelForm or the cast throws. WM_COPYDATA never
				// reaches base.DefWndProc, on either the return or the break path.
				for(int I = 0; I < this.MdiChildren.Length; I++)
				{
					LabelForm labelForm = (LabelForm)MdiChildren[I];
					if(string.Compare(labelForm.savefilepathname,copyData.lpData) == 0)
					{
						labelForm.Activate();
						return;
					}
				}
				break;
			default:
				base.DefWndProc(ref m);
				break;
		}
	}

	

		//联网检查软件升级并获取公告
	private void CheckForUpdates()
	{
		// When CommonClass.computerOnline is false nothing happens: neither the server nor the
		// date marker is touched.
		if(CommonClass.computerOnline == true)
		{
			// The date formatted here is the key stored in the marker file, so the daily skip
			// holds only while this format string gives the same text between runs.
			string today = System.DateTime.Now.ToString( ResourceStrings.Get( 72804) );
			if(System.IO.File.Exists(CommonClass.currentDirectory + ResourceStrings.Get( 96588) )== true)
			{
				try
				{
					using (System.IO.FileStream checkFile = new System.IO.FileStream(CommonClass.currentDirectory + ResourceStrings.Get( 96588), System.IO.FileMode.Open))
					{
						// The file holds UTF-8 text that is itself Base64 of UTF-8 text. If the
						// part before the first separator equals today, the method returns at
						// once. Any read or decode error is swallowed and the server check goes
						// ahead.
						int fileLength = (int)checkFile.Length;
						if(fileLength  > 0)
						{
				            byte[] buffer = new byte[fileLength];
				            checkFile.Read(buffer, 0, buffer.Length); //从文件流中读取数据存到缓存中
				            string base64Text = Encoding.UTF8.GetString(buffer);
				            byte[] buffer2 = Convert.FromBase64String(base64Text);
							if(Encoding.UTF8.GetString(buffer2).Split(new string[]{ ResourceStrings.Get( 7268)},StringSplitOptions.None)[0].Equals(today) == true)
							{
								return;
							}
						}
					}
				}
				catch
				{
				}
			}

			// All server work sits in this one try. A failed connection, query or cast ends it
			// silently, and the marker below is still written, so the next server check waits
			// until the following day.
			try
			{
				string forcedVersion = string.Empty;
				string upgradeVersion = string.Empty;
	            //连接SQL SERVER数据库.
				using (SqlConnection Connection = new SqlConnection(CommonClass.my_LSGetEn.LSGetDeString( ResourceStrings.Get( 20760))))
				{
					Connection.Open();

					using (SqlCommand versionCommand = Connection.CreateCommand())
					{
						versionCommand.CommandText =  ResourceStrings.Get( 96618);

						using (SqlDataReader versionReader = versionCommand.ExecuteReader())
						{
							// Only the first row is read. If the query returns none, both versions
							// stay empty and no update is started; freexpnum and printerBrands are
							// stored in CommonClass as well.
							if (versionReader.Read())
							{
								forcedVersion = versionReader[ ResourceStrings.Get( 96748) ].ToString() ;
								upgradeVersion = versionReader[ ResourceStrings.Get( 96766) ].ToString();

								CommonClass.freexpnum = Convert.ToInt32(versionReader[ ResourceStrings.Get( 96798)]);
								CommonClass.printerBrands = versionReader[ ResourceStrings.Get( 96820) ].ToString();
							}
						}
					}

					// A non-empty forced version that string.Compare ranks above
					// CommonClass.softwareversion sets this without asking. The comparison is on
					// the text, not on parsed version numbers.
					bool needUpdate = false;
					//优先检查强制升级版本
					if(string.IsNullOrEmpty(forcedVersion) == false && string.Compare(forcedVersion,CommonClass.softwareversion) > 0)
					{
						needUpdate = true;
					}
					//再看升级版本是否符合
					if(needUpdate == false && string.IsNullOrEmpty(upgradeVersion) == false && string.Compare(upgradeVersion,CommonClass.softwareversion) > 0)
					{
						// Reached only when no forced update is due and the optional version ranks
						// above the running one. The prompt text and title depend on whether the
						// language setting starts with a given prefix, and Yes turns the prompt
						// into an update.
						DialogResult answer;
						if(CommonClass.LannoVelLanguage.StartsWith( ResourceStrings.Get( 21082) ) )
						{
							answer = MessageBox.Show( ResourceStrings.Get( 21092),  ResourceStrings.Get( 21122) ,MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
						}
						else
						{
							answer = MessageBox.Show( ResourceStrings.Get( 21130),  ResourceStrings.Get( 21208),MessageBoxButtons.YesNo,MessageBoxIcon.Asterisk);
						}
						if(answer == DialogResult.Yes)
						{
							needUpdate = true;
						}
					}
					if(needUpdate == true)
					{
						byte[] updaterBytes = null;
						using (SqlCommand updaterCommand = Connection.CreateCommand())
						{
							//如果是升级程序去得升级程序的文件流
							updaterCommand.CommandText =  ResourceStrings.Get( 21224);
							// ExecuteScalar returns the first column of the first row. A DBNull
							// there fails the cast, and a null fails at Length below; either way
							// the outer catch skips the update.
							updaterBytes = (byte[])updaterCommand.ExecuteScalar();
						}

						int updaterLength = updaterBytes.Length;
						if(updaterLength  > 0)
						{
							// FileMode.Create replaces any earlier copy. An empty payload writes
							// nothing, yet the launch below still runs.
							System.IO.FileStream updaterFile = new System.IO.FileStream(CommonClass.currentDirectory +  ResourceStrings.Get( 21306), System.IO.FileMode.Create, System.IO.FileAccess.Write);
							updaterFile.Write(updaterBytes, 0, updaterLength);
							updaterFile.Dispose();
						}
						System.Threading.Thread.Sleep(500);

						// After the half-second pause, the program at this second resource path is
						// started and the process exits with code 0, so nothing later in the
						// method runs.
						System.Diagnostics.Process.Start(CommonClass.currentDirectory +  ResourceStrings.Get( 21352) );
						System.Environment.Exit(0);
						return;
					}
					//升级程序如果本地有应当删除它,如果执行升级就会无用
					//如果不升级删除它也没有问题,每次均通过联网获取文件流
					if(System.IO.File.Exists(CommonClass.currentDirectory + ResourceStrings.Get( 21306)) == true)
					{
						// Runs only when no update was started.
						System.IO.File.Delete(CommonClass.currentDirectory + ResourceStrings.Get( 21306));
					}

					//获取公告
					try
					{
						// The notice has its own try, so a failure here clears only noticeImage
						// and noticeText and leaves the outer flow alone. A DBNull image column
						// fails the byte[] cast and lands in this catch.
						byte[] noticeBytes = null;
						using (SqlCommand noticeCommand = Connection.CreateCommand())
						{
							noticeCommand.CommandText =  ResourceStrings.Get( 96838);

							using (SqlDataReader noticeReader = noticeCommand.ExecuteReader())
							{
								if (noticeReader.Read())
								{
									noticeText = noticeReader[ ResourceStrings.Get( 96902)].ToString();
									noticeBytes = (byte[])noticeReader[ ResourceStrings.Get( 96916)];
								}
							}
						}
						if(noticeBytes != null)
						{
							// The MemoryStream is left open because GDI+ needs the source stream
							// for the whole life of an Image made with FromStream.
							MemoryStream noticeStream = new MemoryStream(noticeBytes);
							noticeImage = System.Drawing.Image.FromStream(noticeStream);//二进制转换成图象
						}
					}
					catch
					{
						noticeImage = null;
						noticeText = string.Empty;
					}
				}
			}
			catch
			{
			}

			try
			{
				//写本地文件 日期
				byte[] dateBytes = System.Text.Encoding.UTF8.GetBytes(today + ResourceStrings.Get( 96934));
				string strTime = Convert.ToBase64String(dateBytes);
				dateBytes = Encoding.UTF8.GetBytes(strTime);
				using (System.IO.FileStream dateFile = new System.IO.FileStream(CommonClass.currentDirectory + ResourceStrings.Get( 96588), System.IO.FileMode.Create))
				{
					dateFile.Write(dateBytes, 0, dateBytes.Length);
				}
			}
			catch
			{
			}
		}
	}

		//上传已打印的标签数
	private void ReportPrintedCount(bool readRegistry)
	{
		// With readRegistry true, the counts and status text are loaded first from a subkey under
		// HKEY_CLASSES_ROOT. A missing key, or a value of another type, throws and is ignored,
		// leaving the CommonClass values unchanged.
		if(readRegistry == true)
		{
			//从CLASSES.ROOT里读取上次的最后值
			try
			{
				Microsoft.Win32.RegistryKey countKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( ResourceStrings.Get( 67184)) ;
				CommonClass.printednum_Label = (int)countKey.GetValue( ResourceStrings.Get( 96942));
				CommonClass.printednum_RFID = (int)countKey.GetValue( ResourceStrings.Get( 96964));
				CommonClass.mainFormStatusLabel = (string)countKey.GetValue( ResourceStrings.Get( 96986));
				countKey.Close();
			}
			catch
			{
			}
		}
		// Nothing is sent unless a count is positive and the machine is online; otherwise the
		// counts stay for a later call.
		if(CommonClass.printednum_RFID > 0 || CommonClass.printednum_Label > 0)
		{
			if(CommonClass.computerOnline == true)
			{
				CommonClass.usbprinterslist = CommonClass.GetUSBPrinters();
				try
				{
					string computerIP = "";
					string computerLocation = "";
					// The first part before the separator becomes the IP and the second the
					// location, and any further parts are dropped. Without the separator both are
					// sent empty.
					if(string.IsNullOrEmpty(CommonClass.computerIPandLocation) == false && CommonClass.computerIPandLocation.IndexOf( ResourceStrings.Get( 59770)) != -1)
					{
						string[] ipAndLocation = CommonClass.computerIPandLocation.Split(new string[]{ ResourceStrings.Get( 59770)},StringSplitOptions.None);
						computerIP = ipAndLocation[0];
						computerLocation = ipAndLocation[1];
					}

					string systemInfo = CommonClass.sysmsg;
					// errcont counts failed attempts, giving three tries one second apart. For
					// example, failures set it to 1 and 2 with retries, and the third failure
					// returns with the counts kept for the next report.
					int errcont = 0;
					string connstr = CommonClass.my_LSGetEn.LSGetDeString( ResourceStrings.Get( 20760));
					while(true)
					{
			            //连接SQL SERVER数据库.
						using (SqlConnection Connection = new SqlConnection(connstr))
						{
							try
							{
								Connection.Open();
								// Open either opens the connection or throws, so this branch is a
								// second guard that uses the same retry count.
								if(Connection.State!=System.Data.ConnectionState.Open)
								{
									errcont++;
									if(errcont<3)
									{
										System.Threading.Thread.Sleep(1000);
										continue;
									}

									return;
								}
								//创建并执行SQL语句.
								SqlCommand command = new SqlCommand( ResourceStrings.Get( 97012), Connection) ;
								command.CommandType = CommandType.StoredProcedure;

								// The NVarChar size is taken from the value's own length, so the
								// value always fits. A null value would throw here and count as a
								// failed attempt.
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97048), SqlDbType.NVarChar,CommonClass.computerSymbol.Length)).Value = CommonClass.computerSymbol;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97082) , SqlDbType.NVarChar,20)).Value = computerIP;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97100), SqlDbType.NVarChar,50)).Value = computerLocation;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97130), SqlDbType.NVarChar,50)).Value = CommonClass.softwareversion + ResourceStrings.Get( 7268) + systemInfo;

								// Only the first USB printer found is reported; with none, the
								// three printer parameters are sent as empty strings.
								if(CommonClass.usbprinterslist.Count > 0)
								{
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97158), SqlDbType.NVarChar,20)).Value = CommonClass.usbprinterslist[0].printermbsn;
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97186), SqlDbType.NVarChar,50)).Value = CommonClass.usbprinterslist[0].printername;
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97214), SqlDbType.NVarChar,20)).Value = CommonClass.usbprinterslist[0].printerport; 
								}
								else
								{
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97158), SqlDbType.NVarChar,20)).Value = "";
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97186), SqlDbType.NVarChar,50)).Value = "";
									command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97214), SqlDbType.NVarChar,20)).Value = "";
								}
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97242), SqlDbType.NVarChar,CommonClass.mainFormStatusLabel.Length)).Value = CommonClass.mainFormStatusLabel;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97274), SqlDbType.Int)).Value = CommonClass.printednum_Label;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97312), SqlDbType.Int)).Value = CommonClass.printednum_RFID;
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97348), SqlDbType.NVarChar)).Value = (CommonClass.softwareversion + ResourceStrings.Get( 7268) + CommonClass.defaultysms);
								command.Parameters.Add(new SqlParameter( ResourceStrings.Get( 97364), SqlDbType.NVarChar)).Value = "";
								// Runs as a stored procedure, and no result is read back.
								command.ExecuteNonQuery();
								command.Dispose();

								// The registry copy is reset only when it was the source of the
								// counts. The in-memory counts below are zeroed after every
								// successful call, so the same prints are not reported twice.
								if(readRegistry == true)
								{
									try
									{
									//执行后写最后值注册表为0
										Microsoft.Win32.RegistryKey countKey = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey( ResourceStrings.Get( 67184),true);
										countKey.SetValue( ResourceStrings.Get( 96942),0);
										countKey.SetValue( ResourceStrings.Get( 96964),0);
										countKey.SetValue( ResourceStrings.Get( 96986),"");
										countKey.Close();
									}
									catch
									{
									}
								}
								CommonClass.printednum_RFID = 0;
								CommonClass.printednum_Label = 0;
							}
							catch
							{
								errcont++;
								if(errcont<3)
								{
									System.Threading.Thread.Sleep(1000);
									continue;
								}
								return;
							}
						}
						// Reached only after a successful call. Each continue above leaves the
						// using block, which disposes the connection before the next try.
						break;
					}
				}
				catch
				{
				}
			}
		}
	}

	//只保留最新的10个文件,删除更早的文件
	private void DeleteOldLogFiles()
	{
		try
		{
			// Full paths are sorted ascending and all but the last ten are deleted. The newest
			// files are kept only when names sort by age, such as date-stamped names. Example: 13
			// matching files means indices 0 to 2 are deleted and 10 remain.
			int maxFileCount = 10;
			string fullName = "";
			System.IO.DirectoryInfo directory = new DirectoryInfo(CommonClass.currentDirectory);
			FileInfo[] files = directory.GetFiles( ResourceStrings.Get( 97380));
			if(files.Length > maxFileCount)
			{
				List<string> filePaths = new List<string>();	//保存文件的全路径
				for(int i = 0; i < files.Length; i++)
				{
					fullName = files[i].FullName;
					filePaths.Add(fullName);
				}
				filePaths.Sort();		//升序排序.
				for(int i = 0; i < filePaths.Count - maxFileCount; i++)
				{
					// Any failed delete ends the loop through the outer catch, so later old files
					// can remain until the next call.
					System.IO.File.Delete(filePaths[i]);
				}
			}
		}
		catch
		{
		}
	}
}
}
