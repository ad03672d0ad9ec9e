/*
 * Emitter node contract adding demand, pattern, flow coefficient and a string emitter type.
 */
namespace HStation.Model
{
    public interface IRevitEmitter : IRevitNode
    {
        double Demand { get; set; }

        string Pattern { get; set; }

        double FlowCoefficient { get; set; }

        string EmitterType { get; set; }
    }
}
