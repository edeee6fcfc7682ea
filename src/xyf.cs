/*
 * Static holders for Word's Application and version, set when the add-in starts.
 */
namespace RalroDex
{
    public static class xyf
    {
        public static Microsoft.Office.Interop.Word.Application objWord;
        public static string sVersion;
    }
}
