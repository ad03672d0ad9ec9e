/*
 * Tank node contract: initial, minimum and maximum levels, diameter, minimum volume and a volume
 * curve name.
 */
namespace HStation.Model
{
    public interface IRevitTank : IRevitNode
    {
        double InitLevel { get; set; }

        double MinLevel { get; set; }

        double MaxLevel { get; set; }

        double Diameter { get; set; }

        double MinVol { get; set; }

        string VolCurve { get; set; }
    }
}
