/*
 * Junction node contract adding a numeric demand and a pattern name.
 */
namespace HStation.Model
{
    public interface IRevitJunction : IRevitNode
    {
        double Demand { get; set; }

        string Pattern { get; set; }
    }
}
