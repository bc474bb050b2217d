// Stand-in for the ERP back end: the order checks (comandas) of a company, their ranges from seed.json and the
// checks the app saves, kept in memory.
using System;
using System.Linq;
using System.Text.Json;
using Draberix.Erp.Api.QueryModels;
using Draberix.Erp.Api.RequestModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

namespace ErpApi
{
    public static partial class ErpApiServer
    {
        static partial void MapOrderChecks(WebApplication app, Seed seed)
        {
            app.MapGet("/api/pos/companies/{id:guid}/order-check-configs", (Guid id) => Find(seed, id, c => c.OrderCheckConfigs));

            // The checks still open: neither closed nor cancelled.
            app.MapGet("/api/pos/companies/{id:guid}/order-checks", (Guid id) => Find(seed, id, c =>
            {
                lock (seed)
                    return c.OrderChecks.Where(IsOpen).ToList();
            }));

            // A check is saved whole, with its items; its code must be one of an active range and
            // is taken by one open check at a time.
            app.MapPost("/api/pos/companies/{id:guid}/order-checks", (Guid id, CreateOrderCheckHistoryRequest request) =>
            {
                var invalid = Validate(request);
                if (invalid != null)
                    return invalid;
                var company = seed.Companies.FirstOrDefault(c => c.Id == id);
                if (company == null)
                    return Results.Text("Empresa não encontrada.", statusCode: StatusCodes.Status404NotFound);
                var code = request.OrderCheckCode;
                if (!company.OrderCheckConfigs.Any(c => c.IsActive && c.StartNumber <= code && code <= c.EndNumber && !(c.InactiveCodes?.Contains(code) ?? false)))
                    return Results.Text($"A comanda {code:D4} não existe.", statusCode: StatusCodes.Status400BadRequest);
                var check = JsonSerializer.Deserialize<OrderCheckHistoryQueryModel>(JsonSerializer.Serialize(request));
                check.CompanyName = company.Name;
                check.LastModifiedOn = DateTime.Now;
                lock (seed)
                {
                    if (IsOpen(check) && company.OrderChecks.Any(c => c.Id != check.Id && c.OrderCheckCode == code && IsOpen(c)))
                        return Results.Text($"A comanda {code:D4} já está aberta.", statusCode: StatusCodes.Status409Conflict);
                    company.OrderChecks.RemoveAll(c => c.Id == check.Id);
                    company.OrderChecks.Add(check);
                }
                return Results.Ok(check);
            });
        }

        private static bool IsOpen(OrderCheckHistoryQueryModel check) => check.OrderCheckClosingDate == null && check.CancellationDate == null;
    }
}
