/*
 * Holds the outcome of a TEF call as a PaymentReturn and turns numeric status codes into
 * Portuguese messages. MessageReturnFromCode builds the code and text pair, the constructor seeds
 * ReturnMessage from it, and the PinPadError setter overwrites ReturnMessage with the pinpad
 * failure entry whenever its value changes. MessageReturnFromCode never writes to ReturnMessage
 * itself, so callers must assign what it returns.
 */
namespace Draberix.Payment.Application.Models
{
    public class PaymentResult
    {
        /// <summary>
        /// Backing value for PinPadError; starts at 0, so assigning 0 to a fresh instance changes
        /// nothing.
        /// </summary>
        private int _pinPadError;

        public PaymentResult()
        {
            // Code 0 maps to "Erro durante a execução.", so a new result reads as an error and not
            // as success, which is code 1.
            ReturnMessage = MessageReturnFromCode(0);
        }

        /// <summary>
        /// Public setter, so callers may replace the whole object; the PinPadError setter also
        /// replaces it.
        /// </summary>
        public PaymentReturn ReturnMessage { get; set; }

        public int PinPadError
        {
            get => _pinPadError;
            set
            {
                // Re-assigning the current value returns early and leaves ReturnMessage as it is.
                if (value == _pinPadError)
                    return;

                // Any change counts, including a change back to 0: going from 5 to 0 still yields
                // the code 22 entry.
                _pinPadError = value;
                // Writes 22 into the object currently referenced before it is swapped out, so a
                // caller still holding that earlier object sees code 22 with its old message.
                ReturnMessage.Code = 22;
                // The replacement is a new object with code 22 and "Falha no PinPad.".
                ReturnMessage = MessageReturnFromCode(22);
            }
        }

