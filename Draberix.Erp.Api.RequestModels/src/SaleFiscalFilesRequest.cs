/*
 * Carries a company, a file type, an emission date range and an NFe number range. No property has
 * a validation attribute, so DataAnnotations validation accepts any combination, and omitted
 * numbers bind to 0.
 */
using Draberix.Erp.Api.QueryModels;
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class SaleFiscalFilesRequest
    {
        public int CompanyId { get; set; }
        public SaleFiscalFilesFileType FileType { get; set; }
        public DateTime StartEmissionDate { get; set; }
        public DateTime EndEmissionDate { get; set; }
        public int NfeStartNumber { get; set; }
        public int NfeEndNumber { get; set; }
    }

}
