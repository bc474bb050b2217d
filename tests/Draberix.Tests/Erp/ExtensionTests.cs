/*
 * Checks general helpers: cutting doubles to a number of decimals and formatting them, reading a
 * property by name with conversion, stripping JSON punctuation, and copying values between objects
 * whose properties share names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Draberix.Erp.Core.Extensions;
using Draberix.Erp.Core.Extensions.Draberix.Core.Extensions;
using Xunit;

namespace Draberix.Tests.Erp
{
    public class ExtensionTests
    {
        public class Source { public string Name { get; set; } public int Qty { get; set; } public double Price { get; set; } }
        /// <summary>
        /// Qty is long here but int in Source, so mapping has to convert the value.
        /// </summary>
        public class Target { public string Name { get; set; } public long Qty { get; set; } public double Price { get; set; } }

        [Fact]
        public void Doubles_are_cut_not_rounded_whatever_the_culture()
        {
            // pt-BR uses a comma as its decimal mark. The dots expected by the ToString(int)
            // checks show that this overload ignores the current culture.
            CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
            Assert.Equal(3.14, 3.14159.Truncate(2));
            // Cutting goes toward zero: -2.567 gives -2.56, not -2.57.
            Assert.Equal(-2.56, (-2.567).Truncate(2));
            Assert.Equal(5.0, 5.0.Truncate(2));
            // 0.000015 has nothing in the first two decimals, so it cuts to 0, but it survives
            // whole at six decimals.
            Assert.Equal((0.0, 0.000015), (1.5E-05.Truncate(2), 1.5E-05.Truncate(6)));
            Assert.Equal("2.500", 2.5.ToString(3));
            // 1234.567 is cut to 1234.56, with no rounding and no group separator.
            Assert.Equal("1234.56", 1234.567.ToString(2));
        }

        [Fact]
        public void Property_values_are_read_and_converted_by_name()
        {
            var source = new Source { Name = "Cafe", Qty = 5 };
            Assert.Equal(5L, source.GetPropertyValue<long>("Qty"));
            Assert.Equal("5", source.GetPropertyValue<string>("Qty"));
            // A missing property gives default(T): 0 for int, null for object and DateTime's
            // default.
            Assert.Equal(0, source.GetPropertyValue<int>("Missing"));
            Assert.Null(source.GetPropertyValue<object>("Missing"));
            Assert.Equal(default(DateTime), source.GetPropertyValue<DateTime>("Missing"));
        }

        [Fact]
        public void Json_characters_are_removed_and_escapes_become_line_breaks()
        {
            Assert.Equal("a,b", "[\"a\",\"b\"]".RemoveCharactersFromJson());
            // The two-character escape \n becomes a real line break, and a trailing \r escape is
            // dropped.
            Assert.Equal("l1" + Environment.NewLine + "l2", "l1\\nl2\\r".RemoveCharactersFromJson());
            // Null input gives an empty string.
            Assert.Equal(string.Empty, ((string)null).RemoveCharactersFromJson());
        }

        [Fact]
        public void Objects_and_lists_map_by_property_name()
        {
            var source = new Source { Name = "Cafe", Qty = 2, Price = 4.5 };
            var target = source.MapTo<Target>();
            Assert.Equal(("Cafe", 2L, 4.5), (target.Name, target.Qty, target.Price));
            // Names passed to MapTo are left out of the copy, so Name stays null.
            Assert.Null(source.MapTo<Target>("Name").Name);
            Assert.Equal(new[] { "Cafe" }, new object[] { source }.MapToList<Target>().Select(t => t.Name));

            Assert.Equal(12, GenericExtensions.ConvertToType<int>("12"));
            Assert.Equal("Cafe", GenericExtensions.ConvertToType<Target>(source).Name);
            Assert.Equal(2L, GenericExtensions.ConvertToType<List<Target>>(new List<Source> { source }).Single().Qty);
            // An empty list converts to an empty list.
            Assert.Empty(GenericExtensions.ConvertToType<List<Target>>(new List<Source>()));
            Assert.True("abc".IsEnumerable());
            Assert.False(5.IsEnumerable());
        }
    }
}
