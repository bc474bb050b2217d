// Stand-in for the ERP back end the POS app calls (it can't be had): only the endpoints the app calls,
// the project's ERP API models as wire types, seed data from seed.json, what the app posts kept in memory.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Text.Json;
using Draberix.Erp.Api.RequestModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;

namespace ErpApi
{
    public static partial class ErpApiServer
    {
        /// <summary>
        /// Builds the server for the address given with --urls; the seed file is --seed, or
        /// seed.json beside the program.
        /// </summary>
        public static WebApplication Build(string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            var seedPath = builder.Configuration["seed"] ?? Path.Combine(AppContext.BaseDirectory, "seed.json");
            var seed = JsonSerializer.Deserialize<Seed>(File.ReadAllText(seedPath), new JsonSerializerOptions(JsonSerializerDefaults.Web));
            builder.Services.AddSingleton(seed);
            var app = builder.Build();
            var tokens = new HashSet<string>();

            // Every call but the sign-in carries the token the sign-in gave.
            app.Use(async (context, next) =>
            {
                var signIn = context.Request.Path.StartsWithSegments("/api/user-management");
                if (!signIn && !tokens.Contains(context.Request.Headers.Authorization.ToString().Replace("Bearer ", string.Empty)))
                {
                    context.Response.StatusCode = StatusCodes.Status401Unauthorized;
                    await context.Response.WriteAsync("Sessão expirada, entre novamente.");
                    return;
                }
                await next();
            });

            app.MapPost("/api/user-management/access-token", (UserManagementGetAccessTokenRequest request) =>
            {
                if (!string.Equals(request.Email, seed.Account.Email, StringComparison.OrdinalIgnoreCase) || request.Password != seed.Account.Password)
                    return Results.Text("E-mail ou senha inválidos.", statusCode: StatusCodes.Status401Unauthorized);
                var token = Guid.NewGuid().ToString("N");
                lock (tokens)
                    tokens.Add(token);
                return Results.Ok(new UserManagementGetAccessTokenResponse { AccessToken = token, ExpiresIn = 3600 });
            });

            app.MapGet("/api/pos/companies", () => seed.Companies.Select(c => new PosCompanyResponse
            {
                Id = c.Id, SimplifiedId = c.SimplifiedId, Name = c.Name, TradingName = c.TradingName,
                IsPhysicalPerson = c.IsPhysicalPerson, DocumentNumber = c.DocumentNumber, IsActive = c.IsActive
            }));

            app.MapGet("/api/pos/companies/{id:guid}", (Guid id) => Find(seed, id, c => (PosCompanyDetailResponse)c));
            app.MapGet("/api/pos/companies/{id:guid}/points-of-sale", (Guid id) => Find(seed, id, c => c.PointsOfSale));
            app.MapGet("/api/pos/companies/{id:guid}/collaborators", (Guid id) => Find(seed, id, c => c.Collaborators));
            app.MapGet("/api/pos/companies/{id:guid}/products", (Guid id) => Find(seed, id, c => c.Products));
            app.MapGet("/api/pos/companies/{id:guid}/product-combos", (Guid id) => Find(seed, id, c => c.ProductCombos));
            app.MapGet("/api/pos/companies/{id:guid}/marketing-classifications", (Guid id) => Find(seed, id, c => c.MarketingClassifications));
            app.MapGet("/api/pos/companies/{id:guid}/promotions", (Guid id) => Find(seed, id, c => c.Promotions));
            app.MapGet("/api/pos/companies/{id:guid}/payment-forms", (Guid id) => Find(seed, id, c => c.PaymentForms));
            app.MapGet("/api/pos/companies/{id:guid}/payment-form-groups", (Guid id) => Find(seed, id, c => c.PaymentFormGroups));
            app.MapGet("/api/pos/companies/{id:guid}/payment-terms", (Guid id) => Find(seed, id, c => c.PaymentTerms));
            app.MapGet("/api/pos/companies/{id:guid}/printers", (Guid id) => Find(seed, id, c => c.Printers));
            app.MapGet("/api/pos/companies/{id:guid}/movement-types", (Guid id) => Find(seed, id, c => c.MovementTypes));

            // A point of sale is bound to one device; binding it again from the same device is
            // allowed.
            app.MapPost("/api/pos/points-of-sale/bind", (PosPointOfSaleBindRequest request) =>
            {
                var invalid = Validate(request);
                if (invalid != null)
                    return invalid;
                lock (seed)
                {
                    var pos = seed.Companies.SelectMany(c => c.PointsOfSale).FirstOrDefault(p => p.Id == request.PointOfSaleId);
                    if (pos == null)
                        return Results.Text("POS não encontrado.", statusCode: StatusCodes.Status404NotFound);
                    if (pos.IsPosBinded && pos.BindedPosId != request.BindedPosId)
                        return Results.Text("Este POS já está vinculado a outro dispositivo.", statusCode: StatusCodes.Status409Conflict);
                    pos.IsPosBinded = true;
                    pos.BindedPosId = request.BindedPosId;
                    pos.BindDate = DateTime.Now;
                }
                return Results.Ok();
            });

            MapSales(app, seed);
            MapCashier(app, seed);
            MapOrderChecks(app, seed);
            return app;
        }

        static partial void MapSales(WebApplication app, Seed seed);

        static partial void MapCashier(WebApplication app, Seed seed);

        static partial void MapOrderChecks(WebApplication app, Seed seed);

        internal static IResult Find<T>(Seed seed, Guid companyId, Func<SeedCompany, T> select)
        {
            var company = seed.Companies.FirstOrDefault(c => c.Id == companyId);
            return company == null ? Results.Text("Empresa não encontrada.", statusCode: StatusCodes.Status404NotFound) : Results.Ok(select(company));
        }

        /// <summary>
        /// A posted request is checked with its data annotations; the refusal lists the messages.
        /// </summary>
        internal static IResult Validate(object request)
        {
            var errors = new List<ValidationResult>();
            return Validator.TryValidateObject(request, new ValidationContext(request), errors, true)
                ? null
                : Results.Text(string.Join(" ", errors.Select(e => e.ErrorMessage)), statusCode: StatusCodes.Status400BadRequest);
        }
    }
}
