using System.Reflection;
using System.Runtime.InteropServices;

// 程序集的标题与版本（主窗口标题与“关于我们”读取）
[assembly: AssemblyTitle("cyriZa 物资管理系统")]
[assembly: AssemblyDescription("智能化(RFID)物资管理系统")]
[assembly: AssemblyProduct("cyriZa")]
[assembly: ComVisible(false)]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]
