/*
 * Pipe link contract: diameter, length, roughness, minor loss and a status held as a plain string.
 */
namespace HStation.Model
{
    public interface IRevitPipe : IRevitLinker
    {
        double Diameter { get; set; }

        double Length { get; set; }

        double Roughness { get; set; }

        double MinorLoss { get; set; }

        string PipeStatus { get; set; }
    }
}
