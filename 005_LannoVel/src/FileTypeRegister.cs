/*
 * Registers a file extension in HKEY_CLASSES_ROOT so that the shell shows a description and icon
 * for it and opens such files with a given program. FileTypeRegInfo carries the four values, and
 * RegisterFileType writes them as two linked keys.
 */
using Microsoft.Win32;

namespace LannoVel
{
    /// <summary>
    /// 文件类型注册信息
    /// </summary>
    public class FileTypeRegInfo
    {
        /// <summary>
        /// 扩展名，带或不带 "."
        /// </summary>
        public string ExtendName;
        /// <summary>
        /// 说明
        /// </summary>
        public string Description;
        /// <summary>
        /// 关联的图标
        /// </summary>
        public string IconPath;
        /// <summary>
        /// 打开文件的程序
        /// </summary>
        public string ExePath;

        public FileTypeRegInfo()
        {
        }

        public FileTypeRegInfo(string extendName)
        {
            ExtendName = extendName;
        }
    }

    /// <summary>
    /// 注册文件关联：HKCR\.ext 指向 ext_FileType，其下写说明、图标和 shell\open\command。
    /// </summary>
    public class FileTypeRegister
    {
        public static void RegisterFileType(FileTypeRegInfo regInfo)
        {
            // Both "abc" and ".abc" become ".abc"; a null ExtendName throws NullReferenceException
            // here.
            string ext = regInfo.ExtendName.StartsWith(".") ? regInfo.ExtendName : "." + regInfo.ExtendName;
            // For ".abc" the relation key is "ABC_FileType".
            string relationName = ext.Substring(1).ToUpper() + "_FileType";

            using (RegistryKey fileTypeKey = Registry.ClassesRoot.CreateSubKey(ext))
            {
                // The extension key's default value names the relation key, which links the two.
                fileTypeKey.SetValue("", relationName);
            }
            using (RegistryKey relationKey = Registry.ClassesRoot.CreateSubKey(relationName))
            {
                relationKey.SetValue("", regInfo.Description);
                using (RegistryKey iconKey = relationKey.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue("", regInfo.IconPath);
                }
                using (RegistryKey commandKey = relationKey.CreateSubKey(@"Shell\Open\Command"))
                {
                    // The quotes keep paths with spaces as single arguments, and the shell
                    // replaces %1 with the opened file, giving "C:\App\app.exe" "D:\x y.abc".
                    commandKey.SetValue("", "\"" + regInfo.ExePath + "\" \"%1\"");
                }
            }
        }
    }
}
