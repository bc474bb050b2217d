/*
 * Checks StringHelper.IsNumeric and the two BalanceResult lookups: one turns a raw scale reading
 * into a code, and the other turns a code into its message.
 */
using System.Globalization;
using Draberix.Balance.Application.Models;
using Draberix.Balance.Core.Helper;
using Xunit;

namespace Draberix.Tests.Balance
{
    public class BalanceModelTests
    {
        [Fact]
        public void Numeric_text_is_told_apart_from_other_text()
        {
            // Fixing the culture to invariant makes the numeric check independent of the culture
            // of the machine running the tests.
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            var helper = new StringHelper();
            Assert.True(helper.IsNumeric("01500"));
            Assert.False(helper.IsNumeric("SSSSS"));
            Assert.False(helper.IsNumeric(null));
        }

        [Theory]
        [InlineData("", 15, "Leitura sem valor")]
        [InlineData("sssss", 11, "Sobrepeso")]
        [InlineData("IIIII", 12, "Instabilidade")]
        [InlineData("NEG.", 13, "Peso negativo")]
        [InlineData("TIMEOUT", 14, "Tempo de leitura esgotado")]
        [InlineData("FAIL", 0, "Erro durante a execução.")]
        [InlineData("BLUETOOTH_CONNECTION_ERROR", 16, "Dispositivo BlueTooth não respondeu à conexão!")]
        [InlineData("00000", 15, "Leitura sem valor")]
        public void Readings_map_to_their_code_and_message(string reading, int code, string message)
        {
            var result = new BalanceResult();
            // An empty reading and all zeros both map to 15, while FAIL maps to 0 with the generic
            // execution error.
            Assert.Equal(code, result.GetErrorMessages(reading));
            Assert.Equal(message, result.MessageReturn(code));
        }

        [Fact]
        public void An_unknown_code_gets_the_generic_message()
        {
            // Code 99 has no message of its own, so it gets the fallback.
            Assert.Equal("Erro não identificado.", new BalanceResult().MessageReturn(99));
        }
    }
}
