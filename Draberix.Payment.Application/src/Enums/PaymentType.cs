/*
 * Payment operations with explicit integer values; numeric order differs from declaration order,
 * and Consult, ReverseCredit and ReverseDebt sit far above the rest.
 */
namespace Draberix.Payment.Application.Enums
{
    public enum PaymentType
    {
        Debt = 1,
        Credit = 2,
        Voucher = 3,
        OtherTypes = 4,

        Consult = 130,
        ReverseDebt = 211,
        ReverseCredit = 210,

        Debit = 5,
        Pix = 6,
        PixRefund = 7,
        PixFullCancel = 8,
        PixPartialCancel = 9,
        TefAdministratation = 10,
        ConsultFiscalTax = 11,
    }
}
