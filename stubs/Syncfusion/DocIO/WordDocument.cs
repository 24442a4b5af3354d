// Stand-in for the Syncfusion library, written from this program's callers.
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Syncfusion.DocIO.DLS
{
    /// <summary>A Word document of sections holding paragraphs of pictures, saved as .docx through Open XML.</summary>
    public class WordDocument
    {
        public List<WSection> Sections { get; } = new List<WSection>();

        public WSection LastSection => Sections.LastOrDefault();

        public WSection AddSection()
        {
            var s = new WSection();
            Sections.Add(s);
            return s;
        }

        public void Save(string fileName)
        {
            using (var doc = WordprocessingDocument.Create(fileName, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                var body = new W.Body();
                main.Document = new W.Document(body);
                uint id = 0;
                for (int i = 0; i < Sections.Count; i++)
                {
                    var s = Sections[i];
                    W.Paragraph ultimo = null;
                    foreach (var p in s.Paragraphs)
                    {
                        ultimo = new W.Paragraph();
                        foreach (var img in p.Pictures)
                        {
                            var part = main.AddImagePart(ImagePartType.Png);
                            using (var ms = new System.IO.MemoryStream(img.ImageBytes))
                                part.FeedData(ms);
                            ultimo.AppendChild(new W.Run(Imagen(main.GetIdOfPart(part), ++id, img)));
                        }
                        body.AppendChild(ultimo);
                    }
                    var props = Propiedades(s);
                    if (i == Sections.Count - 1)
                        body.AppendChild(props);
                    else
                    {
                        if (ultimo == null) body.AppendChild(ultimo = new W.Paragraph());
                        ultimo.PrependChild(new W.ParagraphProperties(props));
                    }
                }
                main.Document.Save();
            }
        }

        private static W.SectionProperties Propiedades(WSection s)
        {
            var ps = s.PageSetup;
            uint Tw(float pt) => (uint)(pt * 20);
            return new W.SectionProperties(
                new W.PageSize
                {
                    Width = Tw(ps.PageSize.Width), Height = Tw(ps.PageSize.Height),
                    Orient = ps.Orientation == PageOrientation.Landscape ? W.PageOrientationValues.Landscape : W.PageOrientationValues.Portrait
                },
                new W.PageMargin
                {
                    Left = Tw(ps.Margins.Left), Right = Tw(ps.Margins.Right),
                    Top = (int)Tw(ps.Margins.Top), Bottom = (int)Tw(ps.Margins.Bottom), Header = 0, Footer = 0, Gutter = 0
                });
        }

        private static W.Drawing Imagen(string relId, uint id, WPicture img)
        {
            long cx = (long)(img.Width * 12700), cy = (long)(img.Height * 12700);
            var xml =
                "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\">" +
                "<wp:inline distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\">" +
                $"<wp:extent cx=\"{cx}\" cy=\"{cy}\"/><wp:docPr id=\"{id}\" name=\"Imagen {id}\"/>" +
                "<a:graphic xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\">" +
                "<a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                "<pic:pic xmlns:pic=\"http://schemas.openxmlformats.org/drawingml/2006/picture\">" +
                $"<pic:nvPicPr><pic:cNvPr id=\"{id}\" name=\"Imagen {id}.png\"/><pic:cNvPicPr/></pic:nvPicPr>" +
                $"<pic:blipFill><a:blip r:embed=\"{relId}\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"/><a:stretch><a:fillRect/></a:stretch></pic:blipFill>" +
                $"<pic:spPr><a:xfrm><a:off x=\"0\" y=\"0\"/><a:ext cx=\"{cx}\" cy=\"{cy}\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></pic:spPr>" +
                "</pic:pic></a:graphicData></a:graphic></wp:inline></w:drawing>";
            return new W.Drawing(xml);
        }
    }
}
