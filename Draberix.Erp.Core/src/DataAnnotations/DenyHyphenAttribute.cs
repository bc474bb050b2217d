/*
 * Validation attribute that fails when a value's string form contains a hyphen; null passes, so
 * "12-3" fails and "123" passes.
 */
using System.ComponentModel.DataAnnotations;

namespace Draberix.Erp.Core.DataAnnotations
{
    public class DenyHyphenAttribute : ValidationAttribute
    {
        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            return value != null && value.ToString().Contains("-") ? new ValidationResult($"Hyphen is not allowed.") : null;
        }
    }
}
