/*
 * Advances the serial numbers held in label variables by each variable's step. For every variable
 * of type 1 it finds a numeric run in the variable's data, counts it in the base chosen by
 * serialtype, adds serialstep, re-pads the result and puts it back into the data. The bases are
 * decimal, hexadecimal, base 36, or a custom digit set handled by NumberSystem. Long runs keep
 * their leading characters unchanged, and only a fixed-width tail is counted. Any exception ends
 * the whole pass and is shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Xml.Serialization;
using System.Windows.Forms.Layout;
using System.Data.SqlClient;
using System.Text.RegularExpressions;
using lsfacilitate;
using static LannoVel.mainForm;


namespace LannoVel
{
    public partial class LabelForm : System.Windows.Forms.Form,IMergeToolStrip
    {

        /// <summary>
        /// Each call advances every matching variable by exactly one step. Variables whose type is
        /// not 1, or whose serialtype is not 0 to 4, are left as they are, as is data in which the
        /// pattern finds no run.
        /// </summary>
        private void AddObjctsForDesignByVirtual()
        {
            try
            {
                foreach (LabelObject obj in _labelObjects)
                {
                    for (int i = 0; i < obj.Variables.Count; i++)
                    {
                        CommonClass.Variable _variable = obj.Variables[i];
                        // Only variables of type 1 are treated as serials here.
                        if (_variable.type == 1)
                        {

                            #region 二维数据自动递加
                            // Counts the digit run at the very end of data. For example, "AB0099"
                            // with step 1 gives 99+1=100, padded to four digits as "0100", so
                            // "AB0100". PadLeft never shortens, so "A99" becomes "A100".
                            if (_variable.serialtype == 0)
                            {
                                string data = _variable.data;
                                Regex re = new Regex(@"(\d)+$");
                                if (re.IsMatch(data))
                                {
                                    MatchCollection mc = re.Matches(data); //前缀+数字后缀(没有前缀)
                                    string mvalue = mc[0].Value;
                                    string newnumber = "";
                                    // Only the last 17 digits are counted, and any digits before
                                    // them are copied unchanged. This keeps the value within a
                                    // long, whose largest value has 19 digits, so Int64.Parse
                                    // cannot overflow on a very long run. For example, a 20-digit
                                    // run keeps "123" and counts the remaining 17.
                                    if (mvalue.Length > 17)
                                    {
                                        //永远以17位数字为序列号,PPPPPPPPPPPSSSSSSS
                                        mvalue = mvalue.Substring(mvalue.Length - 17, 17);
                                        long newvalue = Int64.Parse(mvalue) + _variable.serialstep;
                                        //要看是否递进到20000000000000000了
                                        string newstring = newvalue.ToString();
                                        // This is the number of leading zeros lost by the
                                        // addition, which are restored below. If a carry makes the
                                        // sum longer than 17 digits the count is negative, nothing
                                        // is padded and the run grows by one digit.
                                        int testdata = mvalue.Length - newstring.Length;
                                        string serialstring;
                                        if (testdata > 0)
                                        {
                                            for (int ii = 0; ii < testdata; ii++)
                                            {
                                                newstring = @"0" + newstring;
                                            }
                                        }
                                        serialstring = mc[0].Value.Substring(0, mc[0].Value.Length - mvalue.Length) + newstring;
                                        // The pattern is anchored at the end, so only the trailing
                                        // digit run is rewritten.
                                        newnumber = System.Text.RegularExpressions.Regex.Replace(data, @"(\d)+$", serialstring);
                                    }
                                    else
                                    {
                                        long newvalue = Int64.Parse(mvalue) + _variable.serialstep;
                                        newnumber = System.Text.RegularExpressions.Regex.Replace(data, @"(\d)+$", newvalue.ToString().PadLeft(mc[0].Value.Length, '0'));
                                    }
                                    _variable.data = newnumber;
                                }



                            }
                            #endregion
                            #region 十进制自动递加
                            else if (_variable.serialtype == 1)
                            {
                                string data = _variable.data;
                                // This pattern is not anchored, so mc[0] is the first digit run in
                                // data. Replacing with a count of 1 changes only that run, so in
                                // "A12B34" the "12" is advanced and the "34" is kept.
                                Regex re = new Regex(@"(\d)+");
                                if (re.IsMatch(data))
                                {
                                    MatchCollection mc = re.Matches(data); //前缀+数字后缀(没有前缀)
                                    string mvalue = mc[0].Value;
                                    string newnumber = "";
                                    // Runs longer than six digits keep their leading digits. Only
                                    // the last six are read by KNyjLk8XFP, and the sum is written
                                    // back by JEpj7YmDJp, left-padded with '0' to six characters.
                                    if (mvalue.Length > 6)
                                    {
                                        //永远以6位数字为序列号,PPPPPPPPPPPSSSSSS
                                        mvalue = mvalue.Substring(mvalue.Length - 6, 6);
                                        long newvalue = KNyjLk8XFP(mvalue) + _variable.serialstep;
                                        //获取前缀
                                        string serialstring = mc[0].Value.Substring(0, mc[0].Value.Length - mvalue.Length) + JEpj7YmDJp(newvalue).PadLeft(mvalue.Length, '0');
                                        newnumber = re.Replace(data, serialstring, 1);
                                    }
                                    else
                                    {
                                        long newvalue = KNyjLk8XFP(mvalue) + _variable.serialstep;
                                        // Pads to the original run length, so leading zeros
                                        // survive the step.
                                        newnumber = re.Replace(data, JEpj7YmDJp(newvalue).PadLeft(mc[0].Value.Length, '0'), 1);

                                    }
                                    _variable.data = newnumber;
                                }

                            }
                            #endregion
                            #region 自定义数系自动递更新
                            else if (_variable.serialtype == 4)
                            {
                                string serialchars = _variable.serialchars;
                                // "^[0-9]*$" also matches an empty serialchars, which keeps it out
                                // of the else branch, where Substring(0, 1) needs at least one
                                // character. In this branch the whole data string goes to
                                // NumberSystem, with no search and no padding.
                                if (System.Text.RegularExpressions.Regex.IsMatch(serialchars, @"^[0-9]*$")) //数字
                                {
                                    NumberSystem ns = new NumberSystem(serialchars);
                                    string data = _variable.data;
                                    long value = ns.FromString(data) + _variable.serialstep;
                                    string newstring = ns.ToString(value);
                                    _variable.data = newstring;

                                }
                                else
                                {
                                    NumberSystem ns = new NumberSystem(serialchars);
                                    string data = _variable.data;
                                    // Builds a pattern from the first and last characters of
                                    // serialchars. It matches four or more of the first character,
                                    // then the last character, followed either by digits or by a
                                    // word end. With serialchars "XYZ", "ID XXXXZ" matches on
                                    // "XXXXZ".
                                    string regexstring = "\\b(" + serialchars.Substring(0, 1) + "){4,}(" +
                                        serialchars.Substring(serialchars.Length - 1, 1) + ")(\\d)+|(" +
                                        serialchars.Substring(0, 1) + "){4,}(" + serialchars.Substring(serialchars.Length - 1, 1) + "){1}\\b";
                                    Regex re = new Regex(regexstring);
                                    if (re.IsMatch(data))
                                    {
                                        MatchCollection mc = re.Matches(data); //前缀+数字后缀(没有前缀)
                                        string mvalue = mc[0].Value;
                                        string newnumber = "";
                                        // Only the last ten characters are counted, and the
                                        // characters before them are copied unchanged. Padding
                                        // uses serialchars[0], the same character the pattern
                                        // expects at the front of the run.
                                        if (mvalue.Length > 10)
                                        {
                                            //永远以10位数字为序列号,PPPPPPPPPPPSSSSSSSSSS
                                            mvalue = mvalue.Substring(mvalue.Length - 10, 10);
                                            long newvalue = ns.FromString(mvalue) + _variable.serialstep;
                                            string newstring = ns.ToString(newvalue);
                                            int testdata = mvalue.Length - newstring.Length;
                                            string serialstring;
                                            if (testdata > 0)
                                            {
                                                for (int ii = 0; ii < testdata; ii++)
                                                {
                                                    newstring = serialchars[0].ToString() + newstring;
                                                }
                                            }
                                            serialstring = mc[0].Value.Substring(0, mc[0].Value.Length - mvalue.Length) + newstring;
                                            // The static Regex.Replace has no count, so every
                                            // match of the pattern in data receives the same new
                                            // text. Types 1 to 3 rewrite only one match.
                                            newnumber = System.Text.RegularExpressions.Regex.Replace(data, regexstring, serialstring);
                                        }
                                        else
                                        {
                                            long newvalue = ns.FromString(mvalue) + _variable.serialstep;
                                            // Left-pads with serialchars[0] to the length of the
                                            // first match, then replaces all matches.
                                            newnumber = System.Text.RegularExpressions.Regex.Replace(data, regexstring, ns.ToString(newvalue).PadLeft(mc[0].Value.Length, serialchars[0]));
                                        }
                                        _variable.data = newnumber;
                                    }
                                }
                            }
                            #endregion
                                #region"16进制自动递加"
                            else if (_variable.serialtype == 2)
                            {
                                string data = _variable.data;
                                // With RightToLeft, Matches lists runs starting from the end, so
                                // mc[0] is the rightmost run of hex characters, and Replace with a
                                // count of 1 rewrites that same run. Hex letters inside ordinary
                                // words also match, so "SN-00FF" yields "00FF", while a word
                                // ending in a–f can itself become the run.
                                Regex re = new Regex(@"[a-fA-F0-9]+", RegexOptions.RightToLeft);
                                if (re.IsMatch(data))
                                {
                                    MatchCollection mc = re.Matches(data); //前缀+数字后缀(没有前缀)
                                    string mvalue = mc[0].Value;
                                    string newnumber = "";
                                    // Longer runs keep their leading characters. Only the last six
                                    // are read by rM7jFg0P7d, and the sum, formatted by
                                    // uprjYoLr2K, is padded back to six with '0'.
                                    if (mvalue.Length > 6)
                                    {
                                        //永远以6位数字为序列号,PPPPPPPPPPPSSSSSS
                                        mvalue = mvalue.Substring(mvalue.Length - 6, 6);
                                        long newvalue = rM7jFg0P7d(mvalue) + _variable.serialstep;
                                        string serialstring = uprjYoLr2K(newvalue);
                                        int testdata = mvalue.Length - serialstring.Length;
                                        if (testdata > 0)
                                        {
                                            for (int ii = 0; ii < testdata; ii++)
                                            {
                                                serialstring = @"0" + serialstring;
                                            }
                                        }
                                        serialstring = mc[0].Value.Substring(0, mc[0].Value.Length - mvalue.Length) + serialstring;
                                        newnumber = re.Replace(data, serialstring, 1);
                                    }
                                    else
                                    {
                                        long newvalue = rM7jFg0P7d(mvalue) + _variable.serialstep;
                                        newnumber = re.Replace(data, uprjYoLr2K(newvalue).PadLeft(mc[0].Value.Length, '0'), 1);
                                    }
                                    _variable.data = newnumber;
                                }



                            }
                            #endregion
                                #region"36进制自动递加"
                            else if (_variable.serialtype == 3)
                            {
                                string data = _variable.data;
                                // Matches a whole word of at least four letters or digits, then a
                                // digit, then any letters or digits, so a count that has turned a
                                // letter at its end still matches.
                                Regex re = new Regex(@"\b[0-9A-Za-z]{4,}[0-9][0-9A-Za-z]*\b");
                                if (re.IsMatch(data))
                                {
                                    MatchCollection mc = re.Matches(data); //前缀+数字后缀(没有前缀)
                                    string mvalue = mc[0].Value;
                                    string newnumber = "";
                                    // Ten base-36 characters reach at most 36^10, about 3.7e15,
                                    // which fits in a long, so the tail is capped at ten. For
                                    // example, "LOT0009Z" (eight characters) with step 1 carries
                                    // "9Z" to "A0", giving "LOT000A0".
                                    if (mvalue.Length > 10)
                                    {
                                        //永远以10位数字为序列号,PPPPPPPPPPPSSSSSSSSSS
                                        mvalue = mvalue.Substring(mvalue.Length - 10, 10);
                                        long newvalue = ParseBase36(mvalue) + _variable.serialstep;
                                        string serialstring = FormatBase36(newvalue);
                                        // This is the number of leading zeros to restore. It goes
                                        // negative when a carry lengthens the tail, and then the
                                        // run simply grows.
                                        int testdata = mvalue.Length - serialstring.Length;
                                        if (testdata > 0)
                                        {
                                            for (int ii = 0; ii < testdata; ii++)
                                            {
                                                serialstring = @"0" + serialstring;
                                            }
                                        }
                                        serialstring = mc[0].Value.Substring(0, mc[0].Value.Length - mvalue.Length) + serialstring;
                                        // Only the first matching word is rewritten. FormatBase36
                                        // emits uppercase, so "lot0009z" comes back as "LOT000A0".
                                        newnumber = re.Replace(data, serialstring, 1);
                                    }
                                    else
                                    {
                                        long newvalue = ParseBase36(mvalue) + _variable.serialstep;
                                        newnumber = re.Replace(data, FormatBase36(newvalue).PadLeft(mc[0].Value.Length, '0'), 1);
                                    }
                                    _variable.data = newnumber;
                                }
                            }
                            #endregion
                            // Stores the edited entry back at index i. If Variable is a value
                            // type, the edits above only change a local copy, so this store is
                            // needed.
                            obj.Variables[i] = _variable;
                        }
                    }



                }
            }
            catch (Exception ex)
            {
                // An exception from any parse or conversion stops the loop. Variables already
                // advanced keep their new data, and the rest keep their old data.
                MessageBox.Show(ex.Message, @"逻辑修改控件", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Each character's index is its digit value, so '0' is 0, 'A' is 10 and 'Z' is 35.
        /// </summary>
        private const string Base36Digits = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ";

        /// <summary>
        /// Reads a base-36 string most significant character first. For example, "1Z" gives 1*36+35
        /// = 71.
        /// </summary>
        private static long ParseBase36(string s)
        {
            long v = 0;
            // Uppercasing lets lowercase letters count. A character outside the table gives
            // IndexOf -1, but the only caller passes regex-matched ASCII letters and digits, which
            // are all in the table.
            foreach (char c in s.ToUpperInvariant())
            {
                v = v * 36 + Base36Digits.IndexOf(c);
            }
            return v;
        }

        /// <summary>
        /// Writes v in base 36 with uppercase letters, and a negative value gets a leading '-'. For
        /// example, 71 gives "1Z".
        /// </summary>
        private static string FormatBase36(long v)
        {
            if (v < 0)
            {
                return "-" + FormatBase36(-v);
            }
            string s = "";
            // The do/while runs at least once, so 0 becomes "0" rather than an empty string.
            do
            {
                s = Base36Digits[(int)(v % 36)] + s;
                v /= 36;
            } while (v > 0);
            return s;
        }



    }
}
