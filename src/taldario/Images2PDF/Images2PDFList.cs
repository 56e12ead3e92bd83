/*
 * Parses an Images2PDF list file with XmlDocument into a header and a list of Image objects.
 * LoadHeader and LoadImages each load and parse the whole file again through LoadDocument, so a
 * caller that checks the version first reads the file twice. LoadImages builds one Image per image
 * element, in file order, filling each field from the child element of the same name or from a
 * fallback when that child is absent.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;

namespace taldario.Images2PDF
{
    public class Images2PDFListHeader
    {
        public Version images2PDFListVersion;
    }

    /// <summary>
    /// Reads an Images2PDF list file: an XML element Images2PDFList with the attribute version,
    /// holding one element image for each picture, whose child elements are the fields of Image.
    /// A field that is left out keeps the value a new Image has.
    /// </summary>
    public class Images2PDFList
    {
        /// <summary>
        /// Throws XmlException for a file that isn't XML, and another exception for a missing or
        /// unreadable version.
        /// </summary>
        public Images2PDFListHeader LoadHeader(string fileName)
        {
            Images2PDFListHeader header = new Images2PDFListHeader();
            header.images2PDFListVersion = new Version(LoadDocument(fileName).DocumentElement.GetAttribute("version"));
            return header;
        }

        public List<Image> LoadImages(string fileName)
        {
            List<Image> images = new List<Image>();
            // SelectNodes("image") matches only direct children of the root, so image elements
            // nested deeper are not read.
            foreach (XmlElement element in LoadDocument(fileName).DocumentElement.SelectNodes("image"))
            {
                Image image = new Image();
                image.fileName = Read(element, "fileName") ?? image.fileName;
                // Only a missing child takes the fallback. A child that is present but not a
                // number, a bool or an enum member name makes its Parse call throw, and LoadImages
                // then returns no list at all. Enum.Parse here is case-sensitive, so "portrait"
                // fails where "Portrait" works.
                image.fileSize = Int64.Parse(Read(element, "fileSize") ?? "0", CultureInfo.InvariantCulture);
                image.frameIndex = Int32.Parse(Read(element, "frameIndex") ?? "0", CultureInfo.InvariantCulture);
                image.framesCount = Int32.Parse(Read(element, "framesCount") ?? "1", CultureInfo.InvariantCulture);
                image.width = Int32.Parse(Read(element, "width") ?? "0", CultureInfo.InvariantCulture);
                image.height = Int32.Parse(Read(element, "height") ?? "0", CultureInfo.InvariantCulture);
                image.paperSize = (PaperSize)Enum.Parse(typeof(PaperSize), Read(element, "paperSize") ?? "Original");
                image.paperOrientation = (PaperOrientation)Enum.Parse(typeof(PaperOrientation), Read(element, "paperOrientation") ?? "Portrait");
                image.cutLines = (CutLines)Enum.Parse(typeof(CutLines), Read(element, "cutLines") ?? "No");
                image.isChecked = Boolean.Parse(Read(element, "isChecked") ?? "True");
                image.useBorders = Boolean.Parse(Read(element, "useBorders") ?? "False");
                image.rotation = Int32.Parse(Read(element, "rotation") ?? "0", CultureInfo.InvariantCulture);
                string color = Read(element, "backgroundColor");
                if (color != null)
                    image.backgroundColor = ColorTranslator.FromHtml(color);
                // The margins are attributes of borders, not child elements. When that element is
                // present, each of the four attributes must hold an invariant-culture number,
                // because ReadBorder parses it with Double.Parse.
                XmlElement borders = element["borders"];
                if (borders != null)
                    image.borders = new Borders(ReadBorder(borders, "left"), ReadBorder(borders, "top"), ReadBorder(borders, "right"), ReadBorder(borders, "bottom"));
                images.Add(image);
            }
            return images;
        }

        private static XmlDocument LoadDocument(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.Load(fileName);
            return document;
        }

        /// <summary>
        /// Gives null rather than text when the child is absent, which lets the callers tell a
        /// missing field from one whose text is empty.
        /// </summary>
        private static string Read(XmlElement element, string name)
        {
            XmlElement field = element[name];
            return field == null ? null : field.InnerText;
        }

        private static double ReadBorder(XmlElement borders, string name)
        {
            return Double.Parse(borders.GetAttribute(name), CultureInfo.InvariantCulture);
        }
    }
}
