namespace GoogleMobileAds.Api
{
    // Specify the banner ad's position on the screen.
    public enum AdPosition
    {
        /// Place the banner ad at the top of the screen.
        Top ,

        /// Place the banner ad at the bottom of the screen.
        Bottom ,

        /// Place the banner ad at the top-left corner of the screen.
        TopLeft ,

        /// Place the banner ad at the top-right corner of the screen.
        TopRight ,

        /// Place the banner ad at the bottom-left corner of the screen.
        BottomLeft ,

        /// Place the banner ad at the bottom-right corner of the screen.
        BottomRight ,

        /// Place the banner ad in the center of the screen.
        Center
    }
}
