/*
 * Enumerations the library's controls use to choose button, visual and background styles,
 * orientations, tracker and border looks, splitter and collapse states, autosize modes and
 * animation settings. A member without an explicit value takes the previous value plus one, so
 * inserting a member renumbers those after it.
 */
namespace fenvavik.CommonControls
{
    #region enums

    public enum IDeskButtonStyle
    {
        ButtonForward = 0,
        ButtonBackward = 1,
        ButtonCancel = 2,
        /// <summary>
        /// Takes 3 and the next member 4. ButtonIDesk.LoadStyle turns the member name into the
        /// image file name: ButtonForward looks for ButtonForward.png and ButtonForward_ro.png, so
        /// renaming a member changes the file it looks for.
        /// </summary>
        IDeskTransparentAlbumBackButtonLeft,
        IDeskTransparentAlbumSelectButtonRight
    }

    /// <summary>
    /// Same members and values as IDeskButtonStyle.
    /// </summary>
    public enum IDeskButtonStyleNew
    {
        ButtonForward = 0,
        ButtonBackward = 1,
        ButtonCancel = 2,
        /// <summary>
        /// ButtonIDeskNew.LoadStyle puts the image on the left for Left, LeftPrevious,
        /// PREVIOUS_LEFT_ICON, ButtonBackward and Style2, and in the centre for SmallRound and
        /// SmallImage_Text. Every other member, including any added later, gets the right side.
        /// </summary>
        Style1, Style2, Right, Left, RightNext, LeftPrevious, Next, Cancel,
        NEXT_RIGHT_ICON, PREVIOUS_LEFT_ICON, SmallRound, SmallImage_Text
    }

    public enum VisualStyles
    {
        Mozilla = 0,
        XP = 1,
        Win9x = 2,
        DoubleDots = 3,
        Lines = 4,
        IWEB = 5,
        Default,
        Custom,
        Office2010,
        Visual2005
    }

    public enum OrientationType
    {
        RightToLeft = 0,
        LeftToRight = 1,
        TopToBottom = 2,
        BottomToTop = 3
    }

    public enum TrackerStyle
    {
        RoundAqua = 0,
        Image = 1,
        DownArrow,
        Tag,
        TrackerBar
    }

    public enum RepeatingBackground
    {
        AdjustToSize = 0,
        RepeatVerticalAdjustHorizontal = 1,
        RepeatHorizontalVertical = 2,
        RepeatHorizontalAdjustVertical = 3,
        Normal, Horizontal, Horizontally, TiledHorizontal, WestEast, Vertical, Tiled, Both, FillAndRepeat,
        PixelPatternWithImage, CenteredOnce, CenteredHV, HVCenter, BestFit, FullRectFit, FillAndStretch, WhiteImage
    }

    /// <summary>
    /// Four states, including the in-progress Expanding and Collapsing, unlike CollapseState which
    /// has only two.
    /// </summary>
    public enum SplitterState
    {
        /// <summary>
        /// The numbers differ from CollapseState: Expanded is 2 here and 0 there, so casting
        /// between the two by value mixes up the states.
        /// </summary>
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }

    public enum CollapseState
    {
        Expanded,
        Collapsed
    }

    public enum AutosizeMode
    {
        fill,
        free,
        fill_percent,
        auto,
        Fit,
        FitWidth,
        OuterCircle,
        ResizeWithMaintainAspectRatio,
        WidthAutosize
    }

    /// <summary>
    /// Values start at 1, so default(AnimateStepMode), 0, matches no member. The same holds for the
    /// three enums below.
    /// </summary>
    public enum AnimateStepMode
    {
        Percent = 1,
        Pixel = 2
    }

    public enum AnimateType
    {
        Vertical = 1,
        Horizontal = 2,
        LeftTop = 3
    }

    public enum AnimateBkType
    {
        AlphaImage = 1,
        FillWithColor = 2
    }

    public enum AnimateRunMode
    {
        Manual = 1, // manual mode
        Automatic = 2 // automatic
    }

    public enum TrackerBorderStyle
    {
        None,
        Dashed,
        Dotted,
        Inset,
        Outset,
        Solid,
        Adjust,
        Bump,
        Etched,
        Flat,
        Raised,
        RaisedInner,
        RaisedOuter,
        Sunken,
        SunkenInner,
        SunkenOuter
    }

    #endregion
}
