namespace Draberix.Solus.Pdv.Application.ViewModels.Models
{
    /// <summary>
    /// A payment form as its tile shows it.
    /// </summary>
    public class PaymentFormModel
    {
        public string Name { get; set; }
    }
}
