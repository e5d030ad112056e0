/// <summary>
/// Lists ad placements and formats, numbered explicitly from zero to six.
/// </summary>
public enum AdType
{
    BANNER = 0,
    BANNER_BOTTOM = 1,
    BANNER_TOP = 2,
    BANNER_CENTER = 3,
    VIDEO = 4,
    REWARDED_VIDEO = 5,
    INTERSTITIAL = 6
}
