/*
 * Pump link contract; head is a string, and speed is nullable, so it may be absent.
 */
namespace HStation.Model
{
    public interface IRevitPump : IRevitLinker
    {
        double Power { get; set; }

        string Head { get; set; }

        double? Speed { get; set; }

        string Pattern { get; set; }
    }
}
