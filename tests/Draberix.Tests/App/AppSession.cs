using System;
using System.Linq;
using AndroidHost;
using ErpApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Host = AndroidHost.Host;

namespace Draberix.Tests.App
{
    /// <summary>
    /// The app as a user starts it: the ERP API stand-in on a free local port, then the launcher
    /// with DRABERIX_API_URL pointing at it. Refuse makes the API unreachable for the calls it
    /// picks.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        public AppSession(Action<Android.App.Application> prepare = null)
        {
            Api = ErpApiServer.Build(new[] { "--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning" });
            Api.Use(async (context, next) =>
            {
                if (Refuse(context))
                    context.Abort();
                else
                    await next();
            });
            Api.Start();
            Environment.SetEnvironmentVariable("DRABERIX_API_URL", Api.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>().Addresses.First());
            Host.Start(prepare);
        }

        public WebApplication Api { get; }

        public Seed Data => Api.Services.GetRequiredService<Seed>();

        public Host Host { get; } = new Host();

        public Func<HttpContext, bool> Refuse { get; set; } = _ => false;

        public string Run(params string[] commands) => commands.Aggregate((string)null, (_, command) => Host.Run(command));

        /// <summary>
        /// Administrator login, company and point of sale, cache: the operator login is on screen.
        /// </summary>
        public string ToOperatorLogin() => Run("type E-mail = admin@draberix.example", "type Senha = senha123", "tap Entrar",
            "tap Padaria Central", "tap Caixa 1", "tap Sim");

        public void Dispose() => Api.StopAsync().Wait();
    }
}
