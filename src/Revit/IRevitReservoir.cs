/*
 * Reservoir node contract adding a numeric head and a pattern name.
 */
namespace HStation.Model
{
    public interface IRevitReservoir : IRevitNode
    {
        double Head { get; set; }

        string Pattern { get; set; }
    }
}
