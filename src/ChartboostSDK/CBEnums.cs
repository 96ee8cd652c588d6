/*
 * Declares click-error codes, numbered from zero, and level-type categories, numbered from one, as
 * enums with fixed integer values.
 */
namespace ChartboostSDK
{
public enum CBClickError
{
    UriInvalid      = 0,
    UriUnrecognized = 1,
    AgeGateFailure  = 2,
    Internal        = 3
}

public enum CBLevelType
{
    HIGHEST_LEVEL_REACHED = 1,
    CURRENT_AREA          = 2,
    CHARACTER_LEVEL       = 3,
    OTHER_SEQUENTIAL      = 4,
    OTHER_NONSEQUENTIAL   = 5
}
}
