/*
 * Runs DataAnnotations validation on the API's group requests and on a local class with
 * GreaterThan and LessThan bounds, and compares the error messages it returns. Validate sets the
 * invariant culture before each run, so messages are compared in one culture.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Linq;
using Draberix.Erp.Api.RequestModels;
using Draberix.Erp.Core.DataAnnotations;
using Xunit;

namespace Draberix.Tests.Erp
{
    public class ValidationTests
    {
        /// <summary>
        /// Every property starts at 1, which meets all four bounds, so a test only sets the values
        /// it wants to fail. The properties are object so tests can assign null and text.
        /// </summary>
        private class Bounds
        {
            [GreaterThan(0)]
            public object Above { get; set; } = 1;
            [GreaterThan(0, AllowEquality = true)]
            public object AboveOrEqual { get; set; } = 1;
            [LessThan(10)]
            public object Below { get; set; } = 1;
            [LessThan(10, AllowEquality = true)]
            public object BelowOrEqual { get; set; } = 1;
        }

        private static List<string> Validate(object model)
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var results = new List<ValidationResult>();
            // The final true makes the validator check every attribute on every property, not only
            // Required.
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        [Fact]
        public void A_good_request_passes_and_a_missing_or_hyphenated_name_fails()
        {
            Assert.Empty(Validate(new CreateGroupRequest { Name = "Caixa", IsActive = true, CompanyId = 1 }));
            // A whitespace-only name counts as missing for Required.
            Assert.Equal(new[] { "The Name field is required." }, Validate(new CreateGroupRequest { Name = " " }));
            // Only the hyphen message is kept, because this request can fail on other fields as
            // well.
            Assert.Equal(new[] { "Hyphen is not allowed." }, Validate(new UpdateGroupRequest { Name = "a-b" }).Where(m => m.Contains("Hyphen")));
        }

        [Fact]
        public void Bounds_reject_the_limit_unless_equality_is_allowed()
        {
            Assert.Empty(Validate(new Bounds()));
            // A value equal to the limit passes only where AllowEquality is set.
            Assert.Empty(Validate(new Bounds { AboveOrEqual = 0, BelowOrEqual = 10 }));
            Assert.Equal(new[] { "Above must be greater than 0.", "AboveOrEqual must be greater than or equal to 0.", "Below must be less than 10.", "BelowOrEqual must be less than or equal to 10." },
                Validate(new Bounds { Above = 0, AboveOrEqual = -1, Below = 10, BelowOrEqual = 11 }));
            // Null values pass both bounds.
            Assert.Empty(Validate(new Bounds { Above = null, Below = null }));
        }

        [Fact]
        public void Text_that_is_no_number_gets_its_own_message()
        {
            // Text that is not a number gets its own message instead of a bound message.
            Assert.Equal(new[] { "Above is not a numeric value.", "Below is not a numeric value." },
                Validate(new Bounds { Above = "abc", Below = "x" }));
        }
    }
}
