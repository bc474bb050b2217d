/*
 * Response shape for a point-of-sale printer, covering its type and model names, its network
 * address and a Windows printer name. Port and MonitorCode are nullable.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class PosPrinterResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string PrinterTypeName { get; set; }
        public string PrinterModelName { get; set; }
        public bool PrinterModelIsPanel { get; set; }
        public string IpAddress { get; set; }
        public int? Port { get; set; }
        public string WindowsPrinterName { get; set; }
        public int? MonitorCode { get; set; }
    }
}
