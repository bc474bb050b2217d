/*
 * Carries a user's email and hash, plus companies, groups and permissions each held as a single
 * string rather than a collection.
 */
namespace Draberix.Erp.Api.QueryModels
{
    public class AuthorizationTokenQueryModel
    {
        public string Email { get; set; }
        public string UserHash { get; set; }

        public string CompaniesWithoutConfig { get; set; }
        public string Groups { get; set; }
        public string Permissions { get; set; }
    }
}
