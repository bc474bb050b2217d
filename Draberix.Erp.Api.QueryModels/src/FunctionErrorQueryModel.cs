/*
 * Stores a company's error message and when it occurred; unlike its neighbours it implements no
 * IQueryModel.
 */
namespace Draberix.Erp.Api.QueryModels
{
    using System;

    public class FunctionErrorQueryModel
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public DateTime OccurenceDate { get; set; }
        public string ErrorMessage { get; set; }
    }
}
