/*
 * Checks each Revit part type's copy constructor, which takes a part of the same type. Fill gives
 * every property a distinct value, the copy is made through Activator, and each property is
 * compared, with custom property entries required to be new objects. A further test requires a
 * null custom property list to stay null. PartTypes and Fill are shared with the model copy tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HStation.Model;
using Xunit;

namespace HStation.Revit.Tests
{
    public class CopyPartTests
    {
        /// <summary>
        /// The eight part types under test; the model copy test expects one per RevitModel list.
        /// </summary>
        public static readonly Type[] PartTypes =
        {
            typeof(RevitJunction), typeof(RevitReservoir), typeof(RevitTank), typeof(RevitEmitter),
            typeof(RevitPipe), typeof(RevitPump), typeof(RevitValve), typeof(RevitDecorator)
        };

        // Gives every settable property of the part its own value.
        public static object Fill(object part)
        {
            // n counts every property, skipped ones too, so values differ within a part: a string
            // third in line gets its name plus 3, and a double fourth in line gets 4.5.
            var n = 0;
            foreach (var p in part.GetType().GetProperties())
            {
                n++;
                // Properties of any other type, such as enums, keep their default value.
                if (p.PropertyType == typeof(string))
                    p.SetValue(part, p.Name + n);
                else if (p.PropertyType == typeof(double) || p.PropertyType == typeof(double?))
                    p.SetValue(part, n + 0.5);
                else if (p.PropertyType == typeof(List<string>))
                    p.SetValue(part, new List<string> { "flag" + n });
                else if (p.PropertyType == typeof(List<RevitPropValue>))
                    p.SetValue(part, new List<RevitPropValue> { new RevitPropValue("Material", "DI"), new RevitPropValue("Zone", "Z" + n) });
            }
            return part;
        }

        [Fact]
        public void CopyHoldsEveryFieldAndNewCustomProperties()
        {
            foreach (var type in PartTypes)
            {
                var original = Fill(Activator.CreateInstance(type));
                var copy = Activator.CreateInstance(type, original);

                foreach (var p in type.GetProperties())
                {
                    var expected = p.GetValue(original);
                    var actual = p.GetValue(copy);
                    // A null here means Fill skipped a reference-typed property, so a new property
                    // type needs a branch in Fill.
                    Assert.NotNull(expected);
                    if (expected is List<RevitPropValue> props)
                    {
                        var copied = (List<RevitPropValue>)actual;
                        Assert.Equal(props.Count, copied.Count);
                        for (var i = 0; i < props.Count; i++)
                        {
                            Assert.NotSame(props[i], copied[i]);
                            Assert.Equal(props[i].PropName, copied[i].PropName);
                            Assert.Equal(props[i].PropValue, copied[i].PropValue);
                        }
                    }
                    else if (expected is List<string> flags)
                    {
                        // Compared by content only, so a copy sharing the source's string list
                        // also passes.
                        Assert.Equal(flags, (List<string>)actual);
                    }
                    else
                    {
                        Assert.True(expected.Equals(actual), $"{type.Name}.{p.Name}");
                    }
                }
            }
        }

        [Fact]
        public void NullCustomPropertiesCopyAsNull()
        {
            foreach (var type in PartTypes.Where(t => typeof(IRevitParter).IsAssignableFrom(t)))
            {
                var original = (IRevitParter)Activator.CreateInstance(type);

                Assert.Null(original.PropValueList);
                Assert.Null(((IRevitParter)Activator.CreateInstance(type, original)).PropValueList);
            }
        }
    }
}
