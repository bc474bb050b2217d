/*
 * Plain string record describing the pinpad hardware, exposed as a settable property on both TEF
 * service contracts.
 */
namespace Draberix.Payment.Application.Models
{
    public class PinPadConfiguration
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string Firmware { get; set; }
        public string SpecificVersion { get; set; }
        public string AppliedVersion { get; set; }
        public string SerialNumber { get; set; }
    }
}
