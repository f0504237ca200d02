/*
 * Turns keys and table references into display text. GetString looks a key up through the resource
 * manager and runs String.Format only when arguments are given. The message overload of
 * GetStringFromTable formats in the same way but does no lookup. ParseFormatInfo splits a string
 * of brace-delimited table references into caller-supplied FormatInfo slots and counts the
 * finished entries through its ref argument. getCombat and GetPKStateString build specific display
 * strings on top of these.
 */
using PelvaVio.Utility.CustomAttribute;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using UnityEngine;
using NSLocale = System.Globalization;
using MUEngine;
using Utils;
using PelvaVio.TableLoaction;
using Object = System.Object;
namespace PelvaVio
{
    internal class LocaleMod : PrilaTia
    {
        #region Fileds & Constants

        const Int32 MAX_FORMAT_COUNT = 32;

        /// <summary>
        /// Holds one parsed table reference. ParseFormatInfo fills the fields of existing objects
        /// and, when it moves to the next slot, resets only NeedNumberFormat, so the other fields
        /// keep what an earlier parse left until they are overwritten.
        /// </summary>
        class FormatInfo
        {
            /* 表名 */
            public String TableName { get; set; }
            /* 列名 */
            public String ColumnName { get; set; }
            /* 项ID */
            public Int32 ID { get; set; }
            /* 是否要数量格式化 */
            public Boolean NeedNumberFormat { get; set; }
            /* 数量格式ID */
            public Int32 NumberFormatID { get; set; }
        }

        static FormatInfo[] formatBuffer;
        #endregion

        #region Constructors
        public LocaleMod() : base() { }
        #endregion

        #region Get Method
        /*根据字符在本地语言表中取出对应字符串*/
        public static String GetString(String key, params Object[] values)
        {
            string originalString = MURoot.ResMgr.GetStringByKey(key);
            if (String.IsNullOrEmpty(originalString))
            {
                // A missing or empty entry falls back to the key itself, so callers get the raw
                // key as visible text rather than null.
                return key;
            }
            //只有一个Key时不Format,节省性能
            if (values.Length == 0)
            {
                return originalString;
            }
            // The stored text is the format pattern, so a stored "Lv {0}" with the value 5 gives
            // "Lv 5".
            originalString = String.Format(originalString, values);
            return originalString;
        }

        public static String GetStringFromTable(Int32 id, params Object[] values)
        {
            return null;
        }

        /// <summary>
        /// If values is null or empty, the message comes back unformatted.
        /// </summary>
        public static String GetStringFromTable(String message, params Object[] values)
        {
            if (values != null && values.Length > 0)
            {
                return String.Format(message, values);
            }
            return message;
        }

        /* 分解表查询字符串 */
        static void ParseFormatInfo(FormatInfo[] buffer, string data, ref int cnt)
        {
            // Entries have the form {Table,Column,ID}. A '$' before the brace turns on number
            // formatting, and then the format ID follows the '}' and ends at a closing '$'.
            // Tracing "${Item,Name,5}3$" gives TableName Item, ColumnName Name, ID 5,
            // NumberFormatID 3, and cnt rises by one. Outside braces, every character except '{'
            // and '$' is skipped.
            StringBuilder tmpParam = null;
            char[] dataChars = data.ToCharArray();
            int curFieldID = 0;
            bool bInFormatInfo = false;
            // The buffer must already hold a FormatInfo object at every index cnt reaches, because
            // buffer[cnt] is read after each completed entry.
            FormatInfo cur = buffer[0];
            for (int i = 0; i < dataChars.Length; i++)
            {
                char ch = dataChars[i];
                if (!bInFormatInfo)
                {
                    if (ch == '{')
                    {
                        bInFormatInfo = true;
                        tmpParam = new StringBuilder();
                        continue;
                    }
                    else if (ch == '$')
                    {
                        cur.NeedNumberFormat = true;
                    }
                }
                else
                {
                    if (ch == ',')
                    {
                        switch (curFieldID)
                        {
                            case 0:
                                cur.TableName = tmpParam.ToString();
                                break;
                            case 1:
                                cur.ColumnName = tmpParam.ToString();
                                break;
                        }
                        curFieldID++;
                        tmpParam = new StringBuilder();
                    }
                    else if (ch == '}')
                    {
                        // A non-numeric ID or format ID throws from int.Parse.
                        cur.ID = int.Parse(tmpParam.ToString());
                        // With number formatting on, the entry stays open, and the digits after
                        // '}' collect in a fresh builder until the '$' branch parses them.
                        if (cur.NeedNumberFormat)
                        {
                            tmpParam = new StringBuilder();
                            continue;
                        }
                        bInFormatInfo = false;
                        // cnt now counts this finished entry. The next slot's flag is cleared so
                        // that only a '$' read after this point can turn it on.
                        ++cnt;
                        curFieldID = 0;
                        cur = buffer[cnt];
                        cur.NeedNumberFormat = false;
                    }
                    else if (ch == '$')
                    {
                        cur.NumberFormatID = int.Parse(tmpParam.ToString());
                        bInFormatInfo = false;
                        ++cnt;
                        curFieldID = 0;
                        cur = buffer[cnt];
                        cur.NeedNumberFormat = false;
                    }
                    else
                    {
                        tmpParam.Append(ch);
                    }
                }
            }
        }

        /*取战力值的显示文本*/
        public static string getCombat(int combat)
        {
            var str = combat.ToString();
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                // Each character becomes its own ":ZL" token, so 120 gives ":ZL1:ZL2:ZL0", and a
                // negative value also produces ":ZL-" for the sign.
                s.Append(":ZL").Append(str[i]);
            }
            return s.ToString();
        }

        static object[] getParam = new object[1];
        static Dictionary<string, MethodInfo> tableGetFunc = new Dictionary<string, MethodInfo>();
        static Dictionary<string, FieldInfo> attrGetFunc = new Dictionary<string, FieldInfo>();

        /*获得PK状态的语言文本*/
        public static string GetPKStateString(Int32 param)
        {
            // Maps states 0 to 3 to fixed table IDs. Any other value gives null.
            switch (param)
            {
                case 0:
                    return GetStringFromTable(1000002);
                case 1:
                    return GetStringFromTable(1000003);
                case 2:
                    return GetStringFromTable(1000004);
                case 3:
                    return GetStringFromTable(1000005);
                default:
                    return null;
            }
        }
        #endregion
    }
}
