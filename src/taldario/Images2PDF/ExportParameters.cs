/*
 * Holds export settings as plain values: two integers defaulting to 75 and 50, four strings
 * starting empty rather than null, a re-compression flag, and page mode and layout values. Each
 * property reads or writes its field directly, in any order.
 */
namespace taldario.Images2PDF
{
    public class ExportParameters
    {
        private int jpegQuality = 75;
        private int reducedResolution = 50;

        /// <summary>
        /// Getters return empty, not null, until a setter runs; a setter stores whatever it is
        /// given, null included.
        /// </summary>
        private string author = "";
        private string keywords = "";
        private string subject = "";
        private string title = "";

        /// <summary>
        /// With no initializer this starts false, and both enum fields start at their zero value.
        /// </summary>
        private bool jpegReCompression;
        private PageLayout pageLayout;
        private PageMode pageMode;

        public bool JPEGReCompression
        {
            get { return jpegReCompression; }
            set { jpegReCompression = value; }
        }

        public int JPEGQuality
        {
            get { return jpegQuality; }
            set { jpegQuality = value; }
        }

        public int ReducedResolution
        {
            get { return reducedResolution; }
            set { reducedResolution = value; }
        }

        public string Author
        {
            get { return author; }
            set { author = value; }
        }

        public string Keywords
        {
            get { return keywords; }
            set { keywords = value; }
        }

        public string Subject
        {
            get { return subject; }
            set { subject = value; }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public PageMode PageMode
        {
            get { return pageMode; }
            set { pageMode = value; }
        }

        public PageLayout PageLayout
        {
            get { return pageLayout; }
            set { pageLayout = value; }
        }
    }
}
