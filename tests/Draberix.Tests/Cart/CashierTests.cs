/*
 * Runs cashier shifts through the cart's Opções menu and the numeric keypad, then reads the API's
 * stored records in Session.Data to check what was sent. The shifts cover the opening, sales,
 * withdrawal and supply movements, the closing count, and a cancellation by a permitted operator.
 * They also cover a reprint, a sale held pending while the sales endpoints are refused, and a
 * logout that leaves the cashier open. Key taps one key per character and then Confirmar. Sell
 * drives a full cash payment for one product.
 */
using System.Linq;
using Draberix.Tests.App;
using Xunit;

namespace Draberix.Tests.Cart
{
    [Collection("Android host")]
    public class CashierTests
    {
        /// <summary>
        /// These are the barcodes of the coffee, priced 5,00, and the cheese bread, priced 4,50, as
        /// the sale and reprint amounts below show.
        /// </summary>
        private const string Coffee = "7890000000001", CheeseBread = "7890000000003";

        private static void ToCart(AppSession session, string login, string password)
        {
            session.ToOperatorLogin();
            session.Run($"type Digite o login do colaborador = {login}", $"type Digite a senha do colaborador = {password}", "tap Entrar");
        }

        /// <summary>
        /// Types the digits on the keypad and confirms them.
        /// </summary>
        private static string Key(AppSession session, string digits) => session.Run(digits.Select(d => $"tap {d}").Append("tap Confirmar").ToArray());

        private static string OpenCashier(AppSession session, string amount)
        {
            session.Run("tap Opções", "tap Abrir caixa");
            return Key(session, amount);
        }

        /// <summary>
        /// Sells the product paid in cash.
        /// </summary>
        private static string Sell(AppSession session, string product) =>
            session.Run($"type Código do produto = {product}", "tap Buscar", "tap Adicionar", "tap Pagar", "tap Dinheiro", "tap Confirmar", "tap Confirmar pagamento");

        [Fact]
        public void The_opening_a_sale_a_withdrawal_a_supply_and_the_closing_are_kept_by_the_api_with_their_values()
        {
            using var session = new AppSession();
            ToCart(session, "joao", "1234");
            // Selling before the cashier is open is refused, but the cart and payment stay in
            // place, so after opening only the payment confirmation is needed.
            Assert.Contains("O caixa está fechado: abra o caixa primeiro.", Sell(session, Coffee));
            Assert.Contains("Caixa aberto com R$ 100,00.", session.Run("tap OK", "tap Opções", "tap Abrir caixa", "tap 1", "tap 0", "tap 0", "tap Confirmar"));
            Assert.Contains("Venda concluída.", session.Run("tap OK", "tap Confirmar pagamento"));
            // Fiscal mode is refused on this POS, and the sale is checked below to have been
            // stored as an order.
            Assert.Contains("Este POS não emite cupom fiscal", session.Run("tap OK", "tap Menu", "tap Modo fiscal"));
            session.Run("tap OK", "tap Opções", "tap Sangria");
            Assert.Contains("Movimento registrado: Sangria de R$ 20,00.", Key(session, "20"));
            session.Run("tap OK", "tap Opções", "tap Suprimento");
            // The keys 1, 0, ' and 5 give 10,50, so the apostrophe key acts as the decimal
            // separator.
            Assert.Contains("Movimento registrado: Suprimento de R$ 10,50.", Key(session, "10'5"));
            // Closing asks for the counted value of each payment form in turn: 95 for cash, then 0
            // for credit card, then 0 for the third form.
            Assert.Contains("Valor contado em DINHEIRO", session.Run("tap OK", "tap Opções", "tap Fechar caixa"));
            Assert.Contains("Valor contado em CARTAO DE CREDITO", Key(session, "95"));
            Key(session, "0");
            Assert.Contains("Caixa fechado.", Key(session, "0"));

            var company = session.Data.Companies[0];
            var opening = Assert.Single(company.CashierOpenings);
            Assert.Equal(100, opening.AdditionValue);
            var sale = Assert.Single(company.Sales);
            Assert.Equal((opening.CashierOpeningId, true), (sale.CashierOpeningId, sale.IsOrder));
            // Each movement is matched to its type code through MovementTypes, and the movements
            // must come in the order they were made.
            Assert.Equal(new[] { ("SANGRIA", 20.0), ("SUPRIMENTO", 10.5) },
                company.CashierMovements.Select(m => (company.MovementTypes.Single(t => t.Id == m.MovementTypeId).Code, m.TotalValue)));
            Assert.All(company.CashierMovements, m => Assert.Equal(opening.CashierOpeningId, m.CashierOpeningId));
            var closing = Assert.Single(company.CashierBalancings);
            Assert.Equal(opening.CashierOpeningId, closing.CashierOpeningId);
            // The reported values follow the company's payment forms in order, one entry per form.
            Assert.Equal(new[] { 95.0, 0, 0 }, closing.PaymentForms.Select(f => f.ReportedValue));
            Assert.Equal(company.PaymentForms.Select(f => f.Id), closing.PaymentForms.Select(f => f.PaymentFormId));
        }

