/*
 * Translates a spreadsheet cell format string into a .NET format string, picking the rules by
 * whether the cell is marked as a number ("VALUE") or a date ("DATE"). A single method does the
 * whole job with one long if/else chain, and the first test that matches wins, so the order of the
 * tests decides the result. Numeric formats are matched by substring and date formats mostly by
 * exact equality. The class holds no state, so each call stands alone.
 */
using System;
using System.Linq;

namespace GdiPrt
{
    class PrtFormat
    {
        /// <summary>
        /// typ is compared with ==, so it must be exactly "VALUE" or "DATE", in that case; any
        /// other typ, null included, gives an empty string. When typ does match, fmt must not be
        /// null, because Contains or Equals is then called on it.
        /// </summary>
        public string ExcelFormatToFormat(string fmt, string typ)
        {
            string ret = "";
            if (typ == "VALUE")
            {
                // Tests run from most decimals down because each shorter pattern is a substring of
                // the longer ones. For example, "\#,##0.00" also occurs inside "\#,##0.0000", so
                // testing it first would turn a four-decimal format into C2.
                if (fmt.Contains("\\#,##0.0000"))
                {
                    // C4 is the .NET currency format with four decimals; the currency symbol and
                    // grouping come from the current culture, so under en-US 1234.5 gives
                    // "$1,234.5000".
                    ret = "C4";
                }
                else if (fmt.Contains("\\#,##0.000"))
                {
                    ret = "C3";
                }
                else if (fmt.Contains("\\#,##0.00"))
                {
                    ret = "C2";
                }
                else if (fmt.Contains("\\#,##0.0"))
                {
                    ret = "C1";
                }
                else if (fmt.Contains("\\#,##0"))
                {
                    ret = "C0";
                }
                else if (fmt.Contains("\\0.0000"))
                {
                    ret = "C4";
                }
                else if (fmt.Contains("\\0.000"))
                {
                    ret = "C3";
                }
                else if (fmt.Contains("\\0.00"))
                {
                    ret = "C2";
                }
                else if (fmt.Contains("\\0.0"))
                {
                    ret = "C1";
                }
                else if (fmt.Contains("\\0"))
                {
                    ret = "C0";
                }
                else if (fmt.Contains("#,##0.0000;△ #,##0.0000"))
                {
                    ret = "#,##0.0000;△ #,##0.0000";
                }
                else if (fmt.Contains("#,##0.0000;▲ #,##0.0000"))
                {
                    ret = "#,##0.0000;▲ #,##0.0000";
                }
                else if (fmt.Contains("#,##0.000;△ #,##0.000"))
                {
                    ret = "#,##0.000;△ #,##0.000";
                }
                else if (fmt.Contains("#,##0.000;▲ #,##0.000"))
                {
                    ret = "#,##0.000;▲ #,##0.000";
                }
                else if (fmt.Contains("#,##0.00;△ #,##0.00"))
                {
                    ret = "#,##0.00;△ #,##0.00";
                }
                else if (fmt.Contains("#,##0.00;▲ #,##0.00"))
                {
                    ret = "#,##0.00;▲ #,##0.00";
                }
                else if (fmt.Contains("#,##0.0;△ #,##0.0"))
                {
                    ret = "#,##0.0;△ #,##0.0";
                }
                else if (fmt.Contains("#,##0.0;▲ #,##0.0"))
                {
                    ret = "#,##0.0;▲ #,##0.0";
                }
                else if (fmt.Contains("#,##0;△ #,##0"))
                {
                    ret = "#,##0;△ #,##0";
                }
                else if (fmt.Contains("#,##0;▲ #,##0"))
                {
                    ret = "#,##0;▲ #,##0";
                }
                else if (fmt.Contains("\\0;▲ \\0"))
                {
                    ret = "C0";
                }
                else if (fmt.Contains("(#,##0.0000)"))
                {
                    // Both sections keep the decimals, e.g. 2.5 gives "2.5000" and -2.5 gives
                    // "(2.5000)".
                    ret = "#,##0.0000;(#,##0.0000)";
                }
                else if (fmt.Contains("(#,##0.000)"))
                {
                    ret = "#,##0.000;(#,##0.000)";
                }
                else if (fmt.Contains("(#,##0.00)"))
                {
                    ret = "#,##0.00;(#,##0.00)";
                }
                else if (fmt.Contains("(#,##0.0)"))
                {
                    ret = "#,##0.0;(#,##0.0)";
                }
                else if (fmt.Contains("(#,##0)"))
                {
                    ret = "#,##0;(#,##0)";
                }
                else if (fmt.Contains("\\0_);"))
                {
                    ret = "C0";
                }
                else if (fmt.Contains("\\0;"))
                {
                    ret = "C0";
                }
                else if (fmt.Contains("#,##0.0000"))
                {
                    ret = "#,##0.0000";
                }
                else if (fmt.Contains("#,##0.000"))
                {
                    ret = "#,##0.000";
                }
                else if (fmt.Contains("#,##0.00"))
                {
                    ret = "#,##0.00";
                }
                else if (fmt.Contains("#,##0.0"))
                {
                    ret = "#,##0.0";
                }
                else if (fmt.Contains("#,##0"))
                {
                    ret = "#,##0";
                }
                else if (fmt.Contains("#,###"))
                {
                    // "#,###" has no forced digit, so in .NET a zero value formats as an empty
                    // string.
                    ret = "#,###";
                }
                else if (fmt.Contains("0.0000"))
                {
                    ret = "#0.0000";
                }
                else if (fmt.Contains("0.000"))
                {
                    ret = "#0.000";
                }
                else if (fmt.Contains("0.00"))
                {
                    ret = "#0.00";
                }
                else if (fmt.Contains("0.0"))
                {
                    ret = "#0.0";
                }
                else if (fmt.Contains("#0"))
                {
                    ret = "#0";
                }
                else if (fmt.Contains("0;▲ 0"))
                {
                    // Negatives print as "▲ " followed by the absolute value, e.g. -5 gives "▲ 5".
                    ret = "0;▲ 0";
                }
                else if (fmt.Contains("0_);"))
                {
                    // The spreadsheet padding after the 0 is dropped and only the whole-number
                    // pattern is kept.
                    ret = "0";
                }
                else if (fmt.Contains("0;"))
                {
                    ret = "0";
                }
                else
                {
                    // Anything unmatched, an empty fmt included, falls back to "0", which rounds
                    // to a whole number: 1234.56 gives "1235".
                    ret = "0";
                }
            }
            else if (typ == "DATE")
            {
                // Only this date test uses Contains, so any format that holds "ge.m.d" with other
                // text around it takes this branch. Every later test needs an exact match,
                // including case.
                if (fmt.Contains("ge.m.d"))
                {
                    // Spreadsheet month "m" becomes .NET "M", because lowercase "m" means minutes
                    // in .NET date formats; the era year "e" becomes "y".
                    ret = "gy.M.d";
                }
                else if (fmt.Equals("ggge年m月d日"))
                {
                    // "g" is the .NET era specifier, so the era shows only under a calendar that
                    // has eras, such as the Japanese calendar; the era year "e" becomes "y".
                    ret = "ggy年M月d日";
                }
                else if (fmt.Equals("yyyy年m月d日"))
                {
                    ret = "yyyy年M月d日";
                }
                else if (fmt.Equals("yyyy年m月"))
                {
                    ret = "yyyy年M月";
                }
                else if (fmt.Equals("m月d日"))
                {
                    ret = "M月d日";
                }
                else if (fmt.Equals("yyyy/m/d"))
                {
                    ret = "yyyy/M/d";
                }
                else if (fmt.Equals("yyyy/m/d h:mm AM/PM"))
                {
                    // AM/PM becomes the .NET designator tt, paired with h for the 12-hour clock.
                    ret = "yyyy/M/d h:mm tt";
                }
                else if (fmt.Equals("yyyy/m/d h:mm"))
                {
                    // Without AM/PM the hour is on the 24-hour clock, .NET "H".
                    ret = "yyyy/M/d H:mm";
                }
                else if (fmt.Equals("m/d"))
                {
                    ret = "M/d";
                }
                else if (fmt.Equals("m/d/yy"))
                {
                    ret = "M/d/yy";
                }
                else if (fmt.Equals("mm/dd/yy"))
                {
                    ret = "MM/dd/yy";
                }
                else if (fmt.Equals("d-mmm"))
                {
                    ret = "d-MMM";
                }
                else if (fmt.Equals("d-mmm-yy"))
                {
                    ret = "d-MMM-yy";
                }
                else if (fmt.Equals("d-mme-yy"))
                {
                    // Maps to MMMM, the full month name, whereas mmm in the neighbouring branches
                    // gives the abbreviated MMM.
                    ret = "d-MMMM-yy";
                }
                else if (fmt.Equals("mmm-yy"))
                {
                    ret = "MMM-yy";
                }
                else if (fmt.Equals("mmmm-yy"))
                {
                    ret = "MMMM-yy";
                }
                else if (fmt.Equals("m"))
                {
                    // A lone "m" gives the abbreviated month name, not a month number.
                    ret = "MMM";
                }
                else if (fmt.Equals(""))
                {
                    // An empty date format defaults to a two-digit month and day, so month 3, day
                    // 5 gives "03/05".
                    ret = "MM/dd";
                }
                else
                {
                    // Unlisted date formats return the same empty string as an unknown typ, so the
                    // result alone doesn't tell the two cases apart.
                    ret = "";
                }
            }
            else
            {
                ret = "";
            }

            return ret;
        }
    }
}
