using System;
using System.Globalization;

namespace CalcLib
{
    /// <summary>
    /// CALC 行の式（第15項目）をデータ行に対して計算する。
    /// 数値、[n]（n 番目のデータ項目、空は 0）、+ - * /、括弧が使える。
    /// </summary>
    public class ElledorCalc
    {
        string expr;
        string[] cols;
        int pos;

        /// <summary>
        /// 結果を数値の文字列で返す（書式は呼び出し側）。計算できないときは ""。
        /// </summary>
        public string calcRetStr(string expr, string row)
        {
            this.expr = expr.Replace(" ", "");
            this.cols = row.Split(',');
            this.pos = 0;
            try
            {
                double result = Sum();
                if (pos != this.expr.Length || double.IsNaN(result) || double.IsInfinity(result))
                    return "";
                return result.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return "";
            }
        }

        // 加減
        double Sum()
        {
            double value = Product();
            while (pos < expr.Length && (expr[pos] == '+' || expr[pos] == '-'))
            {
                char op = expr[pos++];
                double right = Product();
                value = op == '+' ? value + right : value - right;
            }
            return value;
        }

        // 乗除
        double Product()
        {
            double value = Factor();
            while (pos < expr.Length && (expr[pos] == '*' || expr[pos] == '/'))
            {
                char op = expr[pos++];
                double right = Factor();
                value = op == '*' ? value * right : value / right;
            }
            return value;
        }

        // 数値、[n]、括弧、単項の符号
        double Factor()
        {
            if (pos >= expr.Length)
                throw new FormatException();
            char c = expr[pos];
            if (c == '-' || c == '+')
            {
                pos++;
                double value = Factor();
                return c == '-' ? -value : value;
            }
            if (c == '(')
            {
                pos++;
                double value = Sum();
                if (pos >= expr.Length || expr[pos] != ')')
                    throw new FormatException();
                pos++;
                return value;
            }
            if (c == '[')
            {
                int close = expr.IndexOf(']', pos);
                if (close < 0)
                    throw new FormatException();
                int col = int.Parse(expr.Substring(pos + 1, close - pos - 1), NumberStyles.None, CultureInfo.InvariantCulture);
                pos = close + 1;
                if (col < 1 || col > cols.Length)
                    throw new FormatException();
                string text = cols[col - 1].Trim();
                if (text.Length == 0)
                    return 0;
                return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture);
            }
            int start = pos;
            while (pos < expr.Length && (char.IsDigit(expr[pos]) || expr[pos] == '.'))
                pos++;
            return double.Parse(expr.Substring(start, pos - start), NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture);
        }
    }
}
