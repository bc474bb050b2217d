/*
 * One product suggestion for NF-e item entry, carrying barcode, unit and NCM and CEST data, whose
 * Ids are nullable. Price is nullable too, so a product may come back without one.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class NfeProductAutoCompleteResponse
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string MainBarcode { get; set; }
        public string ProductUnitAcronym { get; set; }
        public Guid? NcmId { get; set; }
        public string NcmCode { get; set; }
        public string NcmName { get; set; }
        public Guid? CestId { get; set; }
        public string CestCode { get; set; }
        public string CestName { get; set; }
        public double? Price { get; set; }
    }
}
