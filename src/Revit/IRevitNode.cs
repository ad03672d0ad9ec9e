/*
 * Base contract for point parts: an elevation plus X, Y and Z coordinates.
 */
namespace HStation.Model
{
    public interface IRevitNode : IRevitParter
    {
        double Elev { get; set; }
      
        double X { get; set; }
       
        double Y { get; set; }
        
        double Z { get; set; }
    }
}
