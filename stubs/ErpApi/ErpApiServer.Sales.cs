// Stand-in for the ERP back end: the sales a point of sale sends, checked and kept in memory.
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
        static partial void MapSales(WebApplication app, Seed seed)
        {
            // A sale is kept once: sending the same sale again (a retry) is accepted and changes
            // nothing.
            app.MapPost("/api/pos/sales", (PosSaleRequest sale) =>
            {
                var refusal = Validate(sale)
                    ?? (sale.Items ?? new List<PosSaleRequest.SaleItem>()).Select(Validate).FirstOrDefault(r => r != null)
                    ?? (sale.PaymentForms ?? new List<PosSaleRequest.SalePaymentForm>()).Select(Validate).FirstOrDefault(r => r != null);
                if (refusal != null)
                    return refusal;
                lock (seed)
                {
                    var company = seed.Companies.FirstOrDefault(c => c.SimplifiedId == sale.CompanyId);
                    var reason = company == null ? "Empresa não encontrada." : Refusal(company, sale);
                    if (reason != null)
                        return Results.Text(reason, statusCode: StatusCodes.Status422UnprocessableEntity);
                    if (company.Sales.All(s => s.Id != sale.Id))
                        company.Sales.Add(sale);
                }
                return Results.Ok();
            });
        }

        /// <summary>
        /// Why the company refuses the sale, or null: it must be active, the point of sale its own
        /// and bound, the cashier one it opened, the operator one who sells, the movement type,
        /// products and payment forms its own, and the payments must add up to the paid value and
        /// cover the total.
        /// </summary>
        private static string Refusal(SeedCompany company, PosSaleRequest sale)
        {
            var pos = company.PointsOfSale.FirstOrDefault(p => p.Id == sale.PointOfSaleId);
            var payments = sale.PaymentForms ?? new List<PosSaleRequest.SalePaymentForm>();
            var unknownProduct = sale.Items?.FirstOrDefault(i => company.Products.All(p => p.Id != i.ProductId));
            if (!company.IsActive)
                return "Empresa inativa.";
            if (pos == null || !pos.IsPosBinded)
                return "O POS não está vinculado a este dispositivo.";
            if (company.CashierOpenings.All(o => o.CashierOpeningId != sale.CashierOpeningId))
                return "Caixa não encontrado.";
            if (sale.OperatorId != null && !company.Collaborators.Any(c => c.Id == sale.OperatorId && c.CanSell))
                return "Operador sem permissão para vender.";
            if (company.MovementTypes.All(m => m.Id != sale.MovementTypeId))
                return "Tipo de movimento não encontrado.";
            if (sale.Items == null || sale.Items.Count == 0)
                return "A venda não tem itens.";
            if (unknownProduct != null)
                return $"Produto {unknownProduct.ProductName} não encontrado.";
            if (payments.Count == 0 || payments.Any(f => company.PaymentForms.All(p => p.Id != f.PaymentFormId)))
                return "Forma de pagamento não encontrada.";
            if (Math.Abs(payments.Sum(f => f.Value) - sale.PaidValue) > 0.005 || sale.PaidValue - sale.ChangeValue < sale.TotalValue - 0.005)
                return "O pagamento não cobre o total da venda.";
            return null;
        }
    }

    public partial class SeedCompany
    {
        /// <summary>
        /// The sales the company accepted.
        /// </summary>
        public List<PosSaleRequest> Sales { get; } = new List<PosSaleRequest>();
    }
}
