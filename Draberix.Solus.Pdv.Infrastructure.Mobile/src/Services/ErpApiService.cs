/*
 * Implements IErpApiService over one HttpClient. Every call goes through Send, which validates any
 * body with data annotations and sends it as JSON relative to the base address. Send turns network
 * errors, timeouts and non-success statuses into ErpApiException. The company-scoped lists share
 * GetCompanyList and differ only in resource name. GetAccessToken must run first for authenticated
 * calls, since it stores the bearer token on the client's default headers for all later requests.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Http.Json;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.Services;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Solus.Pdv.Infrastructure.Mobile.Services
{
    /// <summary>
    /// The ERP API over HTTP and JSON. A request is checked with its data annotations before it is
    /// sent; a refusal or an unreachable API becomes an ErpApiException with the text to show.
    /// </summary>
    public partial class ErpApiService : IErpApiService
    {
        private readonly HttpClient _client;

        public ErpApiService(Uri baseAddress)
        {
            // Requests taking longer than 15 seconds are cancelled, and Send reports them the same
            // way as an unreachable server.
            _client = new HttpClient { BaseAddress = baseAddress, Timeout = TimeSpan.FromSeconds(15) };
        }

        public async Task<UserManagementGetAccessTokenResponse> GetAccessToken(UserManagementGetAccessTokenRequest request)
        {
            var response = await Send<UserManagementGetAccessTokenResponse>(HttpMethod.Post, "api/user-management/access-token", request);
            // The header is set on the shared client, so it replaces any earlier token for every
            // following call.
            _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", response.AccessToken);
            return response;
        }

        public Task<List<CompanyModelView>> GetCompanies() => Send<List<CompanyModelView>>(HttpMethod.Get, "api/pos/companies");

        public Task<List<PointOfSaleModelView>> GetPointsOfSale(Guid companyId) => Send<List<PointOfSaleModelView>>(HttpMethod.Get, $"api/pos/companies/{companyId}/points-of-sale");

        public Task BindPointOfSale(PosPointOfSaleBindRequest request) => Send<object>(HttpMethod.Post, "api/pos/points-of-sale/bind", request);

        public Task<PosCompanyDetailResponse> GetCompanyDetail(Guid companyId) => Send<PosCompanyDetailResponse>(HttpMethod.Get, $"api/pos/companies/{companyId}");

        public Task<List<PosCollaboratorResponse>> GetCollaborators(Guid companyId) => GetCompanyList<PosCollaboratorResponse>(companyId, "collaborators");

        public Task<List<PosProductResponse>> GetProducts(Guid companyId) => GetCompanyList<PosProductResponse>(companyId, "products");

        public Task<List<PosProductComboResponse>> GetProductCombos(Guid companyId) => GetCompanyList<PosProductComboResponse>(companyId, "product-combos");

        public Task<List<PosMarketingClassificationResponse>> GetMarketingClassifications(Guid companyId) => GetCompanyList<PosMarketingClassificationResponse>(companyId, "marketing-classifications");

        public Task<List<PosPromotionResponse>> GetPromotions(Guid companyId) => GetCompanyList<PosPromotionResponse>(companyId, "promotions");

        public Task<List<PosPaymentFormResponse>> GetPaymentForms(Guid companyId) => GetCompanyList<PosPaymentFormResponse>(companyId, "payment-forms");

        public Task<List<PosPaymentFormGroupResponse>> GetPaymentFormGroups(Guid companyId) => GetCompanyList<PosPaymentFormGroupResponse>(companyId, "payment-form-groups");

        public Task<List<PosPaymentTermResponse>> GetPaymentTerms(Guid companyId) => GetCompanyList<PosPaymentTermResponse>(companyId, "payment-terms");

        public Task<List<PosPrinterResponse>> GetPrinters(Guid companyId) => GetCompanyList<PosPrinterResponse>(companyId, "printers");

        public Task<List<PosMovementTypeResponse>> GetMovementTypes(Guid companyId) => GetCompanyList<PosMovementTypeResponse>(companyId, "movement-types");

        /// <summary>
        /// For example, resource "products" with a company id gives GET
        /// api/pos/companies/{id}/products.
        /// </summary>
        private Task<List<T>> GetCompanyList<T>(Guid companyId, string resource) => Send<List<T>>(HttpMethod.Get, $"api/pos/companies/{companyId}/{resource}");

        private async Task<T> Send<T>(HttpMethod method, string path, object body = null)
        {
            // Validation runs before sending, so an invalid body throws without any network
            // traffic.
            if (body != null)
                Validate(body);

            HttpResponseMessage response;
            try
            {
                // Serialising with the runtime type includes the properties of derived types. A
                // null body sends no content.
                response = await _client.SendAsync(new HttpRequestMessage(method, path) { Content = body == null ? null : JsonContent.Create(body, body.GetType()) });
            }
            catch (Exception exception) when (exception is HttpRequestException || exception is TaskCanceledException)
            {
                // HttpClient's timeout arrives as TaskCanceledException, which is why it is caught
                // together with HttpRequestException.
                throw new ErpApiException("Não foi possível conectar ao servidor.", true);
            }

            if (!response.IsSuccessStatusCode)
                throw new ErpApiException(await response.Content.ReadAsStringAsync());
            // A body declared empty yields default, which is null for lists and response objects.
            // When the length header is absent, the JSON is still read.
            return response.Content.Headers.ContentLength == 0 ? default : await response.Content.ReadFromJsonAsync<T>();
        }

        private static void Validate(object body)
        {
            var errors = new List<ValidationResult>();
            // With validateAllProperties true, every attribute is checked, not only Required, but
            // nested objects are not visited. Messages are joined with single spaces, so two
            // failures give "A is required. B is too long."
            if (!Validator.TryValidateObject(body, new ValidationContext(body), errors, true))
                throw new ErpApiException(string.Join(" ", errors.Select(e => e.ErrorMessage)));
        }
    }
}
