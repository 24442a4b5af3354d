/*
 * Internal comparison kinds: Equals 0, LessThan 1, BiggerThan 2.
 */
namespace VirtualDatasets
{
    enum RelationshipType
    {
        Equals,
        LessThan,
        BiggerThan,
    }
}
