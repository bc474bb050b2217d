/*
 * Drives the point-of-sale app through its screens with scripted taps and typed text, then checks
 * the screen text, the sales held in the session's data and what the printer received. ToPayment
 * takes each test from the operator login through opening the cashier and adding products to the
 * payment screen, and Type enters amounts one keypad key at a time. Each test creates its own
 * AppSession and disposes it at the end. The class is in the "Android host" collection with the
 * printer tests, so xUnit runs none of them in parallel with each other.
 */
using System.Linq;
using System.Threading;
using Draberix.Tests.App;
using Xunit;

namespace Draberix.Tests.Cart
{
    [Collection("Android host")]
    public class SaleTests
    {
        /// <summary>
        /// Product codes typed into the product search. The tests show the coffee costs R$ 5,00 on
        /// its own, which leaves R$ 4,50 for the cheese bread in the R$ 9,50 total.
        /// </summary>
        private const string Coffee = "7890000000001", CheeseBread = "7890000000003";

        /// <summary>
        /// Signs the operator in, opens the cashier, adds the products by their codes and opens the
        /// payment.
        /// </summary>
        private static string ToPayment(AppSession session, string login, string password, params string[] products)
        {
            session.ToOperatorLogin();
            session.Run($"type Digite o login do colaborador = {login}", $"type Digite a senha do colaborador = {password}", "tap Entrar");
            // Taps 0 on the cashier-opening keypad and confirms before any product is added.
            session.Run("tap Opções", "tap Abrir caixa", "tap 0", "tap Confirmar", "tap OK");
            foreach (var code in products)
                session.Run($"type Código do produto = {code}", "tap Buscar", "tap Adicionar");
            // The payment screen's text is returned so callers can assert on the sale total shown
            // there.
            return session.Run("tap Pagar");
        }

        /// <summary>
        /// Types on the keypad, whose comma key shows an apostrophe.
        /// </summary>
        private static string Type(AppSession session, string digits) => session.Run(digits.Select(d => d == ',' ? "tap '" : $"tap {d}").ToArray());

        [Fact]
        public void Two_items_paid_by_card_and_cash_are_kept_by_the_api_and_printed_with_the_change()
        {
            using var session = new AppSession();
            // 5,00 for the coffee plus 4,50 for the cheese bread gives 9,50.
            Assert.Contains("Total da venda: R$ 9,50", ToPayment(session, "joao", "1234", Coffee, CheeseBread));

            Assert.Contains("Valor em CARTAO DE DEBITO", session.Run("tap Cartoes", "tap Cartao De Debito"));
            Type(session, "5");
            // 9,50 total minus the 5,00 paid by debit card leaves 4,50.
            Assert.Contains("Restante: R$ 4,50", session.Run("tap Confirmar"));
            session.Run("tap Dinheiro");
            Type(session, "20");
            var screen = session.Run("tap Confirmar");
            // 5,00 by card plus 20,00 in cash makes 25,00 paid, and 25,00 minus 9,50 gives 15,50
            // change.
            Assert.Contains("Troco: R$ 15,50", screen);
            Assert.Contains("Pago: R$ 25,00", screen);
            session.Run("tap R$ 20,00");
            // After the tap on the R$ 20,00 entry and the pause, Pago still reads 25,00, so that
            // tap alone does not remove the payment.
            Thread.Sleep(1500);
            Assert.Contains("Pago: R$ 25,00", session.Run("show"));
            // Pago falls back to 5,00, showing that this tap removed the cash payment. The next
            // lines add it again.
            Assert.Contains("Pago: R$ 5,00", session.Run("tap [F2ED]#4"));
            session.Run("tap Cartoes", "tap Dinheiro");
            Type(session, "20");
            screen = session.Run("tap Confirmar", "tap Confirmar pagamento");

            Assert.Contains("Venda concluída. Troco: R$ 15,50", screen);
            Assert.Contains("Total: R$ 0,00", screen);
            // Exactly one sale is stored, even though a payment was added, removed and added
            // again.
            var sale = Assert.Single(session.Data.Companies[0].Sales);
            Assert.Equal(new[] { "CAFE EXPRESSO", "PAO DE QUEIJO" }, sale.Items.Select(i => i.ProductName));
            // Payment forms keep the order they were entered in: card first, then cash.
            Assert.Equal(new[] { 5.0, 20.0 }, sale.PaymentForms.Select(p => p.Value));
            Assert.Equal((9.5, 25.0, 15.5), (sale.TotalValue, sale.PaidValue, sale.ChangeValue));
            var receipt = session.Host.Printed();
            Assert.Contains("PAO DE QUEIJO", receipt);
            // \s+ accepts any run of whitespace between the label and the value on the printed
            // receipt.
            Assert.Matches(@"CARTAO DE DEBITO\s+5,00", receipt);
            Assert.Matches(@"Troco\s+15,50", receipt);
        }

