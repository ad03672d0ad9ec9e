/*
 * Holds a network model as plain data: a model with separate typed lists of junctions, reservoirs,
 * tanks, emitters, pipes, pumps, valves and decorators. Every element class except the decorator
 * derives from RevitParter for its identity fields and implements one node or link interface,
 * declaring ModelType and PropValueList itself. Each class has a copy constructor, and
 * RevitModel's copy constructor chains them, so a copy gets new element and property objects
 * rather than shared ones. Links refer to nodes only through the StartNode and EndNode strings,
 * which are copied as is.
 */
using System.Collections.Generic;
using System.Linq;
using HStation.Revit;

namespace HStation.Model
{
    public class RevitModel
    {
        /// <summary>
        /// Leaves every list null, so code that fills or reads a model has to allow for collections
        /// that were never assigned.
        /// </summary>
        public RevitModel()
        {

        }

        /// <summary>
        /// Deep-copies the model: each non-null list becomes a new list of new elements built by
        /// that element's copy constructor, a null list stays null, and an empty list becomes a new
        /// empty list. For example, a source with two junctions and Pipes null yields two new
        /// RevitJunction objects and Pipes null. A null rhs throws on the first read, and a null
        /// entry inside any list throws too, because every element copy constructor reads from its
        /// argument.
        /// </summary>
        public RevitModel(RevitModel rhs)
        {
            Name = rhs.Name;
            Description = rhs.Description;
            // The ?. operator short-circuits the whole Select/ToList chain, so a null list is
            // carried over as null instead of throwing.
            Junctions = rhs.Junctions?.Select(x => new RevitJunction(x)).ToList();
            Reservoirs = rhs.Reservoirs?.Select(x => new RevitReservoir(x)).ToList();
            Tanks = rhs.Tanks?.Select(x => new RevitTank(x)).ToList();
            Emitters = rhs.Emitters?.Select(x => new RevitEmitter(x)).ToList();
            Pipes = rhs.Pipes?.Select(x => new RevitPipe(x)).ToList();
            Pumps = rhs.Pumps?.Select(x => new RevitPump(x)).ToList();
            Valves = rhs.Valves?.Select(x => new RevitValve(x)).ToList();
            // Decorators use their own copy constructor because RevitDecorator has no RevitParter
            // base.
            Decorators = rhs.Decorators?.Select(x => new RevitDecorator(x)).ToList();
        }

        public string Name { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Nodes and links sit in separate lists with no index between them; nothing in this class
        /// checks that a link's StartNode or EndNode names an existing node.
        /// </summary>
        public List<RevitJunction> Junctions { get; set; }

        public List<RevitReservoir> Reservoirs { get; set; }

        public List<RevitTank> Tanks { get; set; }

        public List<RevitEmitter> Emitters { get; set; }

        public List<RevitPipe> Pipes { get; set; }

        public List<RevitPump> Pumps { get; set; }

        public List<RevitValve> Valves { get; set; }

        public List<RevitDecorator> Decorators { get; set; }
    }

    /// <summary>
    /// Shared identity part of every node and link class. It does not implement IRevitParter:
    /// ModelType and PropValueList are declared in each subclass, so this copy constructor copies
    /// only its own five fields and each subclass copies the rest.
    /// </summary>
    public class RevitParter
    {
        public RevitParter()
        {

        }

        /// <summary>
        /// Strings can be shared because they are immutable, but Flags is assigned by reference, so
        /// the copy and the source hold the same list and a flag added to one shows in the other.
        /// </summary>
        public RevitParter(RevitParter rhs)
        {
            Id = rhs.Id;
            Name = rhs.Name;
            Code = rhs.Code;
            Flags = rhs.Flags;
            Description = rhs.Description;
        }

        /// <summary>
        /// Element ID of the parter.
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Name of the parter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Code of the parter.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Flags of the parter.
        /// </summary>
        public List<string> Flags { get; set; }

        public string Description {  get; set; }
    }

