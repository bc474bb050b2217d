/*
 * Carries one accountant's details out of the API: its Guid id, the company's int id and name, and
 * the linked user's Guid, email and name.
 */
using System;

namespace Draberix.Erp.Api.RequestModels
{
    public class AccountantResponse
    {
        public Guid Id { get; set; }
        public int CompanyId { get; set; }
        public string CompanyName { get; set; }
        public Guid UserId { get; set; }
        public string Email { get; set; }
        public string Name { get; set; }
    }
}
