using System;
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
    /// Runs the service as a caller joins it (the two Autofac modules) against the CliSiTef
    /// stand-in, which the build puts beside the tests: the current folder is the output folder.
    /// The stand-in's state is one per process, so these tests share one collection.
    /// </summary>
    [Collection("CliSiTef")]
    public class PaymentTefTests
    {
        private readonly PaymentConfiguration _configuration;
        private readonly IPaymentTefBaseService _tef;
        private string _cardNumber = "4111111111111111";

        public PaymentTefTests()
        {
            _configuration = new PaymentConfiguration
            {
                IpAddress = "127.0.0.1",
                StoreCode = 123,
                PosCode = "PDV001",
                PinPadPort = 1,
                OptionsMenuTef = (title, options) => _tef.SendAnswerToQuestion("1"),
                GetFieldTef = prompt => _tef.SendAnswerToQuestion(_cardNumber),
                GetFieldTefYesOrNo = prompt => _tef.SendAnswerToQuestion("S"),
            };
            var builder = new ContainerBuilder();
            builder.RegisterModule<Draberix.Payment.Infrastructure.InfrastructureModule>();
            builder.RegisterModule<Draberix.Payment.SoftwareExpress.Infrastructure.InfrastructureModule>();
            builder.RegisterInstance(_configuration);
            _tef = builder.Build().Resolve<IPaymentTefBaseService>();
        }

        [Fact]
        public async Task Configures_tef_reads_version_and_pin_pad()
        {
            Assert.Equal(1, (await _tef.ConfigureTef()).ReturnMessage.Code);
            Assert.Equal(1, (await _tef.GetTefVersion()).ReturnMessage.Code);
            Assert.StartsWith("CliSitef Versão 1.0", _tef.TefVersion);
            Assert.Equal(1, (await _tef.GetPinPadInfo()).ReturnMessage.Code);
            Assert.Equal("PDV001", _tef.PinPadConfiguration.SerialNumber);
            Assert.Equal(1, (await _tef.CheckPinPad()).ReturnMessage.Code);
        }

        [Fact]
        public async Task Empty_address_and_port_are_read_from_CliSitef_ini()
        {
            File.WriteAllText("CliSitef.ini", "[SiTef]\r\nEnderecoIP=127.0.0.1\r\n[PinPadCompartilhado]\r\nPorta=3\r\n");
            _configuration.IpAddress = null;
            _configuration.PinPadPort = 0;
            try
            {
                Assert.Equal(1, (await _tef.ConfigureTef()).ReturnMessage.Code);
                Assert.Equal("127.0.0.1", _configuration.IpAddress);
                Assert.Equal(3, _configuration.PinPadPort);
                Assert.Contains("[Geral]", File.ReadAllText("CliSitef.ini"));
            }
            finally
            {
                File.Delete("CliSitef.ini");
            }
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public async Task A_credit_sale_is_approved_with_receipts_then_confirmed_or_cancelled(bool cancel)
        {
            var taxDate = new DateTime(2024, 1, 31, 15, 30, 0);
            await _tef.ConfigureTef();

            var sale = await _tef.StartPayment(PaymentType.Credit, 12.50m, "4711", taxDate, "7");

            var transaction = _tef.GetCurrentTransaction();
            Assert.Equal(1, sale.ReturnMessage.Code);
            Assert.True(transaction.Approved);
            Assert.Equal("Credit", transaction.PaymentOption);
            Assert.Contains("R$ 12,50", transaction.BillOfSaleClientCopy);
            Assert.Contains("************1111", transaction.BillOfSaleStoreCopy);
            Assert.Matches("^[0-9]{6}$", transaction.TefUniqueSequentialNumber);
            Assert.Equal(1, (await _tef.ConfirmPayment(cancel, "4711", taxDate)).ReturnMessage.Code);
        }

        [Fact]
        public async Task A_refused_card_number_is_not_approved()
        {
            _cardNumber = "4111111111111112";
            await _tef.ConfigureTef();

            await _tef.StartPayment(PaymentType.Credit, 12.50m, "4712", DateTime.Now, "7");

            Assert.False(_tef.GetCurrentTransaction().Approved);
            Assert.Equal("", _tef.GetCurrentTransaction().BillOfSaleClientCopy);
        }
    }
}