    /// <summary>
    /// Custom properties of the parter.
    /// </summary>
    public class RevitPropValue
    {
        public RevitPropValue()
        {

        }

        /// <summary>
        /// Builds a name/value pair in one call; both parts are strings, so a numeric value has to
        /// be formatted by the caller.
        /// </summary>
        public RevitPropValue(string propName, string propValue)
        {
            PropName = propName;
            PropValue = propValue;
        }

        /// <summary>
        /// Every element copy constructor uses this to clone PropValueList entries, which keeps a
        /// copied element's custom properties independent of the source.
        /// </summary>
        public RevitPropValue(RevitPropValue rhs)
        {
            PropName = rhs.PropName;
            PropValue = rhs.PropValue;
        }

        /// <summary>
        /// Name of the custom property.
        /// </summary>
        public string PropName { get; set; }

        /// <summary>
        /// Value of the custom property.
        /// </summary>
        public string PropValue { get; set; }
    }

    public class RevitEmitter : RevitParter, IRevitEmitter
    {
        public RevitEmitter()
        {

        }

        /// <summary>
        /// Base identity fields come from RevitParter(rhs); everything else, including ModelType
        /// and PropValueList, is copied here. A field added to this class has to be added to this
        /// list too, or copies will leave it at its default.
        /// </summary>
        public RevitEmitter(RevitEmitter rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            Elev = rhs.Elev;
            Demand = rhs.Demand;
            Pattern = rhs.Pattern;
            FlowCoefficient = rhs.FlowCoefficient;
            EmitterType = rhs.EmitterType;
            X = rhs.X;
            Y = rhs.Y;
            Z = rhs.Z;
            // Each RevitPropValue is cloned into a new list; a null PropValueList stays null, an
            // empty one becomes a new empty list.
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public double Elev { get; set; }

        public double Demand { get; set; }

        public string Pattern { get; set; }

        public double FlowCoefficient { get; set; }

        public string EmitterType { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }

    /// <summary>
    /// Junction node: the emitter's fields minus flow coefficient and emitter type.
    /// </summary>
    public class RevitJunction : RevitParter, IRevitJunction
    {
        public RevitJunction()
        {

        }

        /// <summary>
        /// Same copy order as RevitEmitter: base identity fields, then this class's own values and
        /// coordinates, then a fresh PropValueList.
        /// </summary>
        public RevitJunction(RevitJunction rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            Elev = rhs.Elev;
            Demand = rhs.Demand;
            Pattern = rhs.Pattern;
            X = rhs.X;
            Y = rhs.Y;
            Z = rhs.Z;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set;}

        public double Elev { get; set; }

        public double Demand { get; set; }

        public string Pattern { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }

    /// <summary>
    /// Reservoir node; Head here is a double, unlike the string Head on RevitPump.
    /// </summary>
    public class RevitReservoir : RevitParter, IRevitReservoir
    {
        public RevitReservoir()
        {

        }

        public RevitReservoir(RevitReservoir rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            Elev = rhs.Elev;
            Head = rhs.Head;
            Pattern = rhs.Pattern;
            X = rhs.X;
            Y = rhs.Y;
            Z = rhs.Z;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public double Elev { get; set; }

        public double Head { get; set; }

        public string Pattern { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }

    /// <summary>
    /// Tank node; its levels are stored as given, with no ordering enforced among MinLevel,
    /// InitLevel and MaxLevel.
    /// </summary>
    public class RevitTank : RevitParter, IRevitTank
    {
        public RevitTank()
        {

        }

        /// <summary>
        /// Copies the six tank values plus elevation and coordinates; VolCurve is a string and is
        /// copied as is.
        /// </summary>
        public RevitTank(RevitTank rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            Elev = rhs.Elev;
            InitLevel = rhs.InitLevel;
            MinLevel = rhs.MinLevel;
            MaxLevel = rhs.MaxLevel;
            Diameter = rhs.Diameter;
            MinVol = rhs.MinVol;
            VolCurve = rhs.VolCurve;
            X = rhs.X;
            Y = rhs.Y;
            Z = rhs.Z;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public double Elev { get; set; }

        public double InitLevel { get; set; }

        public double MinLevel { get; set; }

        public double MaxLevel { get; set; }

        public double Diameter { get; set; }

        public double MinVol { get; set; }

        public string VolCurve { get; set; }

        public double X { get; set; }

        public double Y { get; set; }

        public double Z { get; set; }

        public List<RevitPropValue> PropValueList { get; set;}
    }

    /// <summary>
    /// Link class: it carries no elevation or coordinates and is tied to the network only through
    /// the StartNode and EndNode strings.
    /// </summary>
    public class RevitPipe : RevitParter, IRevitPipe
    {
        public RevitPipe()
        {

        }

        /// <summary>
        /// Inside this class the name PipeStatus means the string property, so the
        /// HStation.Revit.PipeStatus constants have to be written with their namespace here; the
        /// status value is copied without being checked against them.
        /// </summary>
        public RevitPipe(RevitPipe rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            StartNode = rhs.StartNode;
            EndNode = rhs.EndNode;
            Diameter = rhs.Diameter;
            Length = rhs.Length;
            Roughness = rhs.Roughness;
            MinorLoss = rhs.MinorLoss;
            PipeStatus = rhs.PipeStatus;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public string StartNode { get; set; }

        public string EndNode { get; set; }

        public double Diameter { get; set; }

        public double Length { get; set; }

        public double Roughness { get; set; }

        public double MinorLoss { get; set; }

        public string PipeStatus { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }


    /// <summary>
    /// Pump link; Head is a string, unlike the numeric reservoir head, and a null Speed stays null
    /// in a copy.
    /// </summary>
    public class RevitPump : RevitParter, IRevitPump
    {
        public RevitPump()
        {

        }

        public RevitPump(RevitPump rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            StartNode = rhs.StartNode;
            EndNode = rhs.EndNode;
            Power = rhs.Power;
            Head = rhs.Head;
            Speed = rhs.Speed;
            Pattern = rhs.Pattern;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public string StartNode { get; set; }

        public string EndNode { get; set; }

        public double Power { get; set; }

        public string Head { get; set; }

        public double? Speed { get; set; }

        public string Pattern { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }

    /// <summary>
    /// Valve link whose type and setting are both strings; the copy constructor moves them
    /// unchanged without parsing ValveSetting.
    /// </summary>
    public class RevitValve : RevitParter, IRevitValve
    {
        public RevitValve()
        {

        }

        public RevitValve(RevitValve rhs) : base(rhs)
        {
            ModelType = rhs.ModelType;
            StartNode = rhs.StartNode;
            EndNode = rhs.EndNode;
            Diameter = rhs.Diameter;
            MinorLoss = rhs.MinorLoss;
            ValveType = rhs.ValveType;
            ValveSetting = rhs.ValveSetting;
            PropValueList = rhs.PropValueList?.Select(x => new RevitPropValue(x)).ToList();
        }

        public string ModelType { get; set; }

        public string StartNode { get; set; }

        public string EndNode { get; set; }

        public double Diameter { get; set; }

        public double MinorLoss { get; set; }

        public string ValveType { get; set; }

        public string ValveSetting { get; set; }

        public List<RevitPropValue> PropValueList { get; set; }
    }

    /// <summary>
    /// Standalone element outside the node and link types: it has its own Id and Name but no Code,
    /// Flags, ModelType or custom properties, and no link field refers to it.
    /// </summary>
    public class RevitDecorator
    {
        public RevitDecorator()
        {

        }

        /// <summary>
        /// All five fields are strings, so the copy shares nothing mutable with the source.
        /// </summary>
        public RevitDecorator(RevitDecorator rhs)
        {
            Id = rhs.Id;
            Name = rhs.Name;
            Category = rhs.Category;
            Decoration = rhs.Decoration;
            Description = rhs.Description;
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string Category { get; set; }

        public string Decoration { get; set; }

        public string Description { get; set; }
    }
}
