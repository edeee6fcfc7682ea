/*
 * Reads resources embedded in the assembly anew on every property access: two XML texts come back
 * as strings and the logo as a new Bitmap, each found by its manifest name.
 */
using System.Drawing;
using System.IO;

namespace RalroDex.My.Resources
{
    internal static class Resource1
    {
        internal static string _2010 => Text("2010.xml");
        internal static string _2007 => Text("2007.xml");
        internal static Bitmap biglogo => new Bitmap(typeof(Resource1).Assembly.GetManifestResourceStream("biglogo.png"));

        private static string Text(string name)
        {
            using (var reader = new StreamReader(typeof(Resource1).Assembly.GetManifestResourceStream(name)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
