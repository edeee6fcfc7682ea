/*
 * Drives the add-in through the stub Word host. Each test builds an in-memory document with Start,
 * which must come first, clicks ribbon buttons by id with Click, and compares each paragraph's
 * Describe line with strings built from Normal. One test instead runs the host in its own process
 * and reads what it prints.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Office.Core;
using Microsoft.Office.Tools.Word;
using Word;
using Xunit;

namespace RalroDex.Tests
{
    // One class, so that the tests, which share xyf, run one at a time.
    public class RibbonTests
    {
        /// <summary>
        /// Describe's line for an untouched stub paragraph: LineSpacingRule 0 prints as
        /// wdLineSpaceSingle, and the trailing space separates the fields from the paragraph text.
        /// </summary>
        private const string Normal = "wdOrientPortrait 宋体/宋体/宋体/宋体 10.5 bold=0 wdAlignParagraphJustify wdLineSpaceSingle 12 indent=0 ";
        private Microsoft.Office.Interop.Word.Application app;
        private IRibbonExtensibility ribbon;
        private XElement ui;
        /// <summary>
        /// Counts the forms closed by Click's timer, summed over all of a test's clicks; xUnit
        /// makes a new instance for each test, so each test starts at zero.
        /// </summary>
        private int boxes;

        /// <summary>
        /// AddIn.Start sets xyf through the add-in's Startup handler and returns its ribbon;
        /// Host.Load then parses the ribbon XML and runs its onLoad and loadImage callbacks.
        /// </summary>
        private void Start(string version, params string[] lines)
        {
            app = new Microsoft.Office.Interop.Word.Application(version, lines);
            ribbon = AddIn.Start(typeof(ThisAddIn).Assembly, app);
            ui = Host.Load(ribbon);
        }

        private string[] Click(params string[] ids)
        {
            // A WinForms timer ticks only while a message loop runs, as it does while a clicked
            // action shows a modal form. Each tick closes and counts every open form, so no form
            // can stall the test.
            using (var timer = new Timer { Interval = 100, Enabled = true })
            {
                timer.Tick += (s, e) => System.Windows.Forms.Application.OpenForms.Cast<Form>().ToList().ForEach(f => { f.Close(); boxes++; });
                Array.ForEach(ids, id => Host.Click(ribbon, ui, id));
            }
            return app.ActiveDocument.Paragraphs.Select(Host.Describe).ToArray();
        }

        /// <summary>
        /// Only the last font name is swapped: Styled("黑体 16 bold=0", "x") gives ...宋体/宋体/宋体/黑体 16
        /// bold=0 ... x, leaving the other three names at 宋体.
        /// </summary>
        private static string Styled(string font, string rest) => Normal.Replace("宋体 10.5 bold=0", font) + rest;

        [Fact]
        public void RibbonLoadsForEachWordVersion()
        {
            foreach (var (version, schema) in new[] { ("12.0", "2006/01"), ("16.0", "2009/07") })
            {
                Start(version, "");
                Assert.Equal($"http://schemas.microsoft.com/office/{schema}/customui", ui.Name.NamespaceName);
                // Every public Ribbon1 method whose first parameter is an IRibbonControl must
                // match one onAction attribute; sorting both lists ignores order but still counts
                // duplicates.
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
            var word = Process.Start(new ProcessStartInfo("mono", $"Word.exe RalroDex.dll {document} b61 b62") { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, RedirectStandardOutput = true, UseShellExecute = false });
            string output = word.StandardOutput.ReadToEnd();
            word.WaitForExit();
            Assert.Equal(0, word.ExitCode);
            Assert.Equal(2, Regex.Matches(output, "open www.writing-tools.example").Count);
        }

        [Fact]
        public void PageSetupAndB52RunWordsBuiltInControls()
        {
            Start("16.0", "正文");
            var output = new StringWriter();
            Console.SetOut(output);
            // The stub's FindControl echoes the Id it is asked for and Execute prints it, so b12
            // must run control 247 and then b52 must run control 2384.
            Click("b12", "b52");
            Assert.Matches(@"^Word ran built-in control 247\s+Word ran built-in control 2384\s+$", output.ToString());
        }

        [Fact]
        public void LandscapeSectionIsFencedOffAtTheInsertionPoint()
        {
            Start("16.0", "后文");
            // The insertion point starts at paragraph 0, position 0, so the paragraph becomes 前文后文
            // with the insertion point between the two words.
            app.Selection.TypeText("前文");
            Click("b13");
            app.Selection.TypeText("表");
            Assert.Equal(new[] { Normal + "前文", Normal.Replace("Portrait", "Landscape") + "表", Normal + "后文" }, Click());
        }

        [Fact]
        public void BodyTextSetsEveryParagraphAndSaysSo()
        {
            Start("16.0", "标题", "正文");
            // Paragraphs starting at indents of 5 and 0 must both end at 2.
            app.ActiveDocument.Paragraphs[1].IndentFirstLineCharWidth(5);
            var body = Normal.Replace("宋体/宋体/宋体/宋体 10.5", "仿宋/Times New Roman/Times New Roman/Times New Roman 16").Replace("Single 12 indent=0", "Exactly 28.5 indent=2");
            Assert.Equal(new[] { body + "标题", body + "正文" }, Click("b21"));
            Assert.Equal(1, boxes);
        }

        [Fact]
        public void DeleteSpacesRemovesOnlyAsciiSpaces()
        {
            // The first line holds an ASCII space and an ideographic space; only the ASCII space
            // may be removed.
            Start("16.0", "关于 印发　通知", "a b c");
            Assert.Equal(new[] { Normal + "关于印发　通知", Normal + "abc" }, Click("b22"));
        }

        [Fact]
        public void ClearFormattingTurnsEveryParagraphBackToNormal()
        {
            Start("16.0", "标题", "正文");
            // The stub's ClearFormatting resets only paragraphs First to Last, so both paragraphs
            // returning to Normal means b25 clears a selection spanning both.
            Assert.Equal(new[] { Normal + "标题", Normal + "正文" }, Click("b31", "b34", "b21", "b25"));
        }

        [Fact]
        public void TitleAndSubtitleStyles()
        {
            Start("16.0", "标题", "副标题");
            Click("b31");
            app.ActiveDocument.Paragraphs[1].Range.Select();
            string centred(string font, string text) => Styled(font, text).Replace("Justify", "Center");
            Assert.Equal(new[] { centred("方正小标宋简体 22 bold=0", "标题"), centred("楷体 16 bold=-1", "副标题") }, Click("b32"));
            // A second b32 must bring bold back to 0, as wdToggle does in the stub's Bold setter.
            Assert.Equal(centred("楷体 16 bold=0", "副标题"), Click("b32")[1]);
        }

        [Fact]
        public void HeadingLevelsSetFontAndIndentTwoCharacters()
        {
            foreach (var (id, font) in new[] { ("b33", "黑体 16 bold=0"), ("b34", "楷体 16 bold=-1"), ("b35", "仿宋 16 bold=-1"), ("b36", "仿宋 16 bold=0") })
            {
                Start("16.0", "标题");
                app.ActiveDocument.Paragraphs[0].IndentFirstLineCharWidth(5);
                Assert.Equal(Styled(font, "标题").Replace("indent=0", "indent=2"), Click(id)[0]);
            }
        }

        [Fact]
        public void HeadingNumbersInsertTheTagInTheLevelsFont()
        {
            foreach (var (id, font, tag) in new[] { ("b41", "黑体 16 bold=0", "一、"), ("b42", "楷体 16 bold=-1", "（一）"), ("b43", "仿宋 16 bold=-1", "1."), ("b44", "仿宋 16 bold=0", "（1）") })
            {
                Start("16.0", "标题");
                // TypeText inserts at position 0, so the tag must come before the existing text.
                Assert.Equal(Styled(font, tag + "标题"), Click(id)[0]);
            }
        }

        [Fact]
        public void InsertTextGoesBeforeTheSelection()
        {
            Start("16.0", "关于", "通知");
            // Selects both paragraphs at position 0; the stub's TypeText writes into the first
            // selected paragraph, at its start.
            app.ActiveDocument.Content.Select();
            Assert.Equal(new[] { Normal + "附件：关于", Normal + "通知" }, Click("b53"));
        }
    }
}
