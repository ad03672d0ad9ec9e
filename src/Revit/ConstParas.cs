/*
 * Declares string constants in three stateless holder classes: one scene name, two emitter kinds
 * and three pipe status codes, read as ClassName.Constant without any instance.
 */
namespace HStation.Revit
{
    public class ConstParas
    {
        public const string Scene = "Revit";

        public ConstParas()
        {

        }
    }

    public class Emitter
    {
        public const string Nozzle = "Nozzle";

        public const string Orifice = "Orifice";

        public Emitter()
        {

        }
    }

    public class PipeStatus
    {
        public const string Open = "OPEN";

        public const string Close = "CLOSE";

        public const string CV = "CV";

        public PipeStatus()
        {

        }
    }
}
