// Stand-in for Word's enumerations (Microsoft.Office.Interop.Word): the members the add-in names, at Word's values.
namespace Microsoft.Office.Interop.Word
{
    /// <summary>
    /// Each enum defines only the members the add-in uses, where Word's enumerations define many
    /// more.
    /// </summary>
    public enum WdPageNumberAlignment { wdAlignPageNumberOutside = 4 }
    public enum WdParagraphAlignment { wdAlignParagraphCenter = 1, wdAlignParagraphJustify = 3 }
    public enum WdLineSpacing { wdLineSpaceSingle = 0, wdLineSpaceExactly = 4 }
    public enum WdVerticalAlignment { wdAlignVerticalTop = 0 }
    public enum WdAnimation { wdAnimationNone = 0 }
    public enum WdBaselineAlignment { wdBaselineAlignAuto = 4 }
    public enum WdColor { wdColorAutomatic = -16777216 }
    public enum WdGutterStyle { wdGutterPosLeft = 0 }
    public enum WdHeaderFooterIndex { wdHeaderFooterPrimary = 1 }
    public enum WdPageNumberStyle { wdPageNumberStyleNumberInDash = 57 }
    public enum WdViewType { wdPrintView = 3 }
    public enum WdReplace { wdReplaceAll = 2 }
    public enum WdBreakType { wdSectionBreakNextPage = 2 }
    public enum WdUnits { wdSection = 8 }
    public enum WdSeekView { wdSeekCurrentPageFooter = 10 }
    public enum WdBuiltinStyle { wdStyleNormal = -1 }
    public enum WdConstants { wdToggle = 9999998 }
    public enum WdUnderline { wdUnderlineNone = 0 }
    public enum WdOrientation { wdOrientPortrait = 0, wdOrientLandscape = 1 }
}
