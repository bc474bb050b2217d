/*
 * Works the order checks from the cart: opening a check by number, adding lines to it, consulting
 * it and printing its bill. It also covers the map of checks, transfers by dragging, blocking,
 * cancelling, and a multiple close paid as one sale. Lines added while a check is open go to that
 * check's record in Session.Data, not to the cart. Check reads the one stored check with a given
 * code and fails if none or several match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Erp.Api.QueryModels;
using Draberix.Tests.App;
using Xunit;

namespace Draberix.Tests.Cart
{
    [Collection("Android host")]
    public class OrderCheckTests
    {
        private static void ToCart(AppSession session, string login = "joao", string password = "1234")
        {
            session.ToOperatorLogin();
            session.Run($"type Digite o login do colaborador = {login}", $"type Digite a senha do colaborador = {password}", "tap Entrar");
        }

        private static string Open(AppSession session, int code) => session.Run("tap Comanda", $"type Digite o número = {code}", "tap Confirmar código");

        private static string Add(AppSession session, string barcode) => session.Run($"type Código do produto = {barcode}", "tap Buscar", "tap Adicionar");

        /// <summary>
        /// Check 1 gets a coffee, then check 2, left open, a cheese bread.
        /// </summary>
        private static void CoffeeOnOneCheeseBreadOnTwo(AppSession session)
        {
            ToCart(session);
            Open(session, 1);
            Add(session, "7890000000001");
            Open(session, 2);
            Add(session, "7890000000003");
        }

        private static List<OrderCheckHistoryQueryModel> Checks(AppSession session) => session.Data.Companies[0].OrderChecks;

        private static OrderCheckHistoryQueryModel Check(AppSession session, int code) => Checks(session).Single(c => c.OrderCheckCode == code);

        [Fact]
        public void A_check_opened_takes_the_lines_confirmed_is_consulted_and_its_list_printed()
        {
            using var session = new AppSession();
            ToCart(session);
            var screen = session.Run("tap Opções do mapa", "tap Consultar", "type Digite o número = 1", "tap Confirmar código");
            // Consulting a code that has no open check is refused; codes are shown padded to four
            // digits.
            Assert.Contains("A comanda 0001 não está aberta.", screen);

            session.Run("tap OK");
            Assert.Contains("Comanda 0001", Open(session, 1));
            screen = Add(session, "7890000000001");
            // The coffee goes to check 1, which now holds it at 5, so the cart total stays at
            // zero.
            Assert.Contains("Total: R$ 0,00", screen);
            Assert.Equal(new[] { "CAFE EXPRESSO" }, Check(session, 1).Items.Select(i => i.ProductName));
            Assert.Equal(5, Check(session, 1).TotalValue);

            var elsewhere = new OrderCheckHistoryQueryModel.OrderCheckHistoryItem { ProductName = "SUCO DE LARANJA", Quantity = 1, SellValue = 8, TotalValue = 8 };
            // This item is put straight into the stored check, not through the app, so consulting
            // the check must read it back from the data.
            Check(session, 1).Items = Check(session, 1).Items.Append(elsewhere).ToList();
            screen = session.Run("tap Opções da comanda", "tap Consultar comanda");
            Assert.Contains("1-Cafe Expresso", screen);
            Assert.Contains("2-Suco De Laranja", screen);
            session.Run("tap Opções da comanda", "tap Emitir conta da comanda");
            var printed = session.Host.Printed();
            Assert.Contains("CONTA - COMANDA 0001", printed);
            Assert.Contains("1 x CAFE EXPRESSO R$ 5,00", printed);
            // The printed charge is 0,50, which is ten percent of the 5,00 coffee, and the total
            // is 5 + 8 + 0,50 = 13,50.
            Assert.Contains("Taxa de serviço (10%): R$ 0,50", printed);
            Assert.Contains("Total: R$ 13,50", printed);
        }

        [Fact]
        public void The_map_shows_on_reconnect_a_check_opened_elsewhere_and_keeps_a_group_checks_head_count()
        {
            using var session = new AppSession();
            ToCart(session);
            // A blocked check opened 75 minutes ago is added straight to the data, so the map
            // shows it only after reconnecting.
            Checks(session).Add(new OrderCheckHistoryQueryModel
            {
                Id = Guid.NewGuid(), OrderCheckCode = 5, Status = "Aberta", TotalValue = 12, IsBlocked = true, OrderCheckOpeningDate = DateTime.Now.AddMinutes(-75)
            });

            var screen = session.Run("tap Opções do mapa", "tap Reconectar");
            Assert.Contains("Bloqueada", screen);
            Assert.Contains("R$ 12,00", screen);
            // The 75 minutes show as 01:15.
            Assert.Contains("01:15", screen);

            // Check 20 is not in the data beforehand; after the head count is set, exactly one
            // stored check has code 20, with a count of 4.
            screen = session.Run("tap 00020", "type InputHeadNumber = 4", "tap Pessoas");
            Assert.Contains("[F0C0] 4", screen);
            Assert.Equal(4, Check(session, 20).HeadCount);
        }

        [Fact]
        public void An_item_and_then_the_whole_check_go_to_another_check_by_dragging()
        {
            using var session = new AppSession();
            CoffeeOnOneCheeseBreadOnTwo(session);

            // Check 2 is the open check, so dragging 0001 makes check 1 the destination.
            session.Run("tap Opções da comanda", "tap Transferir comanda", "drag 0001 to Comanda de destino");
            session.Run("drag Pao de queijo to Itens de destino");
            Assert.Equal(new[] { "CAFE EXPRESSO", "PAO DE QUEIJO" }, Check(session, 1).Items.Select(i => i.ProductName));
            // Check 1 now holds 5,00 + 4,50 = 9,50, and the moved line records check 2 as its
            // origin.
            Assert.Equal(9.5, Check(session, 1).TotalValue);
            Assert.Equal(2, Check(session, 1).Items.Last().TransferInfo.OrderCheckOriginCode);
            Assert.Empty(Check(session, 2).Items);

            // The coffee goes back to check 2, then the whole of check 2 moves into check 1. Check
            // 1 again totals 9,50, and check 2 becomes Transferida.
            session.Run("drag Cafe expresso to Itens de origem", "drag 0002 to Comanda de destino");
            Assert.Equal("Transferida", Check(session, 2).Status);
            Assert.Equal(9.5, Check(session, 1).TotalValue);
        }

        [Fact]
        public void A_blocked_check_refuses_the_lines_and_they_stay_in_the_cart()
        {
            using var session = new AppSession();
            ToCart(session);
            Open(session, 2);
            session.Run("tap Opções da comanda", "tap Bloquear comanda");
            Assert.True(Check(session, 2).IsBlocked);

            // The blocked check refuses the line, which stays in the cart at 5,00, and reopening
            // the check gives the same message.
            var screen = Add(session, "7890000000001");
            Assert.Contains("A comanda 0002 está bloqueada.", screen);
            Assert.Contains("Total: R$ 5,00", screen);
            Assert.Contains("A comanda 0002 está bloqueada.", Open(session, 2));
            Assert.Empty(Check(session, 2).Items);
        }

        [Fact]
        public void Cancelling_a_check_asks_for_an_operator_who_may()
        {
            using var session = new AppSession();
            ToCart(session, "maria", "4321");
            Open(session, 3);

            // Cancelling first asks for an authorizing operator, and the check stays open until
            // one confirms.
            var screen = session.Run("tap Opções da comanda", "tap Cancelar comanda");
            Assert.Contains("Cancelar comanda", screen);
            Assert.Equal("Aberta", Check(session, 3).Status);
            session.Run("type colaborador = joao", "type Senha = 1234", "tap Confirmar#2");
            Assert.Equal("Cancelada", Check(session, 3).Status);
            // The justification records the login of the authorizing operator.
            Assert.Equal("Cancelada por joao", Check(session, 3).CancellationJustification);

            Open(session, 4);
            // Cancelling from the map acts on the open check 4 without asking for a number.
            screen = session.Run("tap Opções do mapa", "tap Cancelar", "type colaborador = joao", "type Senha = 1234", "tap Confirmar#2");
            Assert.Equal("Cancelada", Check(session, 4).Status);
            Assert.DoesNotContain("Digite o número", screen);
        }

        [Fact]
        public void Two_checks_closed_together_are_paid_as_one_sale_with_their_service_charge()
        {
            using var session = new AppSession();
            session.Data.Companies[0].PointsOfSale[0].IsNfceInstalled = true;
            CoffeeOnOneCheeseBreadOnTwo(session);
            // A cashier must be open before the close can be paid, so it is opened with zero.
            session.Run("tap Opções", "tap Abrir caixa", "tap 0", "tap Confirmar", "tap OK");

            // Multiple close adds check 1 to the open check 2, so both are closed together.
            session.Run("tap Opções do mapa", "tap Fechamento múltiplo", "tap 00001");
            var screen = session.Run("tap Opções da comanda", "tap Fechar comanda");
            // 5,00 + 4,50 = 9,50, and adding a 10% charge of 0,95 gives 10,45.
            Assert.Contains("Total da venda: R$ 10,45", screen);
            session.Run("tap Dinheiro", "tap 2", "tap 0", "tap Confirmar");
            screen = session.Run("tap Confirmar pagamento");

            // 20,00 paid in cash less 10,45 leaves 9,55 in change.
            Assert.Contains("Venda concluída. Troco: R$ 9,55", screen);
            var sale = Assert.Single(session.Data.Companies[0].Sales);
            Assert.Equal((0.95, 10.45), (sale.AdditionValue, sale.TotalValue));
            // Each item keeps the check it came from: check 2's cheese bread comes before check
            // 1's coffee.
            Assert.Equal(new Guid?[] { Check(session, 2).Id, Check(session, 1).Id }, sale.Items.Select(i => i.OrderCheckHistoryId));
            Assert.All(Checks(session), c => Assert.Equal("Fechada", c.Status));
            Assert.DoesNotContain("Aberta", screen);
        }

        [Fact]
        public void A_code_that_is_no_checks_is_refused_with_its_message()
        {
            using var session = new AppSession();
            ToCart(session);

            Assert.Contains("A comanda 0999 não existe.", Open(session, 999));
            session.Run("tap OK");
            Assert.Contains("A comanda 0007 não existe.", Open(session, 7));
            // Neither refused code creates a stored check.
            Assert.Empty(Checks(session));
        }
    }
}