        [Fact]
        public void A_discount_granted_by_a_permitted_operator_and_the_consumers_cpf_go_on_the_sale()
        {
            using var session = new AppSession();
            // maria opens the sale. The discount is then authorized with joao's credentials.
            ToPayment(session, "maria", "4321", Coffee);

            // The discount coupon first asks for a collaborator, whose field is empty.
            Assert.Contains("[colaborador: ]", session.Run("tap Opções", "tap Cupom de desconto"));
            session.Run("type colaborador = joao", "type Senha = 1234", "tap Confirmar#2");
            Type(session, "2,5");
            // A discount of 2,5 on the 5,00 coffee leaves 2,50 to pay.
            Assert.Contains("Total da venda: R$ 2,50", session.Run("tap Confirmar"));
            session.Run("tap Opções", "tap CPF do consumidor");
            Type(session, "52998224700");
            // The first number is refused and the second is accepted and shown with punctuation,
            // so the app checks the CPF before keeping it.
            Assert.Contains("CPF inválido: 52998224700.", session.Run("tap Confirmar"));
            session.Run("tap OK", "tap C");
            Type(session, "52998224725");
            Assert.Contains("CPF 529.982.247-25", session.Run("tap Confirmar"));
            // Cash is confirmed without typing an amount, and the sale is still stored with the
            // 2,50 total checked below.
            session.Run("tap Dinheiro", "tap Confirmar", "tap Confirmar pagamento");

            var sale = Assert.Single(session.Data.Companies[0].Sales);
            // 5,00 bought minus 2,50 discount gives 2,50 total.
            Assert.Equal((5.0, 2.5, 2.5), (sale.BuyValue, sale.DiscountValue, sale.TotalValue));
            Assert.Equal("CPF do consumidor: 529.982.247-25", sale.Observation);
            Assert.Contains("CPF do consumidor: 529.982.247-25", session.Host.Printed());
        }

        [Fact]
        public void A_payment_of_zero_is_not_added()
        {
            using var session = new AppSession();
            ToPayment(session, "joao", "1234", Coffee);

            // Tapping 0 and confirming adds no payment: the message appears and the remainder
            // stays at the full 5,00.
            var screen = session.Run("tap Dinheiro", "tap 0", "tap Confirmar");
            Assert.Contains("Digite um valor maior que zero.", screen);
            Assert.Contains("Restante: R$ 5,00", screen);
            // Confirming the payment with nothing paid is refused with the missing amount, and no
            // sale reaches the data.
            Assert.Contains("Faltam R$ 5,00 para completar o pagamento.", session.Run("tap OK", "tap Confirmar pagamento"));
            Assert.Empty(session.Data.Companies[0].Sales);
        }

        [Fact]
        public void A_refused_sale_or_a_failed_receipt_shows_the_option_screen_and_trying_again_completes_it()
        {
            using var session = new AppSession();
            ToPayment(session, "joao", "1234", Coffee);
            var pos = session.Data.Companies[0].PointsOfSale[0];
            // An unbound POS makes the API refuse the sale.
            pos.IsPosBinded = false;
            // A refused printer connection makes the receipt fail later, once the sale is
            // accepted.
            session.Host.Printer.Socket.RefuseConnection = true;

            var screen = session.Run("tap Dinheiro", "tap Confirmar", "tap Confirmar pagamento");
            Assert.Contains("O POS não está vinculado a este dispositivo.", screen);
            Assert.Contains("[Tentar Novamente]", screen);
            // After the refusal, no sale is stored.
            Assert.Empty(session.Data.Companies[0].Sales);

            pos.IsPosBinded = true;
            // With the POS bound again, the retry stores the sale, but printing fails. The screen
            // keeps showing the open total of 5,00.
            screen = session.Run("tap Tentar Novamente");
            Assert.Single(session.Data.Companies[0].Sales);
            Assert.Contains("a impressora não imprimiu o comprovante", screen);
            Assert.Contains("Total: R$ 5,00", screen);

            session.Host.Printer.Socket.RefuseConnection = false;
            // With the printer reachable, the retry completes the sale and prints it.
            screen = session.Run("tap Tentar Novamente");
            Assert.Contains("Venda concluída.", screen);
            Assert.Contains("Total: R$ 0,00", screen);
            Assert.Contains("CAFE EXPRESSO", session.Host.Printed());
            // The count stays at one, so retrying after a print failure does not store the sale a
            // second time.
            Assert.Single(session.Data.Companies[0].Sales);
        }
    }
}
