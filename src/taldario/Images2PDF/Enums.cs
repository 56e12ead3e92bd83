namespace taldario.Images2PDF
{
    public enum PaperSize
    {
        Original,
        A1,
        A2,
        A3,
        A4,
        A5,
        A6,
        Letter
    }

    public enum PaperOrientation
    {
        Portrait,
        Landscape
    }

    public enum CutLines
    {
        No,
        Short,
        Long
    }

    /// <summary>
    /// The member names are written into the PDF catalog as /PageLayout.
    /// </summary>
    public enum PageLayout
    {
        SinglePage,
        OneColumn,
        TwoColumnLeft,
        TwoColumnRight,
        TwoPageLeft,
        TwoPageRight
    }

    /// <summary>
    /// The member names are written into the PDF catalog as /PageMode.
    /// </summary>
    public enum PageMode
    {
        UseNone,
        UseOutlines,
        UseThumbs,
        FullScreen,
        UseOC,
        UseAttachments
    }
}
