/*
 * TEF providers for PaymentConfiguration.Type; SoftwareExpress is zero, the enum default.
 */
namespace Draberix.Payment.Application.Enums
{
    public enum TefType
    {
        SoftwareExpress = 0,
        Stone = 1,
    }
}
