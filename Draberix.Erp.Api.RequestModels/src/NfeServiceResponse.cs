/*
 * Reply model with Portuguese property names: two integer codes, Motivo text, two DateTime stamps
 * and three strings. The DateTime fields are non-nullable, so unset ones read as
 * DateTime.MinValue.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeServiceResponse
    {
        public int CodStatus { get; set; }
        public int Status { get; set; }
        public string Motivo { get; set; }
        public DateTime DataProcessamento { get; set; }
        public DateTime DataSolicitacao { get; set; }
        public string NumeroRecibo { get; set; }
        public string NumeroProtocolo { get; set; }
        public string ChaveAcesso { get; set; }
    }
}
