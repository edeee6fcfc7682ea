using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Word;
using Microsoft.Office.Tools.Word;
using Word;
using Xunit;

namespace RalroDex.Tests
{
    // One class, so that the tests, which share xyf, run one at a time.
    public class RibbonTests
    {
        private Application app;
        private IRibbonExtensibility ribbon;
        private XElement ui;

        private void Start(string version, params string[] lines)
        {
            app = new Application(version, lines);
            ribbon = AddIn.Start(typeof(ThisAddIn).Assembly, app);
            ui = Host.Load(ribbon);
        }

        [Fact]
        public void RibbonLoadsForEachWordVersion()
        {
            foreach (var (version, schema) in new[] { ("12.0", "2006/01"), ("16.0", "2009/07") })
            {
                Start(version, "");
                Assert.Equal($"http://schemas.microsoft.com/office/{schema}/customui", ui.Name.NamespaceName);
                var actions = typeof(Ribbon1).GetMethods().Where(m => m.GetParameters().FirstOrDefault()?.ParameterType == typeof(IRibbonControl));
                Assert.Equal(actions.Select(m => m.Name).OrderBy(n => n), ui.Descendants().Attributes("onAction").Select(a => a.Value).OrderBy(n => n));
            }
            Assert.IsType<Bitmap>(((Ribbon1)ribbon).BeginLoad("biglogo"));
        }

        [Fact]
        public void WebsiteButtonsAskTheShellToOpenTheSite()
        {
            string document = Path.GetTempFileName();
            File.WriteAllText(document, "正文");
            var start = new ProcessStartInfo("mono", $"Word.exe RalroDex.dll {document} b61 b62") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, RedirectStandardOutput = true, UseShellExecute = false };
            var word = Process.Start(start);
            string output = word.StandardOutput.ReadToEnd();
            word.WaitForExit();
            Assert.Equal(0, word.ExitCode);
            Assert.Equal(2, Regex.Matches(output, "open www.writing-tools.example").Count);
        }
    }
}
