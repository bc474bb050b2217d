// Stand-in for the Elgin E1 printer SDK: records each call with its arguments and reports success (0).
using System.Collections.Generic;
using Android.Content;

namespace Com.Elgin.E1.Impressora
{
    public static class Termica
    {
        private static readonly List<(string Method, object[] Arguments)> CallList = new List<(string, object[])>();

        /// <summary>The calls received so far, in order.</summary>
        public static IList<(string Method, object[] Arguments)> Calls
        {
            get { lock (CallList) return CallList.ToArray(); }
        }

        public static void ClearCalls()
        {
            lock (CallList) CallList.Clear();
        }

        public static int SetContext(Context context) => Record(nameof(SetContext), context);

        public static int AbreConexaoImpressora(int tipo, string modelo, string conexao, int parametro) =>
            Record(nameof(AbreConexaoImpressora), tipo, modelo, conexao, parametro);

        public static int Corte(int avanco) => Record(nameof(Corte), avanco);

        public static int ImpressaoTexto(string dados, int posicao, int estilo, int tamanho) =>
            Record(nameof(ImpressaoTexto), dados, posicao, estilo, tamanho);

        public static int DefinePosicao(int posicao) => Record(nameof(DefinePosicao), posicao);

        public static int ImpressaoCodigoBarras(int tipo, string dados, int altura, int largura, int hri) =>
            Record(nameof(ImpressaoCodigoBarras), tipo, dados, altura, largura, hri);

        public static int ImpressaoQRCode(string dados, int tamanho, int nivelCorrecao) =>
            Record(nameof(ImpressaoQRCode), dados, tamanho, nivelCorrecao);

        /// <summary>
        /// Each call here is only recorded and answered with 0, whatever its arguments and with no
        /// connection opened, whereas the Elgin SDK sends the command to the printer.
        /// </summary>
        private static int Record(string method, params object[] arguments)
        {
            lock (CallList) CallList.Add((method, arguments));
            return 0;
        }
    }
}
