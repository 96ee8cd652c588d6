/// <summary>Used to control how we should handle hiding the
/// status bar when displaying a full-screen ad.</summary>
namespace ChartboostSDK
{
/// <summary>
/// Explicit values keep each behaviour's meaning if the members are reordered.
/// </summary>
public enum CBStatusBarBehavior
{
    Ignore = 0,
    RespectButtons = 1,
    Respect = 2,
}
}
