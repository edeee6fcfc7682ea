// Host example: does Word's part in starting the add-in and clicking its ribbon buttons, on the stand-in document.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;

namespace Word
{
    /// <summary>
    /// The host passes this to onLoad as the IRibbonUI and to actions as the control. Office's
    /// IRibbonUI also has invalidation methods, and its IRibbonControl has a Context, which this
    /// stub lacks.
    /// </summary>
    public class RibbonControl : IRibbonControl, IRibbonUI
    {
        public string Id { get; set; }
        public string Tag { get; set; }
    }

    public static class Host
    {
        public static void Main(string[] args)
        {
            var app = new Application(Environment.GetEnvironmentVariable("WORD_VERSION") ?? "16.0", File.ReadAllLines(args[1]));
            var ribbon = AddIn.Start(Assembly.LoadFrom(args[0]), app);
            var ui = Load(ribbon);
            foreach (var step in args.Skip(2))
            {
                if (int.TryParse(step, out int paragraph))
                {
                    app.ActiveDocument.Paragraphs[paragraph - 1].Range.Select();
                    app.Selection.Collapse();
                }
                else
                {
                    Click(ribbon, ui, step);
                }
            }
            if (args.Length == 2)
            {
                foreach (var button in ui.Descendants(ui.Name.Namespace + "button"))
                {
                    Console.WriteLine(button.Attribute("id").Value + " " + button.Attribute("label").Value);
                }
            }
            app.ActiveDocument.Paragraphs.ForEach(p => Console.WriteLine(Describe(p)));
        }

        public static XElement Load(IRibbonExtensibility ribbon)
        {
            var ui = XElement.Parse(ribbon.GetCustomUI("Microsoft.Word.Document"));
            Call(ribbon, ui.Attribute("onLoad").Value, new RibbonControl());
            foreach (var image in ui.Descendants().Attributes("image"))
            {
                Call(ribbon, ui.Attribute("loadImage").Value, image.Value);
            }
            return ui;
        }

        public static void Click(IRibbonExtensibility ribbon, XElement ui, string id)
        {
            var button = ui.Descendants().FirstOrDefault(e => (string)e.Attribute("id") == id);
            if (button == null)
            {
                Console.WriteLine("No button " + id);
                return;
            }
            Call(ribbon, button.Attribute("onAction").Value, new RibbonControl { Id = id, Tag = (string)button.Attribute("tag") });
        }

        public static string Describe(Paragraph p)
        {
            var f = p.Font;
            return $"{p.PageSetup.Orientation} {f.NameFarEast}/{f.NameAscii}/{f.NameOther}/{f.Name} {f.Size} bold={f.Bold} {p.Alignment} {p.LineSpacingRule} {p.LineSpacing} indent={p.CharacterUnitFirstLineIndent} {p.Text}";
        }

        private static void Call(object target, string method, object argument)
        {
            target.GetType().GetMethod(method).Invoke(target, new[] { argument });
        }
    }
}
