/*
 * Validation attribute that requires a numeric value to be below a fixed bound, or at most equal
 * to it when AllowEquality is set. The message template changes with that flag and is filled with
 * the display name and the bound.
 */
using System.ComponentModel.DataAnnotations;
using System.Globalization;

namespace Draberix.Erp.Core.DataAnnotations
{
    public class LessThanAttribute : ValidationAttribute
    {
        private const string LessThanErrorMessage = "{0} must be less than {1}.";
        private const string LessThanOrEqualToErrorMessage = "{0} must be less than or equal to {1}.";

        private readonly double _lessThan;

        private bool _allowEquality;

        public LessThanAttribute(double lessThan) : base(LessThanErrorMessage)
        {
            _lessThan = lessThan;
        }

        public bool AllowEquality
        {
            get { return _allowEquality; }
            set
            {
                _allowEquality = value;
                // ErrorMessage feeds ErrorMessageString in IsValid, so the wording must follow the
                // flag; setting it back to false restores the strict message.
                ErrorMessage = value ? LessThanOrEqualToErrorMessage : LessThanErrorMessage;
            }
        }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            // A null value passes, as with the other validation attributes. Any other value is parsed with the current culture, and
            // non-numeric text gets its own message.
            if (value == null)
                return null;

            if (double.TryParse(value.ToString(), out var currentDecimal) == false)
                return new ValidationResult(string.Format(CultureInfo.CurrentCulture, "{0} is not a numeric value.", validationContext.DisplayName));

            // With LessThan(100) and AllowEquality set, 100 passes here; without the flag, it
            // reaches the next line and fails as "Rate must be less than 100."
            if (AllowEquality && currentDecimal == _lessThan)
                return null;

            return currentDecimal >= _lessThan ? new ValidationResult(string.Format(CultureInfo.CurrentCulture, ErrorMessageString, validationContext.DisplayName, _lessThan)) : null;
        }
    }
}
