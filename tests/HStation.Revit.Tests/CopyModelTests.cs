/*
 * Checks that the RevitModel copy constructor copies every part list in depth: each list is found
 * by reflection and filled with one part. The copied part must be a separate object with equal
 * values, and changes to it must not reach the source. A second test requires lists left null to
 * stay null.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using HStation.Model;
using Xunit;

namespace HStation.Revit.Tests
{
    public class CopyModelTests
    {
        /// <summary>
        /// Every generic public property of RevitModel counts as a part list, so each must be a
        /// concrete type with a parameterless constructor for the CreateInstance call below.
        /// </summary>
        private static readonly PropertyInfo[] Lists = typeof(RevitModel).GetProperties().Where(p => p.PropertyType.IsGenericType).ToArray();

        [Fact]
        public void CopyHandsEachPartOnToItsOwnCopy()
        {
            var model = new RevitModel { Name = "Net1" };
            foreach (var list in Lists)
            {
                var parts = (IList)Activator.CreateInstance(list.PropertyType);
                parts.Add(CopyPartTests.Fill(Activator.CreateInstance(list.PropertyType.GetGenericArguments()[0])));
                list.SetValue(model, parts);
            }

            var copy = new RevitModel(model);

            // Fails when the model gains a list that PartTypes lacks, or the reverse.
            Assert.Equal(CopyPartTests.PartTypes.Length, Lists.Length);
            foreach (var list in Lists)
            {
                var original = ((IList)list.GetValue(model))[0];
                var copied = Assert.Single((IList)list.GetValue(copy));
                var name = original.GetType().GetProperty("Name");
                Assert.NotSame(original, copied);
                Assert.Equal(name.GetValue(original), name.GetValue(copied));

                name.SetValue(copied, "changed");
                Assert.NotEqual("changed", name.GetValue(original));
                if (copied is IRevitParter part)
                {
                    part.PropValueList[0].PropValue = "changed";
                    // Index 0 is the Material/DI entry that Fill puts first, so the source must
                    // still read DI.
                    Assert.Equal("DI", ((IRevitParter)original).PropValueList[0].PropValue);
                }
            }
        }

        [Fact]
        public void NullListsCopyAsNull()
        {
            var copy = new RevitModel(new RevitModel { Name = "Empty" });

            Assert.All(Lists, list => Assert.Null(list.GetValue(copy)));
        }
    }
}
