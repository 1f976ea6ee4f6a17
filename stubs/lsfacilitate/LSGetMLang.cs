// Stand-in for lsfacilitate's LSGetMLang (the maker's helper library is not to be had): the
// message texts 005_LannoVel's database dialog asks for by key, in Chinese when the UI culture is
// Chinese and in English otherwise. A key it does not hold is returned as it is.
using System.Collections.Generic;
using System.Globalization;

namespace lsfacilitate
{
    public class LSGetMLang
    {
        private static readonly Dictionary<string, string[]> texts = new Dictionary<string, string[]>
        {
            { "caution", new[] { "警告", "Caution" } },
            { "information", new[] { "提示", "Information" } },
            { "databasepathlengtwarning", new[] { "数据库文件路径太长(最多200个字符): ", "The database file path is too long (200 characters at most): " } },
            { "initializeexcelerror", new[] { "Excel文件初始化错误: ", "Excel file could not be initialised: " } },
            { "excelncheckvalue", new[] { "Excel文件中没有可用的工作表", "The Excel file has no usable sheet" } },
            { "opendatabaseerror", new[] { "打开数据库错误: ", "Database could not be opened: " } },
            { "noddtadatabaseregi", new[] { "没有数据库记录", "The database has no records" } },
        };

        public string GetText(string key)
        {
            string[] pair;
            if (key == null || !texts.TryGetValue(key, out pair))
            {
                return key;
            }
            return CultureInfo.CurrentUICulture.Name.StartsWith("zh") ? pair[0] : pair[1];
        }
    }
}
