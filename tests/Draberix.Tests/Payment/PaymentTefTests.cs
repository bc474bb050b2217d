/*
 * Resolves the TEF payment service from Autofac with both infrastructure modules and one
 * PaymentConfiguration, whose callbacks answer every prompt the CliSiTef library raises during a
 * call. Messages are recorded, acknowledgements get OK, menus take queued answers, fields get the
 * NSU or card number, yes or no questions get S, and reprints are recorded. Each test calls
 * ConfigureTef first and then one or more operations, and checks ReturnMessage.Code, where 1 is
 * the success code these tests expect. xUnit builds a new instance for each test, so the queue,
 * lists and field answers start fresh.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Autofac;
using Draberix.Payment.Application.Enums;
using Draberix.Payment.Application.Models;
using Draberix.Payment.Application.Services;
using Xunit;

namespace Draberix.Tests.Payment
{
    /// <summary>
    /// The stand-in's state is one per process, and the service changes the process's current
    /// folder: these tests run in one collection, apart from the others.
    /// </summary>
    [CollectionDefinition("CliSiTef", DisableParallelization = true)]
    public class CliSiTefCollection
    {
    }

    /// <summary>
    /// Runs the service as a caller joins it (the two Autofac modules) against the CliSiTef
    /// stand-in, which the build puts beside the tests: BaseDirectory is the output folder.
    /// </summary>
    [Collection("CliSiTef")]
    public class PaymentTefTests
    {
        private readonly PaymentConfiguration _configuration;
        private readonly IContainer _container;
        private readonly IPaymentTefBaseService _tef;
        /// <summary>
        /// Answer for every field prompt that does not mention NSU. A test can replace it before
        /// ConfigureTef.
        /// </summary>
        private string _cardNumber = "4111111111111111";
        /// <summary>
        /// Answer for NSU prompts. Tests set it to the NSU of an earlier sale, or to one the
        /// library does not know.
        /// </summary>
        private string _nsu;
        /// <summary>
        /// Each menu takes the next queued answer, and gets 1 once the queue is empty.
        /// </summary>
        private readonly Queue<string> _menuAnswers = new Queue<string>();
        private readonly List<string> _messages = new List<string>();
        private readonly List<string> _reprinted = new List<string>();

        public PaymentTefTests()
        {
            // The callbacks use _tef, which is only assigned after the container is built. They
            // run only inside service calls, and by then _tef is set.
            _configuration = new PaymentConfiguration
            {
                IpAddress = "127.0.0.1",
                StoreCode = 123,
                PosCode = "PDV001",
                PinPadPort = 1,
                BaseDirectory = AppContext.BaseDirectory,
                MessagesFromTef = _messages.Add,
                MessagesFromTefWithAcknowledge = message => { _messages.Add(message); _tef.SendAnswerToQuestion("OK"); },
                OptionsMenuTef = (title, options) => _tef.SendAnswerToQuestion(_menuAnswers.Count > 0 ? _menuAnswers.Dequeue() : "1"),
                GetFieldTef = prompt => _tef.SendAnswerToQuestion(prompt.Contains("NSU") ? _nsu : _cardNumber),
                GetFieldTefYesOrNo = prompt => Task.Delay(100).ContinueWith(_ => _tef.SendAnswerToQuestion("S")),
                RePrintBillTef = bill => { _reprinted.Add(bill); return true; },
            };
            var builder = new ContainerBuilder();
            builder.RegisterModule<Draberix.Payment.Infrastructure.InfrastructureModule>();
            builder.RegisterModule<Draberix.Payment.SoftwareExpress.Infrastructure.InfrastructureModule>();
            // The service receives this same configuration object, so changes tests make to it
            // later, such as PosCode or IpAddress, affect the next calls.
            builder.RegisterInstance(_configuration);
            _container = builder.Build();
            _tef = _container.Resolve<IPaymentTefBaseService>();
        }

        [Fact]
        public async Task Configures_tef_in_its_base_directory_reads_version_and_pin_pad()
        {
            // The process's working directory is saved and restored in finally, so other tests
            // keep their folder.
            var started = Directory.GetCurrentDirectory();
            var other = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
            try
            {
                Directory.SetCurrentDirectory(other);

                Assert.Equal(1, (await _tef.ConfigureTef()).ReturnMessage.Code);
                // After configuring, the working directory is the one it was before the call.
                Assert.Equal(other, Directory.GetCurrentDirectory());
                Assert.Equal(1, (await _tef.GetTefVersion()).ReturnMessage.Code);
                Assert.StartsWith("CliSitef Versão 1.0", _tef.TefVersion);
                Assert.Equal(1, (await _tef.GetPinPadInfo()).ReturnMessage.Code);
                Assert.Equal("PDV001", _tef.PinPadConfiguration.SerialNumber);
                Assert.Equal(1, (await _tef.CheckPinPad()).ReturnMessage.Code);

                _configuration.PosCode = "";
                // An empty PosCode makes configuration return 5 and the pin pad query return 15.
                Assert.Equal(5, (await _tef.ConfigureTef()).ReturnMessage.Code);
                Assert.Equal(15, (await _tef.GetPinPadInfo()).ReturnMessage.Code);

                _configuration.BaseDirectory = other;
                // Pointing BaseDirectory at the empty temporary folder makes configuration return
                // 28, and the working directory is still left unchanged.
                Assert.Equal(28, (await _tef.ConfigureTef()).ReturnMessage.Code);
                Assert.Equal(other, Directory.GetCurrentDirectory());
            }
            finally
            {
                Directory.SetCurrentDirectory(started);
                Directory.Delete(other, true);
            }
        }

        [Fact]
        public async Task Empty_address_and_port_are_read_from_CliSitef_ini()
        {
            var ini = Path.Combine(AppContext.BaseDirectory, "CliSitef.ini");
            File.WriteAllText(ini, "[SiTef]\r\nEnderecoIP=127.0.0.1\r\n[PinPadCompartilhado]\r\nPorta=3\r\n");
            // A null address and port 0 make ConfigureTef take both values from CliSitef.ini in
            // the base directory.
            _configuration.IpAddress = null;
            _configuration.PinPadPort = 0;
            try
            {
                Assert.Equal(1, (await _tef.ConfigureTef()).ReturnMessage.Code);
                Assert.Equal("127.0.0.1", _configuration.IpAddress);
                // The values read from the file are written back into the configuration object.
                Assert.Equal(3, _configuration.PinPadPort);
                // Configuring adds a [Geral] section to the INI file.
                Assert.Contains("[Geral]", File.ReadAllText(ini));
            }
            finally
            {
                // The file is removed so later tests in the same folder configure from their own
                // settings.
                File.Delete(ini);
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task A_credit_sale_is_approved_with_receipts_then_confirmed_or_cancelled(bool cancel)
        {
            var taxDate = new DateTime(2024, 1, 31, 15, 30, 0);
            await _tef.ConfigureTef();

            // The sale is for 12,50 under coupon 4711. The same coupon and date are used to query
            // and confirm it below.
            var sale = await _tef.StartPayment(PaymentType.Credit, 12.50m, "4711", taxDate, "7");

            var transaction = _tef.GetCurrentTransaction();
            Assert.Equal(1, sale.ReturnMessage.Code);
            Assert.True(transaction.Approved);
            Assert.Equal("Credit", transaction.PaymentOption);
            Assert.Contains("R$ 12,50", transaction.BillOfSaleClientCopy);
            // The store copy shows only the card's last four digits.
            Assert.Contains("************1111", transaction.BillOfSaleStoreCopy);
            Assert.Matches("^[0-9]{6}$", transaction.TefUniqueSequentialNumber);
            var service = _container.Resolve<IPaymentTefInjectionService>().ChoosePaymentTef(_configuration);
            var pending = await service.GetQuantityOfPendingTransactions("4711", taxDate);
            // Before it is confirmed, the sale counts as the one pending transaction, seen through
            // a service chosen with the same configuration.
            Assert.Equal((1, 1), (pending.ReturnMessage.Code, service.GetCurrentTransaction().QuantityOfPendingTransactions));
            Assert.Equal(1, (await _tef.ConfirmPayment(cancel, "4711", taxDate)).ReturnMessage.Code);
            // A second confirm or cancel for the same coupon returns 15 instead of 1.
            Assert.Equal(15, (await _tef.ConfirmPayment(cancel, "4711", taxDate)).ReturnMessage.Code);
        }

        [Fact]
        public async Task A_refused_card_number_is_not_approved()
        {
            // This number differs from the default only in its last digit, and the library refuses
            // it.
            _cardNumber = "4111111111111112";
            await _tef.ConfigureTef();

            var refused = await _tef.StartPayment(PaymentType.Credit, 12.50m, "4712", DateTime.Now, "7");

            Assert.Equal(14, refused.ReturnMessage.Code);
            Assert.False(_tef.GetCurrentTransaction().Approved);
            // A refused sale leaves the client copy empty.
            Assert.Equal("", _tef.GetCurrentTransaction().BillOfSaleClientCopy);
        }
    
        [Theory]
        [InlineData("127.0.0.1", true)]
        [InlineData("192.0.2.10", false)]
        public async Task The_connection_check_tells_whether_the_SiTef_server_answers(string address, bool available)
        {
            _configuration.IpAddress = address;
            await _tef.ConfigureTef();

            var check = await _tef.CheckPaymentTefConnection();

            Assert.Equal(available, _tef.IsTefServerAvailable);
            // Only the first address answers. The other makes the check return -12 and marks the
            // server unavailable.
            Assert.Equal(available ? 1 : -12, check.ReturnMessage.Code);
        }

        [Fact]
        public async Task A_pix_charge_shows_its_code_and_is_approved_with_receipts()
        {
            await _tef.ConfigureTef();

            var charge = await _tef.StartPayment(PaymentType.Pix, 25m, "4720", DateTime.Now, "7", true);

            var transaction = _tef.GetCurrentTransaction();
            Assert.Equal(1, charge.ReturnMessage.Code);
            Assert.True(transaction.Approved);
            Assert.Equal("Pix", transaction.PaymentOption);
            // The Pix code reaches the plain message callback before the approval.
            Assert.Contains(_messages, message => message.StartsWith("Pix copia e cola: 000201"));
            Assert.Contains("PIX", transaction.BillOfSaleClientCopy);
            Assert.Contains("R$ 25,00", transaction.BillOfSaleStoreCopy);
        }

        [Fact]
        public async Task A_sale_is_cancelled_by_its_NSU_and_an_unknown_NSU_is_refused()
        {
            await _tef.ConfigureTef();
            await _tef.StartPayment(PaymentType.Credit, 40m, "4730", DateTime.Now, "7", true);
            // The credit sale's NSU becomes the answer to the NSU prompt of the cancellation that
            // follows.
            _nsu = _tef.GetCurrentTransaction().TefUniqueSequentialNumber;

            // PixPartialCancel with a zero amount cancels the earlier credit sale, and both
            // receipts refer to its NSU.
            await _tef.StartPayment(PaymentType.PixPartialCancel, 0m, "4731", DateTime.Now, "7", true);

            Assert.True(_tef.GetCurrentTransaction().Approved);
            Assert.Contains("CANCELAMENTO CREDITO", _tef.GetCurrentTransaction().BillOfSaleClientCopy);
            Assert.Contains($"NSU ORIGINAL {_nsu}", _tef.GetCurrentTransaction().BillOfSaleStoreCopy);

            // An NSU the library does not know makes it refuse the cancellation, with a message in
            // the callback.
            _nsu = "999999";
            await _tef.StartPayment(PaymentType.PixPartialCancel, 0m, "4732", DateTime.Now, "7", true);

            Assert.False(_tef.GetCurrentTransaction().Approved);
            Assert.Contains("Transacao negada: NSU desconhecido", _messages);
        }

        [Fact]
        public async Task The_consult_tells_an_approved_coupon_from_an_unknown_one()
        {
            var taxDate = DateTime.Now;
            await _tef.ConfigureTef();
            await _tef.StartPayment(PaymentType.Credit, 15m, "4740", taxDate, "7", true);
            var nsu = _tef.GetCurrentTransaction().TefUniqueSequentialNumber;

            await _tef.ConsulTaxDocument("4740", taxDate);
            await _tef.ConsulTaxDocument("4741", taxDate);

            // The query reports through the message callback: coupon 4740 with its NSU and amount,
            // and 4741 with no transaction.
            Assert.Contains($"Cupom 4740: transacao aprovada, NSU {nsu}, R$ 15,00", _messages);
            Assert.Contains("Cupom 4741: nenhuma transacao", _messages);
        }

        [Fact]
        public async Task The_card_menu_leads_to_a_debit_sale()
        {
            // The card menu takes 2, which leads to a debit sale, and any later menus get the
            // default 1.
            _menuAnswers.Enqueue("2");
            await _tef.ConfigureTef();

            var sale = await _tef.ManagementMenuCardTransactions("4750", 30m);

            var transaction = _tef.GetCurrentTransaction();
            Assert.Equal(1, sale.ReturnMessage.Code);
            Assert.True(transaction.Approved);
            Assert.Equal("Debit", transaction.PaymentOption);
            Assert.Contains("DEBITO VISA A VISTA", transaction.BillOfSaleClientCopy);
            Assert.Contains("R$ 30,00", transaction.BillOfSaleClientCopy);
        }

        [Fact]
        public async Task The_administrative_menu_reprints_the_last_receipts()
        {
            await _tef.ConfigureTef();
            await _tef.StartPayment(PaymentType.Credit, 18m, "4760", DateTime.Now, "7", true);
            var sale = _tef.GetCurrentTransaction();
            // The receipts are captured before the menu runs, so the reprint can be compared with
            // them: store copy first, then client copy.
            var receipts = new[] { sale.BillOfSaleStoreCopy, sale.BillOfSaleClientCopy };
            // The administrative menu takes 3, which reprints the last receipts.
            _menuAnswers.Enqueue("3");

            await _tef.ManagementMenuTransactions("4761");

            Assert.Equal(receipts, _reprinted);
        }

        [Fact]
        public async Task The_pin_pad_tables_load()
        {
            await _tef.ConfigureTef();

            var load = await _tef.LoadPinPadTables();

            Assert.Equal(1, load.ReturnMessage.Code);
            Assert.True(_tef.GetCurrentTransaction().Approved);
            // Loading the tables reports its progress through the message callback.
            Assert.Contains("Carregando tabelas no PinPad", _messages);
        }

        [Fact]
        public async Task A_pin_pad_message_reaches_the_pin_pad_unless_it_is_about_the_password()
        {
            await _tef.ConfigureTef();

            await _tef.WritePinPadMessage("Insira ou passe o cartão");
            await _tef.WritePinPadMessage("Digite a senha");

            // The file holds only the first message, with its accent removed and a line break
            // added, so the password message never reaches the pin pad.
            Assert.Equal("Insira ou passe o cartao\n", File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PinPad.txt")));
        }
    }
}
