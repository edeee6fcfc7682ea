// Stand-in for Word's Selection: an insertion point, or the run of paragraphs that a range selected.
namespace Microsoft.Office.Interop.Word
{
    public class Selection
    {
        private readonly Document document;
        internal int First, Last, Position;

        internal Selection(Document document)
        {
            this.document = document;
        }

        private Paragraph Paragraph => document.Paragraphs[First];
        public Font Font => Paragraph.Font;
        public ParagraphFormat ParagraphFormat => Paragraph;
        public PageSetup PageSetup => Paragraph.PageSetup;

        public void Collapse()
        {
            Last = First;
        }

        public void ClearFormatting()
        {
            for (int i = First; i <= Last; i++)
            {
                var old = document.Paragraphs[i];
                document.Paragraphs[i] = new Paragraph { Document = document, Text = old.Text, PageSetup = old.PageSetup };
            }
        }

        public void TypeText(string Text)
        {
            Paragraph.Text = Paragraph.Text.Insert(Position, Text);
            Position += Text.Length;
        }

        /// <summary>
        /// Type is ignored: every call splits the paragraph into a new section that copies the
        /// orientation, whereas Word inserts whichever break Type names.
        /// </summary>
        public void InsertBreak(WdBreakType Type)
        {
            var old = PageSetup;
            var setup = new PageSetup { Orientation = old.Orientation };
            document.Paragraphs.Insert(First + 1, Paragraph.Split(Position));
            for (int i = First + 1; i < document.Paragraphs.Count && document.Paragraphs[i].PageSetup == old; i++)
            {
                document.Paragraphs[i].PageSetup = setup;
            }
            First = Last = First + 1;
            Position = 0;
        }

        // As in Word, a step back from inside a section stops at its start.
        public void Move(WdUnits Unit, int Count)
        {
            for (; Count < 0; Count++)
            {
                if (Position == 0 && First > 0)
                {
                    First--;
                }
                while (First > 0 && document.Paragraphs[First - 1].PageSetup == Paragraph.PageSetup)
                {
                    First--;
                }
                Position = 0;
            }
            Last = First;
        }
    }
}
