// Stand-in for Word's object model (Microsoft.Office.Interop.Word): a document held in memory, a paragraph a line.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Word
{
    public class _Application
    {
        public string Version;
        public Document ActiveDocument;
        public CommandBars CommandBars = new CommandBars();
        public Selection Selection => ActiveDocument.Selection;
        public Application Application => (Application)this;
    }

    public class Application : _Application
    {
        public Application(string version, params string[] lines)
        {
            Version = version;
            ActiveDocument = new Document(lines);
        }
    }

    public class Document
    {
        public List<Paragraph> Paragraphs = new List<Paragraph>();
        internal Selection Selection;

        internal Document(string[] lines)
        {
            var setup = new PageSetup();
            foreach (var line in lines.DefaultIfEmpty(""))
            {
                Paragraphs.Add(new Paragraph { Document = this, Text = line, PageSetup = setup });
            }
            Selection = new Selection(this);
        }

        public Range Content => new Range(this, 0, Paragraphs.Count - 1);
    }

    public class PageSetup
    {
        public WdOrientation Orientation;
    }

    public class Font
    {
        /// <summary>
        /// In this stub every new font starts at 宋体 10.5; in Word, text takes its font from the
        /// document's styles.
        /// </summary>
        public string Name = "宋体", NameFarEast = "宋体", NameAscii = "宋体", NameOther = "宋体";
        public float Size = 10.5F;
        private int bold;

        public int Bold
        {
            get { return bold; }
            set { bold = value != (int)WdConstants.wdToggle ? value : bold == 0 ? -1 : 0; }
        }

        internal Font Copy() => (Font)MemberwiseClone();
    }

    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment = WdParagraphAlignment.wdAlignParagraphJustify;
        public WdLineSpacing LineSpacingRule;
        public float LineSpacing = 12;
        public float CharacterUnitFirstLineIndent;

        public void IndentFirstLineCharWidth(int Count)
        {
            CharacterUnitFirstLineIndent = Math.Max(0, CharacterUnitFirstLineIndent + Count);
        }
    }

    public class Paragraph : ParagraphFormat
    {
        internal Document Document;
        internal string Text;
        internal Font Font = new Font();
        internal PageSetup PageSetup;

        public Range Range => new Range(Document, Document.Paragraphs.IndexOf(this), Document.Paragraphs.IndexOf(this));

        internal Paragraph Split(int position)
        {
            var next = (Paragraph)MemberwiseClone();
            next.Text = Text.Substring(position);
            next.Font = Font.Copy();
            Text = Text.Substring(0, position);
            return next;
        }
    }

    public class Range
    {
        private readonly Document document;
        private readonly int first, last;

        internal Range(Document document, int first, int last)
        {
            this.document = document;
            this.first = first;
            this.last = last;
        }

        /// <summary>
        /// Only the first paragraph's font is returned, so setting it formats that paragraph alone;
        /// Word's Range.Font covers the whole range.
        /// </summary>
        public Font Font => document.Paragraphs[first].Font;
        public Find Find => new Find { Paragraphs = document.Paragraphs.GetRange(first, last - first + 1) };

        public void Select()
        {
            document.Selection.First = first;
            document.Selection.Last = last;
            document.Selection.Position = 0;
        }
    }

    public class Find
    {
        internal List<Paragraph> Paragraphs;

        /// <summary>
        /// Only a replace-all does anything here: it matches case-sensitively, ignores every other
        /// option and returns nothing, whereas Word's Find.Execute returns whether the text was
        /// found.
        /// </summary>
        public void Execute(object FindText, object MatchCase, object MatchWholeWord, object MatchWildcards, object MatchSoundsLike, object MatchAllWordForms, object Forward, object Wrap, object Format, object ReplaceWith, object Replace)
        {
            if (Replace is WdReplace.wdReplaceAll)
            {
                Paragraphs.ForEach(p => p.Text = p.Text.Replace((string)FindText, (string)ReplaceWith));
            }
        }
    }
}
