/*
 * Carries the outcome of a weight read: a numeric code, its message text and the weight.
 * MessageReturn turns a code into user-facing Portuguese text. GetErrorMessages maps the raw text
 * from a failed read onto one of those codes, so raw text can go through GetErrorMessages and the
 * resulting code through MessageReturn.
 */
namespace Draberix.Balance.Application.Models
{
    public class BalanceResult
    {
        public int Code { get; set; }
        public string Message { get; set; }
        public decimal WeightValue { get; set; }

        /// <summary>
        /// Any code outside 0 to 19, including negatives, falls to the default unidentified-error
        /// text. For example, code 1 gives the success text and code 20 gives the default.
        /// </summary>
        public string MessageReturn(int code)
        {
            switch (code)
            {
                case 0: return "Erro durante a execução.";
                case 1: return "Operação realizada com sucesso.";
                case 2: return "Erro do Método.";
                case 3: return "Não foi possível encontrar a dll P05.";
                case 4: return "Não foi possível encontrar a dll borlndmm.";
                case 5: return "Não foi possível estabelecer comunicação com a balança.";
                case 6: return "Sem aviso.";
                case 7: return "Número da porta COM dever ser maior que zero.";
                case 8: return "Informe um caminho válido para geração do arquivo.";
                case 9: return "Não foi possível encontrar a dll PcScale.";
                case 10: return "Porta serial inválida.";
                case 11: return "Sobrepeso";
                case 12: return "Instabilidade";
                case 13: return "Peso negativo";
                case 14: return "Tempo de leitura esgotado";
                case 15: return "Leitura sem valor";
                case 16: return "Dispositivo BlueTooth não respondeu à conexão!";
                case 17: return "Coloque o produto sobre a Balança";
                case 18: return "Verifique configuração!";
                case 19: return "Porta de comunicação indisponível!";
                default: return "Erro não identificado.";
            }
        }

        /// <summary>
        /// A null message throws from ToUpper. ToUpper uses the current culture, so matching may
        /// depend on it. It is only asked when no weight was read, so any text not listed, such as a
        /// zero weight, maps to 15 (a reading without value).
        /// </summary>
        public int GetErrorMessages(string message)
        {
            switch (message.ToUpper())
            {
                // An empty reading gives 15, the same code as the default branch.
                case "": return 15;
                case "SSSSS": return 11;
                case "IIIII": return 12;
                // Both spellings of a negative reading share code 13.
                case "NNNNN":
                case "NEG.": return 13;
                // Because the text is upper-cased first, "timeout" and "Timeout" both give 14.
                case "TIMEOUT": return 14;
                // FAIL maps to 0, which MessageReturn turns into the generic execution-error text.
                case "FAIL": return 0;
                case "BLUETOOTH_CONNECTION_ERROR": return 16;
                // ZERO maps to 17, whose message asks the user to put the product on the scale.
                case "ZERO": return 17;
                case "TRASH": return 18;
                case "SERIAL_CONNECTION_ERROR": return 19;
                default: return 15;
            }
        }
    }
}
