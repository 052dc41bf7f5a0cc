/*
 * Two marker enums numbered from zero; ExtendedMarker adds Five beyond BasicMarker's Four.
 */
namespace DowelDistribution
{
    internal enum ExtendedMarker
    {
        Zero,
        One,
        Two,
        Three,
        Four,
        Five,
    }
    internal enum BasicMarker
    {
        Zero,
        One,
        Two,
        Three,
        Four
    }
}
