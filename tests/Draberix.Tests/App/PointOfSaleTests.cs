/*
 * Drives the app through AppSession's text commands and checks the company search, the binding of
 * this device to a point of sale, the cache loading and the operator login. Each Run call types
 * into or taps labelled controls and returns the rendered screen, headed by the page name.
 * Session.Data holds the records that tests change for setup and read back for checks. Refuse
 * selects the requests that should fail. ToOperatorLogin walks the administrator login and the
 * choice of point of sale, and its returned screen shows where that walk stopped.
 */
using System.Linq;
using Xunit;

namespace Draberix.Tests.App
{
    [Collection("Android host")]
    public class PointOfSaleTests
    {
        [Fact]
        public void Choosing_a_company_and_its_point_of_sale_binds_it_and_loads_the_cache()
        {
            using var session = new AppSession();
            var screen = session.Run("type E-mail = admin@draberix.example", "type Senha = senha123", "tap Entrar");
            Assert.Contains("Padaria Central", screen);
            Assert.Contains("Lanchonete Bairro", screen);

            // The filter ignores case: BAIRRO still finds the second company, and a word that
            // matches nothing leaves neither company listed.
            screen = session.Run("type Pesquise a empresa = BAIRRO");
            Assert.DoesNotContain("Padaria Central", screen);
            Assert.Contains("Lanchonete Bairro", screen);
            screen = session.Run("type Pesquise a empresa = nenhuma");
            Assert.DoesNotContain("Lanchonete Bairro", screen);
            // Tapping [F00D] after the empty search brings the full list back.
            Assert.Contains("Padaria Central", session.Run("tap [F00D]"));

            screen = session.Run("tap Padaria Central");
            Assert.Contains("Caixa 2", screen);
            // Caixa 1 is the point of sale with code 001, as the operator login header and the
            // data check below show.
            Assert.Contains("Deseja vincular este dispositivo ao POS escolhido?", session.Run("tap Caixa 1"));
            screen = session.Run("tap Sim");

            Assert.StartsWith("== OperatorLoginPage ==", screen);
            Assert.Contains("Padaria Central - POS: 001", screen);
            Assert.True(session.Data.Companies[0].PointsOfSale.Single(p => p.Code == "001").IsPosBinded);
        }

        [Fact]
        public void An_api_that_is_down_while_loading_shows_the_error()
        {
            using var session = new AppSession();
            // Only the products request fails, so loading gets past the other requests and stops
            // on the cache page with the connection error.
            session.Refuse = context => context.Request.Path.Value.EndsWith("/products");
            var screen = session.ToOperatorLogin();
            Assert.StartsWith("== LoadCachePage ==", screen);
            Assert.Contains("Não foi possível carregar os dados do POS", screen);
            Assert.Contains("Não foi possível conectar ao servidor.", screen);
        }

        [Fact]
        public void A_point_of_sale_bound_to_another_device_is_refused_with_the_api_message()
        {
            using var session = new AppSession();
            session.Data.Companies[0].PointsOfSale[0].IsPosBinded = true;
            session.Data.Companies[0].PointsOfSale[0].BindedPosId = "outro-dispositivo";
            var screen = session.ToOperatorLogin();
            // The bind is refused, so the walk towards operator login stops back on the company
            // choice and shows the API's message.
            Assert.StartsWith("== ChooseCompanyPage ==", screen);
            Assert.Contains("Este POS já está vinculado a outro dispositivo.", screen);
        }

        [Fact]
        public void A_wrong_operator_password_shows_the_invalid_login()
        {
            using var session = new AppSession();
            session.ToOperatorLogin();
            var screen = session.Run("type Digite o login do colaborador = joao", "type Digite a senha do colaborador = 9999", "tap Entrar");
            Assert.StartsWith("== OperatorLoginPage ==", screen);
            Assert.Contains("Usuário e/ou senha inválidos", screen);
        }
    }
}
