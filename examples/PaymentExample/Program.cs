/*
 * Runs one credit payment through a TEF service resolved from Autofac: configure, start the sale,
 * and confirm it only if the current transaction is approved, then print its sequence numbers and
 * both receipt copies. The TEF's messages, menus and prompts arrive through the
 * PaymentConfiguration callbacks, which print to the console and send the typed reply back through
 * Answer. The exit code is 0 when the sale is confirmed, 1 when configuration fails and 2 when the
 * sale is declined.
 */
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Autofac;
using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;
using Draberix.Payment.Application.Services;

namespace PaymentExample
{
    /// <summary>
    /// One TEF credit sale of the amount given on the command line; the prompts are answered from
    /// standard input.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Kept static so that Answer, called from the configuration's lambdas, can reach the
        /// service. It is assigned once the container is built and before any service call that
        /// could prompt.
        /// </summary>
        private static IPaymentTefBaseService _tef;

        public static async Task<int> Main(string[] args)
        {
            // InvariantCulture makes the period the decimal separator on any locale, so "12.50"
            // always means twelve and a half. A malformed argument throws FormatException.
            var amount = decimal.Parse(args.Length > 0 ? args[0] : "12.50", CultureInfo.InvariantCulture);

            var configuration = new PaymentConfiguration
            {
                IpAddress = "127.0.0.1",
                StoreCode = 1,
                PosCode = "PDV001",
                PinPadPort = 1,
                BaseDirectory = AppContext.BaseDirectory,
                MessagesFromTef = Console.WriteLine,
                MessagesFromTefWithAcknowledge = message => Answer(message + " [Enter]"),
                OptionsMenuTef = (title, options) => Answer($"{title}\n  {options.TrimEnd(';').Replace(";", "\n  ")}\nOpção:"),
                GetFieldTef = prompt => Answer(prompt + ":"),
                GetFieldTefYesOrNo = question => Answer(question + " (S/N)"),
                RePrintBillTef = bill => { Console.WriteLine(bill); return true; },
            };
            var builder = new ContainerBuilder();
            builder.RegisterModule<Draberix.Payment.Infrastructure.InfrastructureModule>();
            builder.RegisterModule<Draberix.Payment.SoftwareExpress.Infrastructure.InfrastructureModule>();
            builder.RegisterInstance(configuration);
            _tef = builder.Build().Resolve<IPaymentTefBaseService>();

            var configured = await _tef.ConfigureTef();
            Console.WriteLine($"TEF: {configured.ReturnMessage.Message}");
            // Any code other than 1 counts as failure, and the program exits before a sale is
            // started.
            if (configured.ReturnMessage.Code != 1)
                return 1;

            var taxDateTime = DateTime.Now;
            // The local time as six digits, for example 14:05:09 gives "140509". The same order
            // and taxDateTime are passed again to ConfirmPayment so the confirmation names this
            // sale.
            var order = taxDateTime.ToString("HHmmss");
            var sale = await _tef.StartPayment(PaymentType.Credit, amount, order, taxDateTime, "1");
            var transaction = _tef.GetCurrentTransaction();
            Console.WriteLine($"{sale.ReturnMessage.Message} Aprovada: {(transaction.Approved ? "sim" : "não")}");
            if (!transaction.Approved)
                return 2;

            Console.WriteLine($"Confirmação: {(await _tef.ConfirmPayment(false, order, taxDateTime)).ReturnMessage.Message}");
            Console.WriteLine($"NSU {transaction.TefUniqueSequentialNumber}, host {transaction.HostUniqueSequentialNumber}");
            Console.WriteLine(transaction.BillOfSaleClientCopy);
            Console.WriteLine(transaction.BillOfSaleStoreCopy);
            return 0;
        }

        private static void Answer(string prompt)
        {
            Console.Write(prompt + " ");
            string line;
            do
            {
                // Blank lines are skipped so the service never receives an empty answer. At the
                // end of standard input ReadLine gives null, which throws instead of looping
                // forever.
                line = Console.ReadLine() ?? throw new EndOfStreamException("no answer on standard input");
            } while (line.Length == 0);

            _tef.SendAnswerToQuestion(line);
        }
    }
}
