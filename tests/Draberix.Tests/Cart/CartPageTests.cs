/*
 * Takes the session through the operator login into the cart and works the sale screen. It covers
 * the page's named elements, adding, weighing, editing and removing lines, combo steps, a
 * promotion and refused input. ToCart runs first in each test because every later command expects
 * the cart page. Totals are read from the rendered screen after each step.
 */
using System.Linq;
using System.Reflection;
using Draberix.Tests.App;
using Xamarin.Forms;
using Xunit;

namespace Draberix.Tests.Cart
{
    [Collection("Android host")]
    public class CartPageTests
    {
        private static string ToCart(AppSession session)
        {
            session.ToOperatorLogin();
            return session.Run("type Digite o login do colaborador = joao", "type Digite a senha do colaborador = 1234", "tap Entrar");
        }

        [Fact]
        public void The_operator_login_opens_the_cart_with_every_element_its_code_names()
        {
            using var session = new AppSession();
            var screen = ToCart(session);

            Assert.StartsWith("== CartPage ==", screen);
            Assert.Contains("Bebidas", screen);
            Assert.Contains("Total: R$ 0,00", screen);
            var page = session.Host.Page;
            // Reflection collects every non-public instance field whose type is a Xamarin.Forms
            // Element. More than a hundred must exist, and none may be null once the page has
            // loaded.
            var named = page.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => typeof(Element).IsAssignableFrom(f.FieldType)).ToList();
            Assert.True(named.Count > 100);
            Assert.All(named, f => Assert.NotNull(f.GetValue(page)));
            Assert.All(new[] { "ListCart", "MainGrid", "ListComboCart", "OrderCheckDestinationCollection", "PaymentGroupList", "ListProductsComboStep", "CollectionCartItemsOrdercheckMap" },
                name => Assert.NotNull(page.FindByName(name)));
        }

        [Fact]
        public void Lines_are_added_weighed_noted_changed_and_removed_and_the_total_follows()
        {
            using var session = new AppSession();
            ToCart(session);
            // Sets the reading the scale returns the next time a weighed product is looked up.
            session.Run("weigh 0,750");

            // The coffee is picked through its category and the Gelado option, and the line then
            // shows that option.
            var screen = session.Run("tap Bebidas", "tap Cafe Expresso", "tap Gelado");
            Assert.Contains("GELADO", screen);
            screen = session.Run("tap Adicionar");
            Assert.Contains("1 - Cafe Expresso", screen);
            Assert.Contains("Total: R$ 5,00", screen);

            // The weighed cheese takes the scale's 0,750 as its quantity.
            Assert.Contains("[Quantidade: 0,75]", session.Run("type Código do produto = 7890000000004", "tap Buscar"));
            screen = session.Run("tap Adicionar");
            Assert.Contains("2 - Queijo Minas", screen);
            // 0,75 × 39,90 = 29,925, which shows as 29,92; with the 5,00 coffee the total is
            // 34,92.
            Assert.Contains("Total: R$ 34,92", screen);

            // Tapping a line reopens it with its option kept, and the quantity typed next replaces
            // the old one.
            screen = session.Run("tap 1 - Cafe Expresso");
            Assert.Contains("GELADO", screen);
            screen = session.Run("type Quantidade = 3", "tap Adicionar");
            Assert.Contains("3,00 X     R$ 5,00", screen);
            // 3 × 5,00 + 29,92 = 44,92.
            Assert.Contains("Total: R$ 44,92", screen);

            // Removing the second line leaves only the three coffees, 15,00.
            screen = session.Run("tap [F2ED]#2");
            Assert.DoesNotContain("Queijo Minas", screen);
            Assert.Contains("Total: R$ 15,00", screen);
        }

        [Fact]
        public void A_failed_scale_reading_leaves_the_weight_to_be_typed_and_says_why()
        {
            using var session = new AppSession();
            ToCart(session);
            // The scale refuses the connection, so the lookup reports the Bluetooth message and
            // leaves the quantity empty for typing.
            session.Host.Scale.Socket.RefuseConnection = true;

            var screen = session.Run("type Código do produto = 7890000000004", "tap Buscar");
            Assert.Contains("Falha na leitura da balança: Dispositivo BlueTooth não respondeu à conexão!", screen);
            Assert.Contains("[Quantidade: ]", screen);
            screen = session.Run("tap OK", "type Quantidade = 1,5", "tap Adicionar");
            // 1,5 × 39,90 = 59,85, and this is the only line in the cart.
            Assert.Contains("1,50 X     R$ 39,90", screen);
            Assert.Contains("Total: R$ 59,85", screen);
        }

        [Fact]
        public void A_combo_asks_its_steps_before_it_is_added()
        {
            using var session = new AppSession();
            ToCart(session);

            var screen = session.Run("type Código do produto = 7890000000005", "tap Buscar");
            Assert.Contains("Etapas do combo", screen);
            Assert.Contains("BEBIDA", screen);
            // Adding before any step is chosen is refused with a prompt for the first step.
            Assert.Contains("Escolha os itens da etapa BEBIDA do combo.", session.Run("tap Adicionar"));

            // Choosing a drink moves the combo on to its next step, and choosing the snack
            // completes it.
            screen = session.Run("tap OK", "tap Suco De Laranja");
            Assert.Contains("LANCHE", screen);
            screen = session.Run("tap Pao De Queijo");
            Assert.Contains("Combo completo", screen);
            screen = session.Run("tap Adicionar");
            Assert.Contains("1 - Combo Cafe Da Manha", screen);
            Assert.Contains("Total: R$ 14,00", screen);
        }

        [Fact]
        public void A_take_three_pay_two_promotion_discounts_the_total()
        {
            using var session = new AppSession();
            ToCart(session);

            var screen = session.Run("type Código do produto = 7890000000003", "tap Buscar", "type Quantidade = 3", "tap Adicionar");
            // Three cheese breads at 4,50 come to 13,50. One of them is free, so the discount is
            // 4,50 and the total is 9,00.
            Assert.Contains("R$ 4,50", screen);
            Assert.Contains("Descontos: R$ 4,50", screen);
            Assert.Contains("Total: R$ 9,00", screen);
        }

        [Fact]
        public void An_unknown_product_code_or_an_empty_quantity_changes_nothing_and_says_why()
        {
            using var session = new AppSession();
            ToCart(session);

            var screen = session.Run("type Código do produto = 999", "tap Buscar");
            Assert.Contains("Nenhum produto tem o código 999.", screen);
            // With no product found, the add button is not offered.
            Assert.DoesNotContain("[Adicionar]", screen);

            screen = session.Run("tap OK", "type Código do produto = 7890000000001", "tap Buscar", "type Quantidade = ", "tap Adicionar");
            Assert.Contains("Digite a quantidade.", screen);
            // An empty quantity is refused, and the product is not added.
            Assert.DoesNotContain("1 - Cafe Expresso", screen);
            Assert.Contains("Total: R$ 0,00", screen);
        }
    }
}
