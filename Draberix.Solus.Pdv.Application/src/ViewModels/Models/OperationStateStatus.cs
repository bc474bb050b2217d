namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// What the point of sale is doing with order checks: asking for a check's code, or on the
    /// table map.
    /// </summary>
    public enum OperationStateStatus
    {
        InquiryComanda,
        TableMap
    }
}
