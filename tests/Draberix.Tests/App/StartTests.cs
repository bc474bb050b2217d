/*
 * Checks the first screen the launcher shows and the administrator login. The Entrar button stays
 * disabled until both fields hold text, and a rejected password leaves the page showing the API's
 * message.
 */
using Xunit;

namespace Draberix.Tests.App
{
    [Collection("Android host")]
    public class StartTests
    {
        [Fact]
        public void The_launcher_starts_the_app_on_the_administrator_login()
        {
            using var session = new AppSession();
            // Render with no commands gives the screen as launched.
            var screen = session.Host.Render();
            Assert.StartsWith("== AdministratorLoginPage ==", screen);
            Assert.Contains("[Entrar] (disabled)", screen);
        }

        [Fact]
        public void Right_credentials_go_on_to_the_companies()
        {
            using var session = new AppSession();
            var screen = session.Run("type E-mail = admin@draberix.example", "type Senha = senha123", "tap Entrar");
            Assert.StartsWith("== ChooseCompanyPage ==", screen);
            Assert.Contains("Padaria Central", screen);
        }

        [Fact]
        public void A_wrong_password_shows_the_api_message_and_empty_fields_keep_the_button_disabled()
        {
            using var session = new AppSession();
            // Only the e-mail has been typed at this point, so the button is still disabled.
            Assert.Contains("[Entrar] (disabled)", session.Run("type E-mail = admin@draberix.example"));
            var screen = session.Run("type Senha = errada", "tap Entrar");
            Assert.StartsWith("== AdministratorLoginPage ==", screen);
            Assert.Contains("E-mail ou senha inválidos.", screen);
            // Clearing the password disables the button again.
            Assert.Contains("[Entrar] (disabled)", session.Run("type Senha = "));
        }
    }
}
