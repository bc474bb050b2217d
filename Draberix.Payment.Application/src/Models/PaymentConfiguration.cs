using Draberix.Payment.Application.Enums;
using System;

namespace Draberix.Payment.Application.Models
{
    /// <summary>
    /// Settings and operator callbacks handed to IPaymentTefInjectionService.ChoosePaymentTef to
    /// pick and set up a TEF implementation.
    /// </summary>
    public class PaymentConfiguration
    {
        /// <summary>
        /// Type of tef to be initializated
        /// </summary>
        public TefType Type { get; set; }

        /// <summary>
        /// Cnpj of the SoftwareHouse developer of the system
        /// </summary>
        public string SoftwareHouseCnpj { get; set; }

        /// <summary>
        /// Cnpj of the store
        /// </summary>
        public string CompanyCnpj { get; set; }

        /// <summary>
        /// Sitef Store code
        /// </summary>
        public int StoreCode { get; set; }

        /// <summary>
        /// Sitef POS code
        /// </summary>
        public string PosCode { get; set; }

        /// <summary>
        /// Ip address of the POS
        /// </summary>
        public string IpAddress { get; set; }

        /// <summary>
        /// Base directory of the POS. Directory where the library clisitef.dll is
        /// </summary>
        public string BaseDirectory { get; set; }

        /// <summary>
        /// If Cielo award is enable. It's a way of Payment in Sitef (Cielo)
        /// </summary>
        public bool CieloAwardIsEnable { get; set; }

        /// <summary>
        /// Pinpad port
        /// </summary>
        public int PinPadPort { get; set; }

        /// <summary>
        /// If multiple coupon is enable
        /// StoreName Sitef -> a opção “Vários CUPONS” (permitir que um documento possa ter vários cupons)
        /// </summary>
        public bool MultipleCouponsIsEnabled { get; set; }

        /// <summary>
        /// Whether prepaid mobile top-up is offered.
        /// </summary>
        public bool RefillPrePaidMobilesIsEnabled { get; set; }

        /// <summary>
        /// Whether EcoPag is offered.
        /// </summary>
        public bool EcoPagIsEnabled { get; set; }
        /// <summary>
        /// Action of Message from Tef
        /// 1° Parameter -> message
        /// </summary>
        public Action<string> MessagesFromTef { get; set; }

        /// <summary>
        /// Action of Message from Tef with acknowledge
        /// 1° Parameter -> message
        /// </summary>
        public Action<string> MessagesFromTefWithAcknowledge { get; set; }

        /// <summary>
        /// Action of menu options from Tef
        /// 1° Parameter -> description
        /// 2° Parameter -> value
        /// </summary>
        public Action<string, string> OptionsMenuTef { get; set; }

        /// <summary>
        /// Action of GetField Tef
        /// 1° Parameter -> description
        /// </summary>
        public Action<string> GetFieldTef { get; set; }

        /// <summary>
        /// Action of GetField Tef with options Yes or No
        /// 1° Parameter -> description
        /// </summary>
        public Action<string> GetFieldTefYesOrNo { get; set; }

        /// <summary>
        /// Action to request droplets print
        /// 1° Parameter -> question
        /// </summary>
        public Func<string, bool> RePrintBillTef { get; set; }

        /// <summary>
        /// Debug payments tef's
        /// </summary>
        public bool DebugPaymentsTef { get; set; }
    }
}
