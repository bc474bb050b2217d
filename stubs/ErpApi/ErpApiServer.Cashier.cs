// Stand-in for the ERP back end: the cashier of a point of sale (its opening, withdrawals and supplies,
// closing) and the cancelling of its sales, checked and kept in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using Draberix.Erp.Api.RequestModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ErpApi
{
    public static partial class ErpApiServer
    {
        private const string WithdrawalCode = "SANGRIA";
        private const string SupplyCode = "SUPRIMENTO";

        static partial void MapCashier(WebApplication app, Seed seed)
        {
            app.MapPost("/api/pos/cashier-openings", (PosCashierOpeningRequest opening) => Keep(seed, opening, opening.CompanyId, company =>
                PosRefusal(company, opening.PointOfSaleId)
                ?? OperatorRefusal(company, opening.OperatorId, c => c.CanOpenCash, "abrir o caixa")
                ?? (opening.AdditionValue < 0 ? "O valor de abertura não pode ser negativo." : null),
                company => company.CashierOpenings.Add(opening)));

            // A withdrawal or a supply: a movement of an open cashier with its type and value.
            app.MapPost("/api/pos/cashier-movements", (PosSaleRequest movement) => Keep(seed, movement, movement.CompanyId, company =>
            {
                var code = company.MovementTypes.FirstOrDefault(m => m.Id == movement.MovementTypeId)?.Code;
                if (code != WithdrawalCode && code != SupplyCode)
                    return "O tipo de movimento não é sangria nem suprimento.";
                return OpenRefusal(company, movement.CashierOpeningId)
                    ?? (code == WithdrawalCode
                        ? OperatorRefusal(company, movement.OperatorId, c => c.CanWithdraw, "fazer sangria")
                        : OperatorRefusal(company, movement.OperatorId, c => c.CanSupply, "fazer suprimento"))
                    ?? (movement.TotalValue <= 0 ? "O valor do movimento deve ser maior que zero." : null);
            }, company => company.CashierMovements.Add(movement)));

            app.MapPost("/api/pos/cashier-balancings", (PosCashierBalancingRequest balancing) =>
            {
                var forms = balancing.PaymentForms ?? new List<PosCashierBalancingRequest.CashierBalancingPaymentForm>();
                return forms.Select(Validate).FirstOrDefault(r => r != null) ?? Keep(seed, balancing, balancing.CompanyId, company =>
                    OpenRefusal(company, balancing.CashierOpeningId)
                    ?? OperatorRefusal(company, balancing.OperatorId, c => c.CanCloseCash, "fechar o caixa")
                    ?? (forms.Any(f => company.PaymentForms.All(p => p.Id != f.PaymentFormId)) ? "Forma de pagamento não encontrada." : null),
                    company => company.CashierBalancings.Add(balancing));
            });

            // The cancel names the kept sale by its Id and brings the cancel date and operator.
            app.MapPost("/api/pos/sales/cancel", (PosSaleRequest cancel) =>
            {
                PosSaleRequest sale = null;
                return Keep(seed, cancel, cancel.CompanyId, company =>
                {
                    sale = company.Sales.FirstOrDefault(s => s.Id == cancel.Id);
                    if (sale == null)
                        return "Venda não encontrada.";
                    return (sale.IsCancelled ? "A venda já está cancelada." : null)
                        ?? OpenRefusal(company, sale.CashierOpeningId)
                        ?? OperatorRefusal(company, cancel.CancelOperatorId, c => c.CanCancelCoupon, "cancelar cupom");
                }, company =>
                {
                    sale.IsCancelled = true;
                    sale.CancelDate = cancel.CancelDate ?? DateTime.Now;
                    sale.CancelOperatorId = cancel.CancelOperatorId;
                });
            });
        }

        /// <summary>
        /// Checks the request and keeps it in its company unless the company refuses it.
        /// </summary>
        private static IResult Keep(Seed seed, object request, int companyId, Func<SeedCompany, string> refusal, Action<SeedCompany> keep)
        {
            var invalid = Validate(request);
            if (invalid != null)
                return invalid;
            lock (seed)
            {
                var company = seed.Companies.FirstOrDefault(c => c.SimplifiedId == companyId);
                var reason = company == null ? "Empresa não encontrada." : refusal(company);
                if (reason != null)
                    return Results.Text(reason, statusCode: StatusCodes.Status422UnprocessableEntity);
                keep(company);
            }
            return Results.Ok();
        }

        private static string PosRefusal(SeedCompany company, Guid? pointOfSaleId) =>
            company.PointsOfSale.Any(p => p.Id == pointOfSaleId && p.IsPosBinded) ? null : "O POS não está vinculado a este dispositivo.";

        private static string OperatorRefusal(SeedCompany company, Guid? operatorId, Func<PosCollaboratorResponse, bool> permission, string operation) =>
            company.Collaborators.Any(c => c.Id == operatorId && permission(c)) ? null : $"Operador sem permissão para {operation}.";

        /// <summary>
        /// The cashier must have been opened and not closed yet.
        /// </summary>
        private static string OpenRefusal(SeedCompany company, Guid cashierOpeningId) =>
            company.CashierOpenings.Any(o => o.CashierOpeningId == cashierOpeningId) && company.CashierBalancings.All(b => b.CashierOpeningId != cashierOpeningId)
                ? null
                : "O caixa não está aberto.";
    }

    public partial class SeedCompany
    {
        public List<PosCashierOpeningRequest> CashierOpenings { get; } = new List<PosCashierOpeningRequest>();

        /// <summary>
        /// The withdrawals and supplies of the cashiers.
        /// </summary>
        public List<PosSaleRequest> CashierMovements { get; } = new List<PosSaleRequest>();

        public List<PosCashierBalancingRequest> CashierBalancings { get; } = new List<PosCashierBalancingRequest>();
    }
}
