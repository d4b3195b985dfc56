namespace Builder.PDF.Core
{
    /// <summary>
    /// Page drawing settings that PDFExtractionData reads.
    /// </summary>
    public static class Drawing
    {
        /// <summary>
        /// How a page is turned; the numbers follow Def.Rotation (R0, R90, R180, R270).
        /// </summary>
        public enum ImageRotate
        {
            NONE = 0,
            RIGHT = 1,
            TOP2BOTTOM = 2,
            LEFT = 3
        }
    }
}