        [Fact]
        public void A_sale_is_cancelled_for_a_permitted_operator_and_another_is_reprinted()
        {
            using var session = new AppSession();
            ToCart(session, "maria", "4321");
            // Opening with 0 and tapping OK must come before Sell, because selling needs an open
            // cashier.
            OpenCashier(session, "0");
            session.Run("tap OK");
            Sell(session, Coffee);
            session.Run("tap OK");
            Sell(session, CheeseBread);

            // The logged-in operator asks for the cancellation but lacks permission. A wrong
            // password for the other operator is rejected next. With the right password, the 5,00
            // coffee sale is picked and cancelled.
            var screen = session.Run("tap OK", "tap Opções", "tap Cancelar cupom", "type colaborador = maria", "type Senha = 4321", "tap Confirmar#2");
            Assert.Contains("Operador sem permissão para esta operação", screen);
            Assert.Contains("Usuário e/ou senha inválidos", session.Run("type colaborador = joao", "type Senha = 4321", "tap Confirmar#2"));
            screen = session.Run("type Senha = 1234", "tap Confirmar#2", "tap R$ 5,00", "tap Excluir venda", "tap Confirmar cancelamento");
            Assert.Contains("Venda 1 cancelada.", screen);
            var sales = session.Data.Companies[0].Sales;
            Assert.Equal(new[] { true, false }, sales.Select(s => s.IsCancelled));
            // The cancelling operator recorded is the one who authorized the cancellation, not the
            // one logged in.
            Assert.Equal(session.Data.Companies[0].Collaborators.Single(c => c.OperatorLogin == "joao").Id, sales[0].CancelOperatorId);

            // The printer output so far is measured, so only the reprint that follows is examined.
            var printed = session.Host.Printed().Length;
            Assert.Contains("Comprovante reimpresso.", session.Run("tap OK", "tap Menu", "tap Reimprimir vendas", "tap R$ 4,50"));
            var receipt = session.Host.Printed().Substring(printed);
            Assert.Contains("PAO DE QUEIJO", receipt);
            Assert.DoesNotContain("CAFE EXPRESSO", receipt);
        }

        [Fact]
        public void A_sale_the_api_cant_be_reached_for_is_kept_pending_and_reprocessing_sends_it_once_it_is_back()
        {
            using var session = new AppSession();
            session.Data.Companies[0].PointsOfSale[0].IsNfceInstalled = true;
            ToCart(session, "joao", "1234");
            OpenCashier(session, "0");
            // Every request under the sales path is refused, so the sale cannot be sent.
            session.Refuse = context => context.Request.Path.StartsWithSegments("/api/pos/sales");

            Assert.Contains("A venda ficou pendente", session.Run("tap OK", $"type Código do produto = {Coffee}", "tap Buscar", "tap Adicionar", "tap Pagar",
                "tap Dinheiro", "tap Confirmar", "tap Confirmar pagamento"));
            var screen = session.Run("tap OK", "tap Menu");
            Assert.Contains("Vendas em contingência pendentes:", screen);
            Assert.Contains("1 #labelOrderMode4", screen);
            Assert.Contains("Vendas pendentes: 1.", session.Run("tap Reprocessar vendas"));
            // Reprocessing while the sales path is still refused keeps the sale pending and stores
            // nothing.
            Assert.Empty(session.Data.Companies[0].Sales);

            session.Refuse = _ => false;
            Assert.Contains("Vendas pendentes enviadas.", session.Run("tap OK", "tap Menu", "tap Vendas em contingência pendentes:"));
            var sale = Assert.Single(session.Data.Companies[0].Sales);
            // With NFC-e marked as installed on this POS, the sale arrives as not an order, unlike
            // the sale in the first test.
            Assert.False(sale.IsOrder);
            Assert.DoesNotContain("Vendas em contingência pendentes:", session.Run("tap OK", "tap Menu"));
        }

        [Fact]
        public void Logging_out_shows_the_operator_login_and_the_cashier_stays_open_for_the_next_operator()
        {
            using var session = new AppSession();
            ToCart(session, "joao", "1234");
            OpenCashier(session, "0");

            Assert.StartsWith("== OperatorLoginPage ==", session.Run("tap OK", "tap Menu", "tap Sair"));
            session.Run("type Digite o login do colaborador = maria", "type Digite a senha do colaborador = 4321", "tap Entrar");
            // The cashier the first operator opened is still open for the second operator, who is
            // offered the option to close it.
            Assert.Contains("Fechar caixa", session.Run("tap Opções"));
        }
    }
}