        /// <summary>
        /// Maps a status code to a new PaymentReturn. The output code equals the input except that
        /// -222 becomes -12 and any unlisted code becomes -1. A non-null exceptionMessage is
        /// appended after a comma.
        /// </summary>
        public PaymentReturn MessageReturnFromCode(int code, string exceptionMessage = null)
        {
            var result = new PaymentReturn();

            switch (code)
            {
                // Reports code -12 with a no-connection message, so by code alone it cannot be
                // told from the real -12 case below; only Message differs.
                case -222:
                    result.Code = -12;
                    result.Message = "Sem conexão com o Servidor SITEF!";
                    break;
                case -23:
                    result.Code = -23;
                    result.Message = "Transcação cancelada pelo POS.";
                    break;
                // -22 and -23 keep their negative codes and report cancellation by the customer
                // and by the POS.
                case -22:
                    result.Code = -22;
                    result.Message = "Transcação cancelada pelo Cliente.";
                    break;
                case -12:
                    result.Code = -12;
                    result.Message = "Erro na execução de rotina interativa. Possivelmente processo anterior não foi executado até o final(10000)";
                    break;
                // 0 is the execution-error entry; success is 1.
                case 0:
                    result.Code = 0;
                    result.Message = "Erro durante a execução.";
                    break;
                case 1:
                    result.Code = 1;
                    result.Message = "Operação realizada com sucesso.";
                    break;
                case 2:
                    result.Code = 2;
                    result.Message = "Erro do Método.";
                    break;
                case 3:
                    result.Code = 3;
                    result.Message = "Endereço IP inválido ou não resolvido.";
                    break;
                case 4:
                    result.Code = 4;
                    result.Message = "Código da loja inválido.";
                    break;
                case 5:
                    result.Code = 5;
                    result.Message = "Código de terminal inválido.";
                    break;
                case 6:
                    result.Code = 6;
                    result.Message = "Erro na inicialização do TCP/IP.";
                    break;
                case 7:
                    result.Code = 7;
                    result.Message = "Falta de memória.";
                    break;
                case 8:
                    result.Code = 8;
                    result.Message = "Não encontrou a CliSitef ou ela está com problemas.";
                    break;
                case 9:
                    result.Code = 9;
                    result.Message = "Configuração de servidores Sitef foi excedida.";
                    break;
                case 10:
                    result.Code = 10;
                    result.Message = "Erro de acesso na pasta CliSitef (possível falta de permissão para escrita).";
                    break;
                case 11:
                    result.Code = 11;
                    result.Message = "Dados inválidos passados pela automação.";
                    break;
                case 12:
                    result.Code = 12;
                    result.Message = "Modo seguro não ativo (possível falta de configuração no servidor Sitef do arquivo .cha).";
                    break;
                case 13:
                    result.Code = 13;
                    result.Message = "Caminho DLL inválido (o caminho completo das bibliotecas está muito grande).";
                    break;
                case 14:
                    result.Code = 14;
                    result.Message = "Negada pelo autorizador.";
                    break;
                case 15:
                    result.Code = 15;
                    result.Message = "Módulo não inicializado.";
                    break;
                case 16:
                    result.Code = 16;
                    result.Message = "Operação cancelada pelo operador.";
                    break;
                case 17:
                    result.Code = 17;
                    result.Message = "Fornecido um código de função inválido.";
                    break;
                case 18:
                    result.Code = 18;
                    result.Message = "Falta de memória para rodar a função.";
                    break;
                case 19:
                    result.Code = 19;
                    result.Message = "Sem comunicação com o Sitef.";
                    break;
                case 20:
                    result.Code = 20;
                    result.Message = "Operação cancelada pelo usuário.";
                    break;
                case 21:
                    result.Code = 21;
                    result.Message = "Transação negada pelo Sitef.";
                    break;
                // The same entry the PinPadError setter forces.
                case 22:
                    result.Code = 22;
                    result.Message = "Falha no PinPad.";
                    break;
                case 23:
                    result.Code = 23;
                    result.Message = "Transação não segura.";
                    break;
                case 24:
                    result.Code = 24;
                    result.Message = "Erro interno do módulo.";
                    break;
                case 25:
                    result.Code = 25;
                    result.Message = "Erros detectados internamente pela rotina, não identificado pela DLL CliSitefI.";
                    break;
                case 26:
                    result.Code = 26;
                    result.Message = "Não há Pinpad conectado ou porta de comunicação configurada!";
                    break;
                case 27:
                    result.Code = 27;
                    result.Message = "Biblioteca de acesso ao PINPad não encontrada.";
                    break;
                case 28:
                    result.Code = 28;
                    result.Message = "Não foi possível encontrar a DLL CliSitef32I.";
                    break;
                case 29:
                    result.Code = 29;
                    result.Message = "Não foi possível encontrar a DLL CliSitef32.";
                    break;
                case 30:
                    result.Code = 30;
                    result.Message = "Erro na integridade do arquivo CliSitef.ini";
                    break;
                case 31:
                    result.Code = 31;
                    result.Message = "Não foi possível encontrar a DLL libemv.";
                    break;
                case 32:
                    result.Code = 32;
                    result.Message = "Não foi possível encontrar a libseppemv.";
                    break;
                case 33:
                    result.Code = 33;
                    result.Message = "Não foi possível carregar informações sobre a versão do CliSitef e CliSitefI.";
                    break;
                case 34:
                    result.Code = 34;
                    result.Message = "Não foi possível descarregar mensagem do PINPad.";
                    break;
                // 10000 asks the caller to run the continuation routine; the -12 message cites the
                // same number.
                case 10000:
                    result.Code = 10000;
                    result.Message = "Deve ser chamada a rotina de continuidade do processo.";
                    break;
                // Unlisted codes such as 35, or -1 itself, land here with Code -1 and "Erro não
                // identificado.".
                default:
                    result.Code = -1;
                    result.Message = "Erro não identificado.";
                    break;
            }

            // Example: code 4 with exceptionMessage "timeout" gives "Código da loja inválido.,
            // timeout"; null leaves the message unchanged.
            result.Message = exceptionMessage != null ? $"{result.Message}, {exceptionMessage}" : result.Message;

            // Each call returns a fresh instance, so changing it does not affect other results.
            return result;
        }
    }
}
