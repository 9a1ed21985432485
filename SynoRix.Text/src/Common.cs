/*
 * Checks and converts text to int and decimal values, and maps Chinese characters to capital
 * initial letters. IsInt and IsNumeric try the conversion and catch any exception. ToInt,
 * ToDecimal and ToDecimalRound2 let conversion exceptions reach the caller. RetrieveSpellOfString
 * walks a string one character at a time and passes each character to RetrieveSpellOfFist.
 * RetrieveSpellOfFist finds the letter by comparing the character, in culture-sensitive order,
 * against an ascending ladder of boundary characters. The methods share no state, and none needs a
 * call order.
 */
using System;

namespace SynoRix.Text
{
    /// <summary>
    /// Common 公共方法
    /// </summary>
    public class Common
    {
        #region IsInt(string ContentText)
        /// <summary>
        /// IsInt(string ContentText)
        /// </summary>
        /// <param name="ContentText">源字符</param>
        /// <returns>是整数返回true，否则false</returns>
        public static bool IsInt(string ContentText)
        {
            // Any exception counts as not an integer. A null input fails on Replace, text such as
            // "12.5" fails to parse, and "3000000000" overflows Int32. Each of these is caught
            // below and gives false.
            try
            {
                //移除分隔符
                Convert.ToInt32(ContentText.Replace(",", ""));
                // Reached only when the parse succeeds, and the parsed value is discarded.
                // Example: "1,234" becomes "1234", parses, and gives true.
                return true;
            }
            catch
            {
                // The bare catch also takes the NullReferenceException from a null ContentText, so
                // null yields false instead of throwing.
                return false;
            }
        }
        #endregion

        #region IsNumeric(string ContentText)
        /// <summary>
        /// IsNumeric(string ContentText)
        /// </summary>
        /// <param name="ContentText">源字符</param>
        /// <returns>是数字返回true，否则false</returns>
        public static bool IsNumeric(string ContentText)
        {
            // Same pattern as IsInt, but the text is parsed as a decimal, so fractions and values
            // beyond Int32 pass. Anything that throws, including a null input, ends in false.
            try
            {
                //移除分隔符
                Convert.ToDecimal(ContentText.Replace(",", ""));
                // Example: "1,234.56" loses its comma, parses as a decimal and returns true. "abc"
                // throws FormatException and falls to the catch.
                return true;
            }
            catch
            {
                // A value outside the decimal range, such as a 40-digit number, throws
                // OverflowException and also lands here.
                return false;
            }
        }
        #endregion

        #region ToInt(string paraSourceString)
        /// <summary>
        /// 将字符串转换为整型
        /// 创建时间：20051113 
        /// </summary>
        /// <param name="paraSourceString">被转换的字符串</param>
        /// <returns>请求的值，“”时返回0</returns>
        public static int ToInt(string paraSourceString)
        {
            // Empty or whitespace-only text gives 0, and any other text is trimmed and parsed with
            // the current culture. Unlike IsInt, commas are not removed and nothing is caught. So
            // "1,234", "12.5" or an out-of-range value throws, and a null argument throws on Trim.
            return paraSourceString.Trim()==""?0:Convert.ToInt32(paraSourceString.Trim());
        }
        #endregion

        #region ToDecimal(string paraSourceString)
        /// <summary>
        /// 将字符串转换为decimal
        /// 创建时间：20051113
        /// </summary>
        /// <param name="paraSourceString">被转换的字符串</param>
        /// <returns>请求的值，“”时返回0</returns>
        public static decimal ToDecimal(string paraSourceString)
        {
            // Same contract as ToInt, but for decimal: blank text gives 0, and other text is
            // trimmed and parsed. Parse failures and a null argument reach the caller. Example: "
            // 3.5 " returns 3.5.
            return paraSourceString.Trim()==""?0:Convert.ToDecimal(paraSourceString.Trim());
        }

        /// <summary>
        /// 将字符串转换为decimal,且保留2位小数
        /// 创建时间：20080424
        /// </summary>
        /// <param name="paraSourceString">被转换的字符串</param>
        /// <returns>请求的值，“”时返回0</returns>
        public static decimal ToDecimalRound2(string paraSourceString)
        {            
            // Blank text is swapped for "0" before parsing. The value is then formatted with
            // "0.00" and parsed again, which rounds it to two places and leaves a scale of two.
            // Example: "2.346" formats as "2.35" and returns 2.35, and "7" returns 7.00.
            return Convert.ToDecimal(Convert.ToDecimal(paraSourceString.Trim() == "" ? "0" : paraSourceString.Trim()).ToString("0.00"));
        }

        /// <summary>
        /// 将Decimal转换为decimal,且保留2位小数
        /// 创建时间：20080518
        /// </summary>
        /// <param name="paraSourceDecimal">被转换的Decimal</param>
        /// <returns>保留2位小数的值</returns>
        public static decimal ToDecimalRound2(decimal paraSourceDecimal)
        {
            // Goes through a "0.00" string so the result has exactly two decimal places. The
            // formatting and the parse both use the current culture, so the decimal separator
            // matches. Example: 1.2 gives "1.20" and returns 1.20, and 3.14159 returns 3.14.
            return Convert.ToDecimal(paraSourceDecimal.ToString("0.00"));
        }
        #endregion

