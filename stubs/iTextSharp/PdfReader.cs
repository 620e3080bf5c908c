// Stand-in for iTextSharp's PdfReader and PdfTextExtractor (not served on NuGet): only the members
// Print Delivery Order calls, handing the work on to PdfPig.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf
{
    public class PdfReader
    {
        internal PdfDocument Document { get; private set; }

        public PdfReader(Stream stream)
        {
            using (MemoryStream memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                Document = PdfDocument.Open(memory.ToArray());
            }
        }

        public int NumberOfPages
        {
            get { return Document.NumberOfPages; }
        }

        public void Close()
        {
            Document.Dispose();
        }
    }
}

namespace iTextSharp.text.pdf.parser
{
    public static class PdfTextExtractor
    {
        /// <summary>
        /// The page's text in reading order: words that share a baseline make one line, lines run
        /// from the top of the page down and are joined by "\n".
        /// </summary>
        public static string GetTextFromPage(iTextSharp.text.pdf.PdfReader reader, int pageNumber)
        {
            Page page = reader.Document.GetPage(pageNumber);
            List<List<Word>> lines = new List<List<Word>>();

            foreach (Word word in page.GetWords().OrderByDescending(w => w.BoundingBox.Bottom))
            {
                List<Word> line = lines.LastOrDefault();
                if (line != null && Math.Abs(line[0].BoundingBox.Bottom - word.BoundingBox.Bottom) < word.BoundingBox.Height / 2)
                {
                    line.Add(word);
                }
                else
                {
                    lines.Add(new List<Word> { word });
                }
            }

            return string.Join("\n", lines.Select(l => string.Join(" ", l.OrderBy(w => w.BoundingBox.Left).Select(w => w.Text))));
        }
    }
}
