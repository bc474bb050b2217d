using System;

namespace Draberix.Solus.Pdv.Application.ApplicationModel.Cardapio
{
    /// <summary>
    /// A payment form used in a sale, with the value paid through it: Id is the payment form's,
    /// Name the form's name (with the chosen term, if any) as the payment's row shows it.
    /// </summary>
    public class FormaPagamentoSellViewModel
    {
        public Guid Id { get; set; }
        public double Valor { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// Valor, under the name the payment's row reads.
        /// </summary>
        public double Value => Valor;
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
