/*
 * Builds one small pipe network in memory, prints it, then prints a copy made by the RevitModel
 * copy constructor so the two listings can be compared line by line. Nodes and links are printed
 * as separate groups, and links refer to nodes only through the names in StartNode and EndNode.
 * The description and the decorator are never printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HStation.Model;
using HStation.Revit;

// J1 is the only part given a custom property; the links join R1 to J1 by pipe, J1 to J2 by pump,
// and J2 on to both T1 and E1.
var model = new RevitModel
{
    Name = "Net1",
    Description = "Small network",
    Reservoirs = new List<RevitReservoir> { new RevitReservoir { Name = "R1", ModelType = "Reservoir", Elev = 50, Head = 50, X = 0, Y = 0, Z = 50 } },
    Junctions = new List<RevitJunction>
    {
        new RevitJunction { Name = "J1", ModelType = "Junction", Elev = 10, Demand = 2.5, X = 100, Y = 0, Z = 10, PropValueList = new List<RevitPropValue> { new RevitPropValue("Material", "DI") } },
        new RevitJunction { Name = "J2", ModelType = "Junction", Elev = 12, Demand = 1.5, X = 200, Y = 0, Z = 12 }
    },
    Tanks = new List<RevitTank> { new RevitTank { Name = "T1", ModelType = "Tank", Elev = 30, InitLevel = 3, MinLevel = 1, MaxLevel = 6, Diameter = 10, X = 300, Y = 0, Z = 30 } },
    Emitters = new List<RevitEmitter> { new RevitEmitter { Name = "E1", ModelType = "Emitter", EmitterType = Emitter.Nozzle, Elev = 11, FlowCoefficient = 0.6, X = 200, Y = 100, Z = 11 } },
    Pipes = new List<RevitPipe>
    {
        new RevitPipe { Name = "P1", ModelType = "Pipe", StartNode = "R1", EndNode = "J1", Diameter = 300, Length = 100, Roughness = 100, PipeStatus = PipeStatus.CV },
        new RevitPipe { Name = "P2", ModelType = "Pipe", StartNode = "J2", EndNode = "T1", Diameter = 200, Length = 100, Roughness = 100, PipeStatus = PipeStatus.Open }
    },
    Pumps = new List<RevitPump> { new RevitPump { Name = "PU1", ModelType = "Pump", StartNode = "J1", EndNode = "J2", Power = 15 } },
    Valves = new List<RevitValve> { new RevitValve { Name = "V1", ModelType = "Valve", StartNode = "J2", EndNode = "E1", Diameter = 100, ValveType = "PRV", ValveSetting = "30" } },
    Decorators = new List<RevitDecorator> { new RevitDecorator { Name = "D1", Category = "Text", Decoration = "Pump station" } }
};

Print("Original", model);
Print("Copy", new RevitModel(model));

static void Print(string title, RevitModel model)
{
    Console.WriteLine($"{title}: {model.Name}");
    // Concat throws ArgumentNullException on a null list, so every node list must be set before
    // Print; naming IRevitNode on the first Concat lets the lists of other node types join.
    foreach (IRevitNode node in model.Reservoirs.Concat<IRevitNode>(model.Junctions).Concat(model.Tanks).Concat(model.Emitters))
    {
        // Name is read through a cast to RevitParter, which throws InvalidCastException for any
        // node not derived from it; R1 prints as node R1 Reservoir elev=50 at (0, 0, 50).
        Console.WriteLine($"  node {((RevitParter)node).Name} {node.ModelType} elev={node.Elev} at ({node.X}, {node.Y}, {node.Z})");
    }
    foreach (IRevitLinker link in model.Pipes.Concat<IRevitLinker>(model.Pumps).Concat(model.Valves))
    {
        Console.WriteLine($"  link {((RevitParter)link).Name} {link.StartNode} -> {link.EndNode}");
    }
}
