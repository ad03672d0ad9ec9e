/*
 * Contract for parts joining two nodes, given as start and end strings.
 */
namespace HStation.Model
{
    public interface IRevitLinker : IRevitParter
    {
        string StartNode { get; set; }

        string EndNode { get; set; }
    }
}
