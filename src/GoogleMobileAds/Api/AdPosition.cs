using GoogleMobileAds.Common;

namespace GoogleMobileAds.Api
{
    /// Ad Position
    public enum AdPosition
    {
        /// Top Position
        Top,
        
        ///<summary>
        /// Bottom Position
        /// </summary>
        Bottom,
        
        ///<summary>
        /// Top left position
        /// </summary>
        TopLeft,
        
        ///<summary>
        /// Top right position
        /// </summary>
        TopRight,
        
        /// <summary>
        /// Bottom Left Position
        /// </summary>
        BottomLeft,
        
        ///<summary>
        /// Bottom Right Position
        /// </summary>
        BottomRight
    };
}
