/*
 * Valve link contract: diameter, minor loss, and a type and a setting both kept as strings.
 */
namespace HStation.Model
{
    public interface IRevitValve : IRevitLinker
    {
        double Diameter { get; set; }

        double MinorLoss { get; set; }

        string ValveType { get; set; }

        string ValveSetting { get; set; }
    }
}
