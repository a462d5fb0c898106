// スタンドイン: Microsoft.Office.Interop.Excel は NuGet で配布されていないため、
// PrtDraw が使う二つの列挙型だけを Excel の公開値で置いています（様式ファイルの LINEX/LINEY
// 第1・第2項目がこの値を持ちます）。Excel 本体ではありません。
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle
    {
        xlContinuous = 1,
        xlDash = -4115,
        xlDashDot = 4,
        xlDashDotDot = 5,
        xlDot = -4118,
        xlDouble = -4119,
        xlSlantDashDot = 13
    }

    public enum XlBorderWeight
    {
        xlHairline = 1,
        xlThin = 2,
        xlMedium = -4138,
        xlThick = 4
    }
}
