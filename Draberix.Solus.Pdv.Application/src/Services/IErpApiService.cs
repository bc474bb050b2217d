/*
 * Declares the point of sale's ERP API calls: signing the administrator in, listing companies and
 * their points of sale, binding a point of sale, and reading one company's details, staff,
 * catalogue, payment and printer settings. Other parts of this partial interface add the cashier,
 * sale and order-check calls.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Draberix.Erp.Api.RequestModels;
using Draberix.Solus.Pdv.Application.ViewModels.Models;

namespace Draberix.Solus.Pdv.Application.Services
{
    /// <summary>
    /// The ERP API calls of the point of sale. Each throws ErpApiException when refused.
    /// </summary>
    public partial interface IErpApiService
    {
        /// <summary>
        /// Signs the administrator in; later calls carry the token.
        /// </summary>
        Task<UserManagementGetAccessTokenResponse> GetAccessToken(UserManagementGetAccessTokenRequest request);

        /// <summary>
        /// The company and point-of-sale lists come back as view models ready to show, unlike the
        /// reads below, which return API response types.
        /// </summary>
        Task<List<CompanyModelView>> GetCompanies();
        Task<List<PointOfSaleModelView>> GetPointsOfSale(Guid companyId);
        Task BindPointOfSale(PosPointOfSaleBindRequest request);

        /// <summary>
        /// Each read below is keyed by the company's Guid.
        /// </summary>
        Task<PosCompanyDetailResponse> GetCompanyDetail(Guid companyId);
        Task<List<PosCollaboratorResponse>> GetCollaborators(Guid companyId);
        Task<List<PosProductResponse>> GetProducts(Guid companyId);
        Task<List<PosProductComboResponse>> GetProductCombos(Guid companyId);
        Task<List<PosMarketingClassificationResponse>> GetMarketingClassifications(Guid companyId);
        Task<List<PosPromotionResponse>> GetPromotions(Guid companyId);
        Task<List<PosPaymentFormResponse>> GetPaymentForms(Guid companyId);
        Task<List<PosPaymentFormGroupResponse>> GetPaymentFormGroups(Guid companyId);
        Task<List<PosPaymentTermResponse>> GetPaymentTerms(Guid companyId);
        Task<List<PosPrinterResponse>> GetPrinters(Guid companyId);
        Task<List<PosMovementTypeResponse>> GetMovementTypes(Guid companyId);
    }
}
