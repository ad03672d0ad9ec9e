/*
 * Root contract: each part carries a model type string and a custom property list.
 */
using System.Collections.Generic;

namespace HStation.Model
{
    public interface IRevitParter
    {
        string ModelType { get; set; }

        List<RevitPropValue> PropValueList { get; set; }
    }
}
