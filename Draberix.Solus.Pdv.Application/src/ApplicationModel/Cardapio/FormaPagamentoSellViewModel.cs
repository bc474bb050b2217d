using System;

namespace Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio
{
    /// <summary>
    /// A payment form used in a sale, with the value paid through it.
    /// </summary>
    public class FormaPagamentoSellViewModel
    {
        public Guid Id { get; set; }
        public double Valor { get; set; }
    }

    /// <summary>
    /// A gift card used in a sale: what is left on the card and the total taken from it.
    /// </summary>
    public class FormaPagamentoGiftCardSellViewModel : FormaPagamentoSellViewModel
    {
        public double ValorRestante { get; set; }
        public double Total { get; set; }
    }
}
