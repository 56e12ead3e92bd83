/*
 * Builds a PDF file whose pages show raster images. Document keeps one ordered list of dictionary
 * objects, and each object's ID is its position in that list counted from one. The constructor
 * gives the catalog, page tree and info objects IDs 1 to 3. AddPDFObject then appends pages, each
 * followed by its own content stream object, and images. AddImageToPage records where an image
 * goes on a page, and Page turns those records into drawing operators only when it is written.
 * Save writes the header, then every enabled object in list order while recording its byte offset,
 * then the xref table built from those offsets, the trailer, startxref and end marker, raising a
 * progress event per step.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace taldario.Images2PDF
{
   /// <summary>
   /// Holds the object list and the document settings. Objects must be added through AddPDFObject
   /// before Save, because that is where IDs, page parents and content objects are set up.
   /// </summary>
   public class Document
   {
      //Events-------------------------------------------------------------------
      public event PdfEventHandler progressEventHandler;
      
      //Public attributes--------------------------------------------------------
      public string Title = "";
      /// <summary>
      /// These info strings, like Title, are copied into the info object at each Save. Values that
      /// are empty or only whitespace are left out of the info dictionary.
      /// </summary>
      public string Author = "";
      public string Subject = "";
      public string Keywords = "";
      public string Creator = "";
      public string separator = "\n";
      public int pdfVersion = 2;
      /// <summary>
      /// Copied into the page tree at each Save and written there, converted to points, as the
      /// default MediaBox. Every page still writes its own MediaBox. 210 by 297 mm is an A4 sheet.
      /// </summary>
      public double defaultPageWidthInMillimeters = 210;
      public double defaultPageHeightInMillimeters = 297;
      /// <summary>
      /// Read between save steps by CheckStopSaving, which clears it again. A set flag is therefore
      /// consumed by the first check that sees it.
      /// </summary>
      public bool stopSaving;
      /// <summary>
      /// Set to false when a Save starts and set to true only after the file is closed behind the
      /// end marker. It stays false after a cancelled or failed Save.
      /// </summary>
      public bool isSaved;
      /// <summary>
      /// Copied to the catalog at Save, which writes each enum member's name directly after a
      /// slash. The member names therefore end up as PDF names as they stand.
      /// </summary>
      public PageLayout pageLayout;
      public PageMode pageMode;
      /// <summary>
      /// Image objects added while this is set are Flate-compressed on top of their DCT data.
      /// </summary>
      public bool useAdditionalFlateEncoding;

      //Protected attributes-----------------------------------------------------
      protected internal Catalog catalogObject = new Catalog();
      /// <summary>
      /// Catalog, page tree and info objects exist from construction and receive IDs 1, 2 and 3 in
      /// the constructor.
      /// </summary>
      protected internal Pages pagesObject = new Pages();
      protected internal Info infoObject = new Info();
      /// <summary>
      /// The same list instance is handed to the page tree, which reads it for /Count and /Kids.
      /// Pages therefore appear in the order they were added.
      /// </summary>
      protected internal List<Page> pages = new List<Page>();
      /// <summary>
      /// Every dictionary object of the file. An object's ID equals its index plus one, and this
      /// order is both the write order and the xref order.
      /// </summary>
      List<DictionaryObject> dictionary = new List<DictionaryObject>();

      #region public enums-----------------------------------------------------
      /// <summary>
      /// With NoStream, sourceStream is the dictionary body itself. With String, sourceStream is
      /// the text of the stream. With File, the stream's bytes come from a file whose path the
      /// object holds.
      /// </summary>
      public enum StreamType
      {
         NoStream,
         String,
         File
      };

      /// <summary>
      /// Each member except NoEncoding maps to a PDF filter name through
      /// StreamEncodingMethod.DecodeName.
      /// </summary>
      public enum StreamEncoding
      { 
         NoEncoding,
         ASCIIHexEncoding,
         DCTEncoding,
         RunLengthEncoding,
         FlateEncoding
      };

      /// <summary>
      /// Receives the step number, the total step count and a description from SendStatus. The step
      /// is -1 when a Save is cancelled.
      /// </summary>
      public delegate void PdfEventHandler(object sender, taldario.Tools.ProgressEventArgs e);
      #endregion

      #region public classes---------------------------------------------------
      /// <summary>
      /// The progress texts of Save and the names the objects give in ToString. Write takes the
      /// object's name and its ID as {0} and {1}.
      /// </summary>
      public static class Messages
      {
         public static string Cancelled = "Canceled";
         public static string CatalogObject = "Catalog object";
         public static string ContentStreamObject = "Content stream object";
         public static string DictionaryObject = "Dictionary object";
         public static string EOF = "EOF";
         public static string FileObject = "File object";
         public static string ImageObject = "Image object";
         public static string InfoObject = "Info object";
         public static string Initialization = "Initialization";
         public static string PageContentLink = "PageContentLink";
         public static string PageImageLink = "PageImageLink";
         public static string PageObject = "Page object";
         public static string PagesObject = "Pages object";
         public static string Ready = "Ready";
         public static string StartXref = "StartXref";
         public static string Trailer = "Trailer";
         /// <summary>
         /// Save passes the object's ToString and its ID, giving for example "Save: Write Page
         /// object (ID: 4)".
         /// </summary>
         public static string Write = "Save: Write {0} (ID: {1})";
         public static string WriteEOF = "EOF";
         public static string WriteHeader = "Write header";
         public static string WriteStartXref = "startxref";
         public static string WriteTrailer = "Write trailer";
         public static string WriteXrefTable = "Write Xref table";
         public static string XrefTable = "Xref table";
      }

      /// <summary>
      /// One step of a stream's filter chain. preEncoded marks data that already is in that
      /// encoding, so BuildStream skips the step while the filter name is still written.
      /// </summary>
      public class StreamEncodingMethod
      { 
         protected internal StreamEncoding streamEncoding;
         protected internal bool preEncoded;
         /// <summary>
         /// Gives the PDF /Filter name for the encoding. NoEncoding yields an empty string.
         /// </summary>
         protected internal string DecodeName
         {
            get
            {
               if(streamEncoding == StreamEncoding.ASCIIHexEncoding)
               {
                  return "/ASCIIHexDecode";
               }
               if (streamEncoding == StreamEncoding.DCTEncoding)
               {
                  return "/DCTDecode";
               }
               if (streamEncoding == StreamEncoding.RunLengthEncoding)
               {
                  return "/RunLengthDecode";
               }
               if (streamEncoding == StreamEncoding.FlateEncoding)
               {
                  return "/FlateDecode";
               }
               return "";
            }
         }
      }

      /// <summary>
      /// Base for every piece written to the file. Subclasses fill content in BuildContent, and
      /// Write records the stream position just before writing it; the xref table and startxref use
      /// that offset.
      /// </summary>
      public abstract class FileObject
      {
         #region protected attributes----------------------------------------
         protected byte[] content;
         /// <summary>
         /// Line end written inside objects and around stream data. The xref entries use CR LF
         /// instead.
         /// </summary>
         protected string separator = "\r";
         protected internal List<DictionaryObject> dictionary;
         /// <summary>
         /// Digits after the decimal point handed to Tools.FormatNumber. The Document constructor
         /// sets it to 0 for the page tree.
         /// </summary>
         protected internal int precision = 3;
         /// <summary>
         /// Stays -1 until the object is first written.
         /// </summary>
         protected internal long filePointer = -1;
         #endregion

         #region protected abstract methods----------------------------------
         protected abstract void BuildContent();
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// BuildContent runs on every call, so the bytes always reflect the current fields. When
         /// it leaves content null, nothing is written and filePointer keeps its old value.
         /// </summary>
         protected internal void Write(BinaryWriter binaryWriter)
         {
            this.BuildContent();
            if (this.content != null)
            {
               filePointer = binaryWriter.BaseStream.Position;
               binaryWriter.Write(this.content);
            }
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.FileObject;
         }
         #endregion
      }

      /// <summary>
      /// Written as "ID 0 obj&lt;&lt;body&gt;&gt;", then the stream if there is one, then "endobj".
      /// Used directly, with description set and streamType String, it serves as a page's content
      /// stream.
      /// </summary>
      public class DictionaryObject : FileObject
      {
         //Protected attributes-----------------------------------------------
         protected internal string description = null;
         /// <summary>
         /// Set by Document to the object's index in its list plus one. The generation number is
         /// always written as 0.
         /// </summary>
         protected internal int ID;
         /// <summary>
         /// Length of the final encoded stream, set by BuildStream. Image writes it as /Length.
         /// </summary>
         protected long streamLength;
         protected internal string sourceStream;
         protected string encodedStream;
         protected internal StreamType streamType = StreamType.NoStream;
         /// <summary>
         /// When false, the object is skipped by Save and gets a free entry in the xref table. A
         /// page sets this to false on its content object when it has nothing to draw.
         /// </summary>
         protected internal bool writeObject = true;
         /// <summary>
         /// Encodings in the order they are applied. Image.BuildContent lists them in reverse as
         /// the decode order.
         /// </summary>
         protected internal List<StreamEncodingMethod> streamEncodingMethods = new List<StreamEncodingMethod>();

         #region protected internal methods----------------------------------
         /// <summary>
         /// String streams are written as the ASCII bytes of encodedStream. Other stream types go
         /// through BinaryWriter's string overload, and Image overrides this method to copy its
         /// file instead.
         /// </summary>
         protected internal virtual void WriteStream(BinaryWriter binaryWriter)
         {
            binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes("stream" + separator));

            if (streamType == StreamType.String)
            {
               binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(encodedStream));
            }
            else
            {
               binaryWriter.Write(encodedStream);
            }
            binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(separator + "endstream" + separator));
         }
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// For NoStream, the body is sourceStream as given. For String, the body is only a /Length
         /// entry with the character count of sourceStream, such as "/Length 42" for 42 characters.
         /// A File stream leaves content unchanged here, so subclasses with file streams build
         /// their own body.
         /// </summary>
         protected override void BuildContent()
         {
            if (this.streamType == StreamType.NoStream)
            {
               content = System.Text.Encoding.Default.GetBytes(sourceStream);
            }
            else if (this.streamType == StreamType.String)
            {
               content = System.Text.Encoding.Default.GetBytes("/Length " + sourceStream.Length);
            }
         }

         /// <summary>
         /// Prepares encodedStream and streamLength before the body is built. A file stream starts
         /// with the length of the file named by encodedStream; a string stream copies
         /// sourceStream. Each method that is not preEncoded then runs in list order. For file
         /// streams, the step at index 0 reads sourceStream and later steps read the previous
         /// result in encodedStream, so the steps chain.
         /// </summary>
         void BuildStream()
         {
            if (streamType == StreamType.File)
            {
               streamLength = new FileInfo(encodedStream).Length;
            }
            else if (streamType == StreamType.String)
            {
               streamLength = sourceStream.Length;
               encodedStream = sourceStream;
            }
            
            //Return when no stream encodings exist
            if (streamEncodingMethods.Count == 0)
            {
               return;
            }

            // For example, an Image with DCT (preEncoded) and then Flate skips index 0. At index
            // 1, Flate reads the JPEG file named by encodedStream into a new temporary file, and
            // that file's path and length become encodedStream and streamLength.
            for (int i = 0; i < streamEncodingMethods.Count; i++)
            {
               if (!streamEncodingMethods[i].preEncoded)
               {
                  if (streamEncodingMethods[i].streamEncoding == StreamEncoding.NoEncoding)
                  {
                     if (streamType == StreamType.File)
                     {
                        streamLength = new FileInfo(sourceStream).Length;
                     }
                     else if (streamType == StreamType.String)
                     {
                        streamLength = sourceStream.Length;
                     }
                     encodedStream = sourceStream;
                  }
                  else if (streamEncodingMethods[i].streamEncoding == StreamEncoding.ASCIIHexEncoding)
                  {
                     if (streamType == StreamType.File)
                     {
                        // Each file-stream step writes its output to a fresh temporary file, and
                        // that path then replaces encodedStream.
                        string temporaryFile = Path.GetTempFileName();

                        string obj;
                        if (i == 0)
                        {
                           obj = sourceStream;
                        }
                        else
                        {
                           obj = encodedStream;
                        }
                        pdfEncoding.ASCIIHex asciiHex = new pdfEncoding.ASCIIHex();
                        long length = asciiHex.Encoding(obj, temporaryFile);
                        encodedStream = temporaryFile;
                        streamLength = length;
                     }
                     else if (streamType == StreamType.String)
                     {
                        // String encodings always read sourceStream and keep the encoded text in
                        // memory; streamLength becomes that text's length.
                        pdfEncoding.ASCIIHex asciiHex = new pdfEncoding.ASCIIHex();
                        this.encodedStream = asciiHex.Encoding(this.sourceStream);
                        streamLength = this.encodedStream.Length;
                     }

                  }
                  else if (streamEncodingMethods[i].streamEncoding == StreamEncoding.RunLengthEncoding)
                  {
                     if (streamType == StreamType.File)
                     {
                        string temporaryFile = Path.GetTempFileName();

                        string obj;
                        if (i == 0)
                        {
                           obj = sourceStream;
                        }
                        else
                        {
                           obj = encodedStream;
                        }
                        pdfEncoding.RunLength runLength = new pdfEncoding.RunLength();
                        long length = runLength.Encoding(obj, temporaryFile);
                        this.encodedStream = temporaryFile;
                        streamLength = length;
                     }
                     else if (streamType == StreamType.String)
                     {

                        pdfEncoding.RunLength runLength = new pdfEncoding.RunLength();
                        this.encodedStream = runLength.Encoding(this.sourceStream);
                        streamLength = this.encodedStream.Length;
                     }
                  }
                  else if (streamEncodingMethods[i].streamEncoding == StreamEncoding.FlateEncoding && streamType == StreamType.File)
                  {
                     // This branch runs only for file streams. The encoder returns the output
                     // length, which becomes streamLength.
                     string temporaryFile = Path.GetTempFileName();
                     pdfEncoding.Flate flate = new pdfEncoding.Flate();
                     streamLength = flate.Encoding(i == 0 ? sourceStream : encodedStream, temporaryFile);
                     this.encodedStream = temporaryFile;
                  }
               }
            }
         }
         #endregion

         #region protected internal methods----------------------------------
         /// <summary>
         /// Hides FileObject.Write with new rather than override, so this version runs only when
         /// called through a DictionaryObject reference, as Save does. A disabled object writes
         /// nothing and keeps its old filePointer.
         /// </summary>
         protected internal new void Write(BinaryWriter binaryWriter)
         {
            if (!writeObject)
            {
               return;
            }
            
            //Building Dictionary content will cause stream to build.
            if (this.streamType != StreamType.NoStream)
            {
               // The stream must be built before the body, because Image.BuildContent writes the
               // /Length that BuildStream computes.
               BuildStream();
            }

            BuildContent();
            
            if (this.content != null)
            {
               // The offset points at "ID 0 obj", the start of the object, which is where an xref
               // entry must point.
               filePointer = binaryWriter.BaseStream.Position;
               binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(this.ID + " 0 obj<<"));
               binaryWriter.Write(this.content);
               binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(">>"));
               
               if (this.streamType != StreamType.NoStream)
               {
                  this.WriteStream(binaryWriter);
               }

               binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes("endobj" + separator));
            }
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            if (description == null)
            {
               return Messages.DictionaryObject;
            }
            else
            {
               return description;
            }
         }
         #endregion
      }

      /// <summary>
      /// Writes the first bytes of the file: "%PDF-1." plus pdfVersion, then a second comment line
      /// made from the fixed byte array. Code page 437 is used both to turn the bytes into text and
      /// back, so each one is written as a single byte. Save sets pdfVersion to "3", giving
      /// "%PDF-1.3".
      /// </summary>
      protected class Header : FileObject
      {
         protected internal string pdfVersion = "2";
         protected override void BuildContent()
         {
            byte[] binaryComment = new byte[5] {37, 145, 132, 147, 192};
            this.content = System.Text.Encoding.GetEncoding (437).GetBytes("%PDF-1." + pdfVersion + separator + System.Text.Encoding.GetEncoding(437).GetString(binaryComment) + separator);
         }

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return "Header object";
         }
         #endregion
      }

      /// <summary>
      /// Root object of the file. With pagesID 2 the body reads "/Type/Catalog/Pages 2 0 R"
      /// followed by /PageLayout and /PageMode with the enum names. A pagesID of 0 or less leaves
      /// /Pages out.
      /// </summary>
      protected internal class Catalog : DictionaryObject
      {
         #region protected internal attributes-------------------------------
         protected internal int pagesID;
         protected internal PageLayout pageLayout;
         protected internal PageMode pageMode;
         #endregion

         #region protected methods-------------------------------------------
         protected override void BuildContent()
         {
            string str = "/Type/Catalog";
            if (pagesID > 0)
            {
               str += "/Pages " + pagesID + " 0 R";
            }
            str += "/PageLayout/" + pageLayout + "/PageMode/" + pageMode;
            content = System.Text.Encoding.Default.GetBytes(str);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.CatalogObject;
         }
         #endregion
      }

      /// <summary>
      /// Root of the page tree. Its MediaBox is the default for pages that give none, though every
      /// Page here writes its own.
      /// </summary>
      protected internal class Pages : DictionaryObject
      {
         #region protected internal attributes-------------------------------
         protected internal List<Page> pages;
         protected internal double defaultPageWidthInMillimeters = 210;
         protected internal double defaultPageHeightInMillimeters = 297;
         #endregion

         #region private properties-------------------------------------------
         /// <summary>
         /// Joins page references in list order; pages 4 and 6 give "4 0 R 6 0 R", and Trim drops
         /// the leading space. An empty list gives "".
         /// </summary>
         private string Kids
         {
            get
            {
               string retVal = "";
               foreach (Page item in pages)
               {
                  retVal = retVal + " " + item.ID + " 0 R";
               }
               return retVal.Trim();
            }
         }
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// The Document constructor sets precision to 0 for this object, so the default size is
         /// written in whole points. /Kids is left out when there are no pages.
         /// </summary>
         protected override void BuildContent()
         {
            string defaultWidth = Tools.FormatNumber(Tools.MillimetersToPoints(defaultPageWidthInMillimeters), precision);
            string defaultHeight = Tools.FormatNumber(Tools.MillimetersToPoints(defaultPageHeightInMillimeters), precision);

            string str = "/Type/Pages/Count " + pages.Count;
            if (pages.Count > 0)
            {
               str = str + "/Kids[" + Kids + "]";
            }
            str += "/MediaBox[0 0 " + defaultWidth + " " + defaultHeight + "]";
            content = System.Text.Encoding.Default.GetBytes(str);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.PagesObject;
         }
         #endregion
      }

      /// <summary>
      /// A page with its own size in millimetres and a list of image placements. AddPDFObject gives
      /// it the parent ID, the shared list and a content stream object with the next ID, and
      /// BuildContent needs all three.
      /// </summary>
      public class Page : DictionaryObject
      {
         #region private attributes------------------------------------------
         double WidthInMillimeters;
         double HeightInMillimeters;
         double WidthInPoints;
         double HeightInPoints;
         /// <summary>
         /// Color.Empty means no background is painted.
         /// </summary>
         System.Drawing.Color backgroundColor = System.Drawing.Color.Empty;
         #endregion

         #region protected internal attributes-------------------------------
         /// <summary>
         /// Null until AddPDFObject sets it. GetPageContentStr writes into it, so a page not added
         /// through AddPDFObject throws when it is written.
         /// </summary>
         protected internal DictionaryObject contentObject;
         protected internal int pagesID;
         protected internal List<PageContentLink> pageContentLinks = new List<PageContentLink>();
         #endregion

         #region public constructors-----------------------------------------
         /// <summary>
         /// Sizes are given in millimetres. The point values are computed once here and used for
         /// the MediaBox and the background.
         /// </summary>
         public Page(double WidthInMillimeters, double HeightInMillimeters)
         {
            this.WidthInMillimeters = WidthInMillimeters;
            this.HeightInMillimeters = HeightInMillimeters;
            this.WidthInPoints = Tools.MillimetersToPoints(WidthInMillimeters);
            this.HeightInPoints = Tools.MillimetersToPoints(HeightInMillimeters);
         }

         /// <summary>
         /// The whole page is painted in the background colour before its images.
         /// </summary>
         public Page(double WidthInMillimeters, double HeightInMillimeters, System.Drawing.Color backgroundColor) : this(WidthInMillimeters, HeightInMillimeters)
         {
            this.backgroundColor = backgroundColor;
         }
         #endregion

         #region private methods---------------------------------------------
         /// <summary>
         /// For 90 degrees the image's top edge lies along the box's right side, for 270 along
         /// its left side. Any other rotation gives the unturned image.
         /// </summary>
         private string MatrixStr(int rotation, double width, double height, double xPos, double yPos)
         {
            // Example before number formatting: rotation 90, width 100, height 50 at (10, 20)
            // gives "0 -50 100 0 10 70". The box still spans x 10 to 110 and y 20 to 70, the same
            // box as for rotation 0.
            double[] matrix;
            if (rotation == 90)
            {
               matrix = new double[] { 0, -height, width, 0, xPos, yPos + height };
            }
            else if (rotation == 180)
            {
               matrix = new double[] { -width, 0, 0, -height, xPos + width, yPos + height };
            }
            else if (rotation == 270)
            {
               matrix = new double[] { 0, height, -width, 0, xPos + width, yPos };
            }
            else
            {
               matrix = new double[] { width, 0, 0, height, xPos, yPos };
            }
            return String.Join(" ", Array.ConvertAll(matrix, value => Tools.FormatNumber(value, precision)));
         }

         /// <summary>
         /// Builds a moveto/lineto path segment. The caller strokes all segments of one image with
         /// a single "S".
         /// </summary>
         private string LineStr(double xPosFrom, double yPosFrom, double xPosTo, double yPosTo)
         {
            return Tools.FormatNumber(xPosFrom,precision) + " " + Tools.FormatNumber(yPosFrom, precision) + " m " + Tools.FormatNumber(xPosTo,precision) + " " + Tools.FormatNumber(yPosTo,precision) + " l";
         }
         #endregion

         #region private methods---------------------------------------------
         /// <summary>
         /// Adds one XObject entry per image link, named /Im plus the image ID. Images 6 and 8 give
         /// "/Resources&lt;&lt;/XObject&lt;&lt;/Im6 6 0 R/Im8 8 0 R&gt;&gt;&gt;&gt;". With no image
         /// links it returns "" and the page has no /Resources.
         /// </summary>
         private string GetPageResourcesStr()
         {
            string str = "";

            foreach (PageContentLink item in pageContentLinks)
            {
               if (item is PageImageLink)
               {
                  PageImageLink pageImageLink = (PageImageLink) item;
                  str += "/Im" + pageImageLink.ImageID + " " + pageImageLink.ImageID + " 0 R";
               }
            }

            if (str.Length > 0)
            {
               str = str.Trim();
               str = "/Resources<</XObject<<" + str + ">>>>";
            }

            return str;
         }

         /// <summary>
         /// Builds the page's drawing operators and stores them in the content object. The content
         /// object must therefore be written after the page; this holds because its ID is the
         /// page's ID plus one and Save writes in ID order. An empty result disables the content
         /// object and drops /Contents.
         /// </summary>
         private string GetPageContentStr()
         {
            string str = "";

            double width = 0;
            double height = 0;
            double xPos = 0;
            double yPos = 0;

            if (!backgroundColor.IsEmpty)
            {
               // Fills the whole MediaBox first, so the images drawn afterwards lie on top. Each 0
               // to 255 channel becomes 0 to 1: 255 becomes 1 and 128 about 0.502.
               str += " " + Tools.FormatNumber(backgroundColor.R / 255.0, precision) + " " + Tools.FormatNumber(backgroundColor.G / 255.0, precision) + " " + Tools.FormatNumber(backgroundColor.B / 255.0, precision) + " rg 0 0 " + Tools.FormatNumber(WidthInPoints, precision) + " " + Tools.FormatNumber(HeightInPoints, precision) + " re f";
            }

            foreach (PageContentLink item in pageContentLinks)
            {
               if (item is PageImageLink)
               {
                  PageImageLink pageImageLink = (PageImageLink) item;

                  // Link values are millimetres measured from the page's bottom-left corner, the
                  // origin of PDF user space. They are converted to points here.
                  width = Tools.MillimetersToPoints(pageImageLink.width);
                  height = Tools.MillimetersToPoints(pageImageLink.height);
                  xPos = Tools.MillimetersToPoints(pageImageLink.xPos);
                  yPos = Tools.MillimetersToPoints(pageImageLink.yPos);

                  // The "cm" matrix maps the unit image square onto the width x height points at
                  // (xPos, yPos), turned clockwise by the rotation. q/Q keep the transform local
                  // to this image.
                  str += " q " + MatrixStr(pageImageLink.rotation, width, height, xPos, yPos) + " cm /Im" + pageImageLink.ImageID + " Do Q";

                  // Long cut lines are four full lines along the image's edges, each reaching 15
                  // mm past both corners, so they cross at the corners.
                  if (pageImageLink.cutLines == CutLines.Long)
                  {
                     double cutLineLength = 15.0;

                     double xPosFrom = Tools.MillimetersToPoints(pageImageLink.xPos - cutLineLength); 
                     double xPosTo = Tools.MillimetersToPoints(pageImageLink.xPos + pageImageLink.width + cutLineLength);
                     double yPosFrom = Tools.MillimetersToPoints(pageImageLink.yPos - cutLineLength); 
                     double yPosTo = Tools.MillimetersToPoints(pageImageLink.yPos + pageImageLink.height + cutLineLength);

                     string cutLines = " " + LineStr(xPosFrom, yPos, xPosTo, yPos)
                        + " " + LineStr(xPosFrom, yPos + height, xPosTo, yPos + height)
                        + " " + LineStr(xPos, yPosFrom, xPos, yPosTo)
                        + " " + LineStr(xPos + width, yPosFrom, xPos + width, yPosTo);

                     cutLines = cutLines + " S";
                     str += cutLines;
                  }
                  else if (pageImageLink.cutLines == CutLines.Short)
                  {
                     // Short cut lines are eight segments on the extensions of the edges, each
                     // running from 20 mm to 5 mm outside the image and leaving a 5 mm gap. With
                     // xPos 10 and width 50, the horizontal segments run from -10 to 5 mm and from
                     // 80 to 65 mm.
                     double cutLineLength = 20.0;
                     double cutLineDistanceToImage = 5.0;

                     double xPosFrom1 = Tools.MillimetersToPoints(pageImageLink.xPos - cutLineLength); 
                     double xPosFrom2 = Tools.MillimetersToPoints(pageImageLink.xPos - cutLineDistanceToImage);

                     double xPosTo1 = Tools.MillimetersToPoints(pageImageLink.xPos + pageImageLink.width + cutLineLength);
                     double xPosTo2 = Tools.MillimetersToPoints(pageImageLink.xPos + pageImageLink.width + cutLineDistanceToImage);

                     double yPosFrom1 = Tools.MillimetersToPoints(pageImageLink.yPos - cutLineLength); 
                     double yPosFrom2 = Tools.MillimetersToPoints(pageImageLink.yPos - cutLineDistanceToImage);

                     double yPosTo1 = Tools.MillimetersToPoints(pageImageLink.yPos + pageImageLink.height + cutLineLength);
                     double yPosTo2 = Tools.MillimetersToPoints(pageImageLink.yPos + pageImageLink.height + cutLineDistanceToImage);

                     string cutLines = " " + LineStr(xPosFrom1, yPos, xPosFrom2, yPos)
                        + " " + LineStr(xPosTo1, yPos, xPosTo2, yPos)
                        + " " + LineStr(xPosFrom1, yPos + height, xPosFrom2, yPos + height)
                        + " " + LineStr(xPosTo1, yPos + height, xPosTo2, yPos + height)
                        + " " + LineStr(xPos, yPosFrom1, xPos, yPosFrom2)
                        + " " + LineStr(xPos, yPosTo1, xPos, yPosTo2)
                        + " " + LineStr(xPos + width, yPosFrom1, xPos + width, yPosFrom2)
                        + " " + LineStr(xPos + width, yPosTo1, xPos + width, yPosTo2);

                     cutLines = cutLines + " S";
                     str += cutLines;
                  }
               }
            }
            // Trimmed so that a page with no background and no images ends up with an empty
            // string.
            this.contentObject.sourceStream = str.Trim();

            //Remove content object if empty
            if (this.contentObject.sourceStream.Length == 0)
            {
               // Save's loop checks writeObject for each object when it reaches it, and the
               // content object comes after the page. The content object is therefore skipped and
               // shows as a free xref entry.
               this.contentObject.writeObject = false;
               return "";
            }
            
            return "/Contents " + this.contentObject.ID + " 0 R";
         }
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// For a page in page tree 2 the body starts "/Type/Page/Parent 2 0 R/MediaBox[0 0 w h]",
         /// followed by the resources and, for page 4, "/Contents 5 0 R". Sizes use precision 3.
         /// </summary>
         protected override void BuildContent()
         {
            string str = "/Type/Page/Parent " + pagesID + " 0 R/MediaBox[0 0 " + Tools.FormatNumber(WidthInPoints,precision) + " " + Tools.FormatNumber(HeightInPoints,precision) + "]" + GetPageResourcesStr() + GetPageContentStr();
            content = System.Text.Encoding.Default.GetBytes(str);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.PageObject;
         }
         #endregion
      }

      /// <summary>
      /// An image XObject whose stream is DCT data, optionally Flate-compressed on top. One object
      /// can be placed on many pages through its ID.
      /// </summary>
      public class Image : DictionaryObject
      {
         #region public constructors-----------------------------------------
         /// <summary>
         /// Loads the chosen frame and turns it into a DCT stream. A JPEG that is not recompressed
         /// is embedded from the original file as is. Anything else is re-saved as JPEG to a
         /// temporary file at the given quality. The rotation is applied where the image is placed
         /// (AddImageToPage), so pages with other rotations can share this object.
         /// </summary>
         public Image(string fileName, int frameIndex, bool JPEGReCompression, long JPEGQualityfactor, int rotation)
         {
            this.sourceStream = fileName;
            this.streamType = StreamType.File;

            // The file stays open through this Image object until it is disposed.
            System.Drawing.Image image = System.Drawing.Image.FromFile(this.sourceStream);

            // frameIndex counts frames along the first frame dimension the image lists, such as
            // the pages of a multi-page TIFF.
            System.Drawing.Imaging.FrameDimension frameDimension = new System.Drawing.Imaging.FrameDimension(image.FrameDimensionsList[0]);

            image.SelectActiveFrame(frameDimension, frameIndex);

            // Images with transparency are drawn onto white first, because the DCT stream written
            // here carries no alpha.
            if (Tools.ImageHasTransparencyPlane(image))
            {
               image = Tools.AddBackGroundPlane(image, System.Drawing.Color.White);
            }

            // Physical size comes from pixels and resolution: 2480 pixels at 300 dpi give 2480 /
            // 300 × 25.4 ≈ 209.97 mm.
            imageWidthInMillimeters = image.Width/image.HorizontalResolution*2.54*10;
            imageHeightInMillimeters = image.Height/image.VerticalResolution*2.54*10;

            // The pixel sizes become /Width and /Height in BuildContent; the resolutions are
            // stored alongside.
            this.Width = image.Width;
            this.Height = image.Height;
            this.HorizontalResolution = image.HorizontalResolution;
            this.VerticalResolution = image.VerticalResolution;
            this.pixelFormat = image.PixelFormat;

            //Technique for JPEG image
            if (image.RawFormat.Equals(System.Drawing.Imaging.ImageFormat.Jpeg) && !JPEGReCompression)
            {
               //DCTEncoded Stream exist
               StreamEncodingMethod streamEncodingMethod = new StreamEncodingMethod();
               streamEncodingMethod.streamEncoding = StreamEncoding.DCTEncoding;
               streamEncodingMethod.preEncoded = true;
               this.streamEncodingMethods.Add(streamEncodingMethod);

               this.encodedStream = fileName;
            }
            else
            { 
               // Every other source, and any JPEG when recompression is requested, is saved as
               // JPEG to a temporary file that becomes the stream.
               this.encodedStream = Path.GetTempFileName();

               System.Drawing.Imaging.EncoderParameters encoderParameters = new System.Drawing.Imaging.EncoderParameters(1);
               // JPEGQualityfactor is passed straight to the encoder's Quality parameter.
               encoderParameters.Param[0] = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, JPEGQualityfactor);
               
               System.Drawing.Imaging.ImageCodecInfo imageCodecInfo = Tools.GetEncoderInfo("image/jpeg");
               
               image.Save(encodedStream, imageCodecInfo, encoderParameters);
               // The JPEG encoder writes three colour components, whatever the source's pixel
               // format.
               this.pixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;

               StreamEncodingMethod streamEncodingMethod = new StreamEncodingMethod();
               streamEncodingMethod.streamEncoding = StreamEncoding.DCTEncoding;
               streamEncodingMethod.preEncoded = true;
               this.streamEncodingMethods.Add(streamEncodingMethod);
            }

            image.Dispose();

            //Need this garbage collector line to restore the allocated resources to the original image file
            GC.WaitForPendingFinalizers();
         }
         #endregion

         #region protected internal atrributes-------------------------------
         protected internal double imageWidthInMillimeters;
         protected internal double imageHeightInMillimeters;
         protected internal double Width;
         protected internal double Height;
         protected internal double HorizontalResolution;
         protected internal double VerticalResolution;
         protected internal System.Drawing.Imaging.PixelFormat pixelFormat;
         #endregion

         #region protected internal methods----------------------------------
         /// <summary>
         /// Copies the file named by encodedStream, either the JPEG or the last temporary encoded
         /// file, in blocks of up to 1024 bytes until ReadBytes returns an empty array.
         /// </summary>
         protected internal override void WriteStream(BinaryWriter binaryWriter)
         {
            binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes("stream" + separator));
            using (BinaryReader oBinaryStreamReader = new BinaryReader(File.OpenRead(encodedStream)))
            {
               oBinaryStreamReader.BaseStream.Position = 0;
               byte[] buffer;
               do
               {
                  buffer = oBinaryStreamReader.ReadBytes(1024);
                  if (buffer.Length > 0)
                  {
                     binaryWriter.Write(buffer);
                  }
               } while (buffer.Length > 0);
               oBinaryStreamReader.Close();
            }
            binaryWriter.Write(System.Text.Encoding.ASCII.GetBytes(separator + "endstream" + separator));
         }
         #endregion
         
         #region protected methods-------------------------------------------
         /// <summary>
         /// Must run after BuildStream, which sets streamLength. A single method gives
         /// "/Filter/DCTDecode". Several are listed last-applied first, so DCT then Flate gives
         /// "/Filter[/FlateDecode/DCTDecode]", the order in which a reader undoes them. The
         /// constructor always adds a DCT method, so the list is never empty.
         /// </summary>
         protected override void BuildContent()
         {
            string filterStr = "";
            string colorSpace = "";

            if (streamEncodingMethods.Count == 1)
            {
               filterStr = streamEncodingMethods[0].DecodeName;
            }
            else
            {
               for (int i = 0; i < streamEncodingMethods.Count; i++)
               { 
                  filterStr = streamEncodingMethods[i].DecodeName + filterStr;
               }
               filterStr = "[" + filterStr + "]";
            }

            // Only 8-bit indexed sources are declared grey; all others are RGB. Recompressed
            // images always take the RGB branch, since the constructor sets their pixelFormat to
            // 24-bit RGB.
            if (this.pixelFormat == System.Drawing.Imaging.PixelFormat.Format8bppIndexed)
            {
               colorSpace = "/DeviceGray";
            }
            else
            {
               colorSpace = "/DeviceRGB";
            }

            string str = "/Length " + this.streamLength + "/Type/XObject/Subtype/Image/Width " + this.Width + "/Height " + this.Height + "/ColorSpace" + colorSpace + "/BitsPerComponent 8/Filter" + filterStr; 
            this.content = System.Text.Encoding.Default.GetBytes(str);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.ImageObject;
         }
         #endregion
      }

      /// <summary>
      /// Base for items placed on a page. Page draws only the PageImageLink kind.
      /// </summary>
      public class PageContentLink
      {
         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.PageContentLink;
         }
         #endregion
      }

      /// <summary>
      /// One placement of an image on a page, with all lengths in millimetres. xPos and yPos are
      /// the bottom-left corner of the box, whatever the rotation.
      /// </summary>
      protected class PageImageLink : PageContentLink
      {
         #region public constructors-----------------------------------------
         public PageImageLink(int ImageID, int PageID, double xPos, double yPos, double width, double height, CutLines cutLines, int rotation)
         {
            this.rotation = rotation;
            this.ImageID = ImageID;
            this.PageID = PageID;
            this.xPos = xPos;
            this.yPos = yPos;
            this.width = width;
            this.height = height;
            this.cutLines = cutLines;
         }
         #endregion

         #region protected internal attributes-------------------------------
         protected internal int ImageID;
         protected internal int PageID;
         protected internal double xPos;
         protected internal double yPos;
         protected internal double width;
         protected internal double height;
         protected internal CutLines cutLines;
         protected internal int rotation;
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.PageImageLink;
         }
         #endregion
      }

      protected class Xref : FileObject
      {
         #region private attributes------------------------------------------
         private string tableSeparator = "\r\n";
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// Lists every object in ID order, with its offset, or as a free entry "0000000000 65535 f"
         /// when it was not written. The leading entry of that form is the free head of the object
         /// list. Each entry is 20 bytes: 10-digit offset, space, 5-digit generation, space, type,
         /// CR LF.
         /// </summary>
         protected override void BuildContent()
         {
            int counter = 0;
            string xref = "";

            // The list order matches IDs 1, 2, 3 and so on, so the n-th entry after the head
            // belongs to object n.
            foreach (DictionaryObject dictionaryObject in dictionary)
            {
               if (dictionaryObject.writeObject)
               {
                  // Offsets come from the filePointer each object recorded while Save wrote it, so
                  // the table must be built after the objects. An offset of 15 gives "0000000015
                  // 00000 n".
                  xref = xref + dictionaryObject.filePointer.ToString("0000000000") + " 00000 n" + tableSeparator;
               }
               else
               {
                  xref = xref + "0000000000 65535 f" + tableSeparator;
               }
               counter++;
            }
            
            // The count is all objects plus one, as each object keeps its ID number.
            xref = "xref" + separator + "0 " + (counter + 1) + separator + "0000000000 65535 f" + tableSeparator + xref;
            content = System.Text.Encoding.Default.GetBytes(xref);
            
         }         
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.XrefTable;
         }
         #endregion
      }

      /// <summary>
      /// Document information dictionary. Document copies its strings into it at each Save.
      /// </summary>
      public class Info : DictionaryObject
      {
         #region protected internal attributes-------------------------------
         protected internal string Author = "";
         protected internal string Creator = "";
         protected internal string Keywords = "";
         protected internal string Subject = "";
         protected internal string Title = "";
         #endregion

         #region private methods---------------------------------------------
         /// <summary>
         /// Appends "/Key&lt;…&gt;" with the value converted by
         /// Tools.ConvertToBigEndianUnicodeString. Blank values are left out.
         /// </summary>
         private void AddInfoString(string key, string value, ref string infoStr)
         { 
            if(value.Trim().Length > 0)
            {
               infoStr = infoStr + "/" + key + "<" + Tools.ConvertToBigEndianUnicodeString(value) + ">";
            }
         }

         /// <summary>
         /// Gives the year, month, day, hour, minute and second as fixed-width digits, then the UTC
         /// offset as sign, hours, apostrophe, minutes and apostrophe. An offset of -5:00 ends in
         /// "-05'00'". The sign is taken from the hours part of the offset.
         /// </summary>
         private string GetDateStr(DateTime value)
         {
            string year = value.Year.ToString("0000");
            string month = value.Month.ToString("00");
            string day = value.Day.ToString("00");

            string hour = value.Hour.ToString("00");
            string minute = value.Minute.ToString("00");
            string second = value.Second.ToString("00");

            TimeSpan timeSpan = TimeZone.CurrentTimeZone.GetUtcOffset(value);

            string timeZoneSign;
            if (timeSpan.Hours < 0)
            {
               timeZoneSign = "-";
            }
            else
            {
               timeZoneSign = "+";
            }

            // GetUtcOffset already holds the daylight saving hour.
            int hoursOffset = timeSpan.Hours;

            return year + month + day + hour + minute + second + timeZoneSign + Math.Abs(hoursOffset).ToString("00") + "'" + Math.Abs(timeSpan.Minutes).ToString("00") + "'";
         }
         #endregion

         #region protected methods-------------------------------------------
         /// <summary>
         /// The Producer entry is the name and version of the assembly holding this code. Creation
         /// and modification date are taken from the same moment.
         /// </summary>
         protected override void BuildContent()
         {
            string infoStr = "";

            string version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string pdfCreatorName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;
            AddInfoString("Producer", pdfCreatorName + " (Version " + version + ")", ref infoStr);

            AddInfoString("Author", Author, ref infoStr);
            AddInfoString("Creator", Creator, ref infoStr);
            AddInfoString("Keywords", Keywords, ref infoStr);
            AddInfoString("Subject", Subject, ref infoStr);
            AddInfoString("Title", Title, ref infoStr);

            DateTime actual = DateTime.Now;
            AddInfoString("CreationDate", "D:" + GetDateStr(actual), ref infoStr);
            AddInfoString("ModDate", "D:" + GetDateStr(actual), ref infoStr);

            content = System.Text.Encoding.Default.GetBytes(infoStr);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.InfoObject;
         }
         #endregion
      }

      /// <summary>
      /// Points readers to the catalog and info objects. Save sets xrefSize to the number of listed
      /// objects plus one.
      /// </summary>
      protected class Trailer : FileObject
      {
         #region protected internal attributes-------------------------------
         protected internal int catalogID;
         protected internal int infoID;
         protected internal int xrefSize;
         #endregion

         #region private methods---------------------------------------------
         /// <summary>
         /// Produces 32 random hexadecimal digits, a new value at every write.
         /// </summary>
         private string generateID()
         {
            string ID = "";
            Random rnd = new Random();
            for (int i = 0; i < 32; i++)
            {
               ID = ID + rnd.Next(16).ToString("X");
            }
            return ID;
         }
         #endregion

         #region protected methods-------------------------------------------
         protected override void BuildContent()
         {
            // The same ID string fills both /ID entries. /Info is added only for a positive
            // infoID, and Save always passes the info object's ID 3.
            string id = "<" + generateID() + ">";
            string trailerStr = "/Size " + xrefSize + "/Root " + catalogID + " 0 R/ID[" + id + id + "]";
            if (infoID > 0)
            {
               trailerStr = trailerStr + "/Info " + infoID + " 0 R";
            }
            trailerStr = "trailer<<" + trailerStr + ">>" + separator;

            content = System.Text.Encoding.Default.GetBytes(trailerStr);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.Trailer;
         }
         #endregion
      }

      /// <summary>
      /// Gives readers the byte offset of the "xref" keyword, which Save takes from the xref
      /// object's filePointer.
      /// </summary>
      protected class StartXref : FileObject
      {
         #region protected internal attributes-------------------------------
         protected internal long xrefFilePointer;
         #endregion

         #region protected methods-------------------------------------------
         protected override void BuildContent()
         {
            string str = "startxref" + separator + xrefFilePointer + separator;
            content = System.Text.Encoding.Default.GetBytes(str);
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.StartXref;
         }
         #endregion
      }

      protected class EOF : FileObject
      {
         #region protected methods-------------------------------------------
         /// <summary>
         /// No line end follows "%%EOF".
         /// </summary>
         protected override void BuildContent()
         {
            content = System.Text.Encoding.Default.GetBytes("%%EOF");
         }
         #endregion

         #region public methods----------------------------------------------
         public override string ToString()
         {
            return Messages.EOF;
         }
         #endregion
      }
      #endregion

      #region public methods-------------------------------------------------
      /// <summary>
      /// Fixes the IDs catalog 1, page tree 2 and info 3 before any other object is added. The info
      /// object gets no reference to the list.
      /// </summary>
      public Document()
      {
         catalogObject.dictionary = this.dictionary;
         dictionary.Add(catalogObject);
         catalogObject.ID = dictionary.Count;

         pagesObject.dictionary = this.dictionary;
         dictionary.Add(pagesObject);
         pagesObject.ID = dictionary.Count;
         pagesObject.pages = pages;
         // The page tree writes its default MediaBox in whole points.
         pagesObject.precision = 0;

         catalogObject.pagesID = pagesObject.ID;

         dictionary.Add(infoObject);
         infoObject.ID = dictionary.Count;
      }

      /// <summary>
      /// Appends an object, gives it the ID equal to its new position and returns that ID. Adding
      /// the same object twice puts it in the list twice and leaves it with the later ID.
      /// </summary>
      public int AddPDFObject(DictionaryObject dictionaryObject)
      {
         dictionary.Add(dictionaryObject);
         dictionaryObject.ID = dictionary.Count;

         // Flate is added only when useAdditionalFlateEncoding is set at the moment the image is
         // added. Changing the flag later does not affect images already in the list.
         if (useAdditionalFlateEncoding && dictionaryObject is Image)
         {
            StreamEncodingMethod streamEncodingMethod = new StreamEncodingMethod();
            streamEncodingMethod.streamEncoding = StreamEncoding.FlateEncoding;
            dictionaryObject.streamEncodingMethods.Add(streamEncodingMethod);
         }

         //If dictionary object is a page object we add a content dictionary object.
         if (dictionaryObject is Page)
         {
            Page page = (Page)dictionaryObject;

            page.pagesID = pagesObject.ID;
            page.dictionary = dictionary;
            pages.Add(page);

            // Add content object
            DictionaryObject contentObject = new DictionaryObject();
            contentObject.description = Messages.ContentStreamObject;
            // The content object is added right after the page, so its ID is the page's ID plus
            // one. Save therefore writes it after the page has filled it.
            dictionary.Add(contentObject);
            contentObject.ID = dictionary.Count;
            page.contentObject = contentObject;
            contentObject.streamType = StreamType.String;
         }

         return dictionaryObject.ID;
      }

      /// <summary>
      /// Pages are found by ID alone. Passing an ID that belongs to a non-Page object makes the
      /// cast throw InvalidCastException. An unknown ID adds nothing. The image fills the box
      /// turned clockwise by rotation degrees (0, 90, 180 or 270).
      /// </summary>
      public void AddImageToPage(int ImageID, int PageID, double xPos, double yPos, double width, double height, CutLines cutLines, int rotation)
      {
         Page page;

         // One link object is made per call. ImageID is not checked against the list and is
         // written as given.
         PageImageLink pageImageLink = new PageImageLink(ImageID, PageID, xPos, yPos, width, height, cutLines, rotation);

         foreach (DictionaryObject dictionaryObject in dictionary)
         {
            if (dictionaryObject.ID == PageID)
            {
               page = (Page)dictionaryObject;
               page.pageContentLinks.Add(pageImageLink);
            }
         }
      }

      /// <summary>
      /// Reacts to a set stopSaving flag by clearing it, so the next Save can run, and by reporting
      /// step -1 with Messages.Cancelled.
      /// </summary>
      bool CheckStopSaving()
      { 
         if(stopSaving)
         {
            stopSaving = false;
            SendStatus(-1, 0, Messages.Cancelled);
            return true;
         }
         
         return false;
      }

      /// <summary>
      /// Returns the size in bytes of the finished file, or 0 when cancelled. A cancel after the
      /// file was opened leaves the partly written file on disk.
      /// </summary>
      public long Save(string fileName)
      {
         this.isSaved = false;

         // Example: one page holding one image gives six enabled objects (catalog, page tree,
         // info, page, content, image), so totalSteps is 2 + 6 + 5 = 13. The events then run from
         // step 0, initialization, to step 12, ready.
         int totalSteps = 2; //Add start and brobably ready operation steps

         //Add steps to save dictionary objects
         foreach (DictionaryObject dictionaryObject in dictionary)
         {
            if (dictionaryObject.writeObject)
            {
               totalSteps++;
               // A cancel seen here returns before the file is created.
               if (CheckStopSaving()){ return 0; }
            }
         }
         
         //Add specific steps
         totalSteps = totalSteps + 5;

         int currentStep = 0;
         SendStatus(currentStep++, totalSteps, Messages.Initialization);

         // FileMode.Create replaces any existing file of that name.
         BinaryWriter binaryWriter = new BinaryWriter(File.Open(fileName, FileMode.Create));
         
         // The settings are copied at each Save, so changes made between saves reach the file.
         pagesObject.defaultPageWidthInMillimeters = defaultPageWidthInMillimeters;
         catalogObject.pageLayout = pageLayout;
         catalogObject.pageMode = pageMode;
         pagesObject.defaultPageHeightInMillimeters = defaultPageHeightInMillimeters;

         infoObject.Author = this.Author;
         infoObject.Keywords = this.Keywords;
         infoObject.Creator = this.Creator;
         infoObject.Subject = this.Subject;
         infoObject.Title = this.Title;

         SendStatus(currentStep++, totalSteps, Messages.WriteHeader);
         Header header = new Header();
         header.pdfVersion = "3";
         header.Write(binaryWriter);

         if (CheckStopSaving())
         { binaryWriter.Close(); return 0;}

         // Counts every object, written or not, as the xref lists each one. The trailer's /Size is
         // this count plus one, for the free entry 0.
         int numberOfFilePointers = 0;
         // Page objects fill their content objects as they are written. Because the loop reads
         // writeObject when it reaches each object, a content object its page disabled is skipped.
         foreach (DictionaryObject dictionaryObject in this.dictionary)
         {
            if (dictionaryObject.writeObject)
            {
               SendStatus(currentStep++, totalSteps, String.Format(Messages.Write, dictionaryObject.ToString(), dictionaryObject.ID));
               dictionaryObject.Write(binaryWriter);
            }
            numberOfFilePointers++;
            if (CheckStopSaving())
            { binaryWriter.Close(); return 0; }
         }

         SendStatus(currentStep++, totalSteps, Messages.WriteXrefTable);
         // Built only after every object has been written, since each entry needs that object's
         // recorded offset.
         Xref xref = new Xref();
         xref.dictionary = this.dictionary;
         xref.Write(binaryWriter);

         if (CheckStopSaving())
         { binaryWriter.Close(); return 0;}

         SendStatus(currentStep++, totalSteps, Messages.WriteTrailer);
         Trailer trailer = new Trailer();
         trailer.dictionary = this.dictionary;
         trailer.catalogID = catalogObject.ID;
         trailer.infoID = infoObject.ID;
         // Six objects give /Size 7, matching xref entries 0 to 6.
         trailer.xrefSize = numberOfFilePointers + 1;
         trailer.Write(binaryWriter);

         if (CheckStopSaving())
         { binaryWriter.Close(); return 0; }

         SendStatus(currentStep++, totalSteps, Messages.WriteStartXref);
         StartXref startxref = new StartXref();
         // Holds the right value only because xref.Write has just set the offset.
         startxref.xrefFilePointer = xref.filePointer;
         startxref.Write(binaryWriter);

         if (CheckStopSaving())
         { binaryWriter.Close(); return 0; }

         SendStatus(currentStep++, totalSteps, Messages.WriteEOF);
         EOF eof = new EOF();
         eof.Write(binaryWriter);

         binaryWriter.Close();

         isSaved = true;

         SendStatus(currentStep++, totalSteps, Messages.Ready);

         // FileInfo reads the length from disk after the writer is closed.
         return (new FileInfo(fileName).Length);
      }

      /// <summary>
      /// Does nothing without a subscriber. With one, each step waits 100 ms on the calling thread
      /// before the event, so the 13-step save above spends at least 1.3 s sleeping.
      /// </summary>
      void SendStatus(int currentStep, int maxSteps, string description)
      {
         if (progressEventHandler != null)
         {
            Thread.Sleep(100);
            progressEventHandler(this, new taldario.Tools.ProgressEventArgs(currentStep, maxSteps, description));
         }
      }
      #endregion
   }
}
