/*
 * Validation attribute that requires a numeric value to be above a fixed bound, or at least equal
 * to it when AllowEquality is set. The message template changes with that flag and is filled with
 * the display name and the bound.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Draberix.Erp.Core.DataAnnotations
{
    public class GreaterThanAttribute : ValidationAttribute
    {
        private const string GreaterThanErrorMessage = "{0} must be greater than {1}.";
        private const string GreaterThanOrEqualToErrorMessage = "{0} must be greater than or equal to {1}.";

        private readonly double _greaterThan;

        private bool _allowEquality;

        public GreaterThanAttribute(double greaterThan) : base(GreaterThanErrorMessage)
        {
            _greaterThan = greaterThan;
        }

        public bool AllowEquality
        {
            get { return _allowEquality; }
            set
            {
                _allowEquality = value;
                // ErrorMessage feeds ErrorMessageString in IsValid, so the wording must follow the
                // flag; setting it back to false restores the strict message.
                ErrorMessage = value ? GreaterThanOrEqualToErrorMessage : GreaterThanErrorMessage;
            }
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // A null value passes, as with the other validation attributes. Any other value is parsed with the current culture, and
            // text such as "abc" gets the not-numeric message.
            if (value == null)
                return null;

            if (!double.TryParse(value.ToString(), out var currentDecimal))
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "{0} is not a numeric value.", validationContext.DisplayName));

            // With GreaterThan(0) and AllowEquality set, a value of 0 passes here; without the
            // flag, 0 reaches the next line and fails with "Amount must be greater than 0."
            if (AllowEquality && currentDecimal == _greaterThan)
                return null;

            return currentDecimal <= _greaterThan ? new ValidationResult(string.Format(CultureInfo.CurrentCulture, ErrorMessageString, validationContext.DisplayName, _greaterThan)) : null;
        }
    }
}