        #region 将汉字转换为全拼
        /// <summary>
        /// RetrieveSpellOfString
        /// </summary>
        /// <param name="strSource">strSource</param>
        /// <returns>字符串</returns>
        public string RetrieveSpellOfString(string strSource)
        {
            // Collects one output piece per input character, so an empty input returns this empty
            // string.
            string Myresult = "";
            // strSource must not be null, because Length is read without a check.
            for (int i = 0; i < strSource.Length; i++)
            {
                // Each one-character substring becomes its initial letter, or comes back unchanged
                // when it falls outside the ladder. The result therefore has one piece per UTF-16
                // char of the input.
                Myresult += RetrieveSpellOfFist(strSource.Substring(i, 1));
            }
            return Myresult;
        }
        #endregion

        #region 将汉字拼音转换为首拼
        /// <summary>
        /// RetrieveSpellOfFist
        /// </summary>
        /// <param name="strSource">strSource</param>
        /// <returns>普通字符串</returns>
        public string RetrieveSpellOfFist(string strSource)
        {
            // String.Compare without a comparison type uses the current culture's collation. Every
            // band below therefore depends on that culture sorting Chinese characters in pinyin
            // order. Text that sorts before "吖" is returned as it is, and so is an empty string. A
            // null argument compares as less than any string and comes back as null.
            if (String.Compare(strSource, "吖") < 0)
            {
                // Input below the first boundary is passed back unchanged.
                return strSource;
            }
            else
            {
                // Each test from here checks the next boundary. A character at or after the
                // previous boundary and before this one takes the letter of the band just ended.
                // The tests must stay in ascending order, because each branch relies on all the
                // earlier tests having failed.
                if (String.Compare(strSource, "八") < 0)
                {
                    // Band A covers characters from "吖" up to, but not including, "八".
                    return "A";
                }
                else
                {
                    if (String.Compare(strSource, "嚓") < 0)
                    {
                        // Band B ends where "嚓" starts band C.
                        return "B";
                    }
                    else
                    {
                        if (String.Compare(strSource, "咑") < 0)
                        {
                            return "C";
                        }
                        else
                        {
                            if (String.Compare(strSource, "妸") < 0)
                            {
                                // Band D runs from "咑" up to "妸", which starts the short E band.
                                return "D";
                            }
                            else
                            {
                                if (String.Compare(strSource, "发") < 0)
                                {
                                    return "E";
                                }
                                else
                                {
                                    if (String.Compare(strSource, "旮") < 0)
                                    {
                                        return "F";
                                    }
                                    else
                                    {
                                        if (String.Compare(strSource, "铪") < 0)
                                        {
                                            // Band G runs from "旮" up to "铪".
                                            return "G";
                                        }
                                        else
                                        {
                                            if (String.Compare(strSource, "讥") < 0)
                                            {
                                                return "H";
                                            }
                                            else
                                            {
                                                if (String.Compare(strSource, "咔") < 0)
                                                {
                                                    return "J";
                                                }
                                                else
                                                {
                                                    if (String.Compare(strSource, "垃") < 0)
                                                    {
                                                        return "K";
                                                    }
                                                    else
                                                    {
                                                        if (String.Compare(strSource, "嘸") < 0)
                                                        {
                                                            // Band L ends at "嘸", where M begins.
                                                            return "L";
                                                        }
                                                        else
                                                        {
                                                            if (String.Compare(strSource, "拏") < 0)
                                                            {
                                                                return "M";
                                                            }
                                                            else
                                                            {
                                                                if (String.Compare(strSource, "噢") < 0)
                                                                {
                                                                    return "N";
                                                                }
                                                                else
                                                                {
                                                                    if (String.Compare(strSource, "妑") < 0)
                                                                    {
                                                                        // Band O is bounded by "噢" and "妑".
                                                                        return "O";
                                                                    }
                                                                    else
                                                                    {
                                                                        if (String.Compare(strSource, "七") < 0)
                                                                        {
                                                                            return "P";
                                                                        }
                                                                        else
                                                                        {
                                                                            if (String.Compare(strSource, "亽") < 0)
                                                                            {
                                                                                // Band Q runs from "七" up to "亽", which opens band
                                                                                // R.
                                                                                return "Q";
                                                                            }
                                                                            else
                                                                            {
                                                                                if (String.Compare(strSource, "仨") < 0)
                                                                                {
                                                                                    return "R";
                                                                                }
                                                                                else
                                                                                {
                                                                                    if (String.Compare(strSource, "他") < 0)
                                                                                    {
                                                                                        // Band S runs from "仨" up to "他".
                                                                                        return "S";
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        if (String.Compare(strSource, "哇") < 0)
                                                                                        {
                                                                                            return "T";
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // There are no U or V bands: T is followed directly
                                                                                            // by W. Pinyin writes syllables that would begin
                                                                                            // with u or ü using W or Y.
                                                                                            if (String.Compare(strSource, "夕") < 0)
                                                                                            {
                                                                                                return "W";
                                                                                            }
                                                                                            else
                                                                                            {
                                                                                                if (String.Compare(strSource, "丫") < 0)
                                                                                                {
                                                                                                    return "X";
                                                                                                }
                                                                                                else
                                                                                                {
                                                                                                    if (String.Compare(strSource, "帀") < 0)
                                                                                                    {
                                                                                                        // Band Y runs from "丫" up to "帀", which starts band
                                                                                                        // Z.
                                                                                                        return "Y";
                                                                                                    }
                                                                                                    else
                                                                                                    {
                                                                                                        // Z is the last band, and its boundary closes the
                                                                                                        // ladder.
                                                                                                        if (String.Compare(strSource, "咗") < 0)
                                                                                                        {
                                                                                                            return "Z";
                                                                                                        }
                                                                                                        else
                                                                                                        {
                                                                                                            // Anything that sorts at or after "咗" is returned
                                                                                                            // unchanged, the same as input below the first
                                                                                                            // boundary.
                                                                                                            return strSource;
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        #endregion
    }
}
