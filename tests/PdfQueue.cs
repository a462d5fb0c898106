using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Tests
{
    // CUPS-PDF の印刷待ち: 印刷の後にできた PDF を待ち、pdftotext と pdfinfo で読む
    static class PdfQueue
    {
        static readonly string Dir = Path.Combine(Environment.GetEnvironmentVariable("HOME") ?? "/root", "PDF");

        public static string WaitForPdf(DateTime since)
        {
            for (int i = 0; i < 120; i++)
            {
                if (Directory.Exists(Dir))
                {
                    var f = new DirectoryInfo(Dir).GetFiles("*.pdf")
                        .Where(x => x.LastWriteTimeUtc >= since.ToUniversalTime())
                        .OrderByDescending(x => x.LastWriteTimeUtc).FirstOrDefault();
                    if (f != null && Run("pdfinfo", f.FullName).Contains("Pages:"))
                        return f.FullName;
                }
                Thread.Sleep(500);
            }
            throw new TimeoutException("no PDF in " + Dir);
        }

        public static string Text(string pdf) { return Run("pdftotext", "-layout " + pdf + " -"); }

        // 語の上端（ポイント、ページの上から）
        public static double WordTop(string pdf, string word)
        {
            var m = System.Text.RegularExpressions.Regex.Match(Run("pdftotext", "-bbox " + pdf + " -"), "yMin=\"([0-9.]+)\"[^>]*>" + word + "<");
            return double.Parse(m.Groups[1].Value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static int Pages(string pdf)
        {
            string line = Run("pdfinfo", pdf).Split('\n').First(l => l.StartsWith("Pages:"));
            return int.Parse(line.Substring(6).Trim());
        }

        public static string Run(string cmd, string args)
        {
            var p = Process.Start(new ProcessStartInfo(cmd, args) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return o;
        }
    }
}
