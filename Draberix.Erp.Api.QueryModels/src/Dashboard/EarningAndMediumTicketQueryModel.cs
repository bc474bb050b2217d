/*
 * A plain data holder for one company's dashboard figures: an Id, a CompanyId, and two nested
 * groups of totals for a current interval and a last interval. Nothing is computed here, so
 * whatever fills the object must set every total, count and variation itself.
 */
namespace Draberix.Erp.Api.QueryModels.Dashboard
{
    public class EarningAndMediumTicketQueryModel
    {
        /// <summary>
        /// Both nested groups are created here, so a new instance never starts with a null Earnings
        /// or MediumTicket; the setters can still replace them later.
        /// </summary>
        public EarningAndMediumTicketQueryModel()
        {
            Earnings = new EarningsQueryModel();
            MediumTicket = new MediumTicketQueryModel();
        }

        public System.Guid Id { get; set; }
        public int CompanyId { get; set; }
        public EarningsQueryModel Earnings { get; set; }
        public MediumTicketQueryModel MediumTicket { get; set; }

        public class EarningsQueryModel
        {
            public double TotalCurrentInterval { get; set; }
            public double TotalLastInterval { get; set; }
            public double TotalVariation { get; set; }
        }

        public class MediumTicketQueryModel
        {
            public double TotalSaleCurrentInterval { get; set; }
            public int NumberOfSalesCurrentInterval { get; set; }
            public double MediumTicketCurrentInterval { get; set; }
            public double TotalSaleLastInterval { get; set; }
            public int NumberOfSalesLastInterval { get; set; }
            public double MediumTicketLastInterval { get; set; }
            public double TotalSalesVariation { get; set; }
            public double NumberOfSalesVariation { get; set; }
            public double MediumTicketVariation { get; set; }
        }
    }
}
