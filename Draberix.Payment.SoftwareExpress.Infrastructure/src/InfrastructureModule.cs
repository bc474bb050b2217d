/*
 * Registers this assembly's concrete types with Autofac by scanning its own namespace prefix, so
 * each type can be resolved through the interfaces it implements.
 */
using Autofac;
using System.Linq;
using System.Reflection;
using Draberix.Payment.SoftwareExpress.Infrastructure.Services;

namespace Draberix.Payment.SoftwareExpress.Infrastructure
{
    public class InfrastructureModule : Autofac.Module
    {

        protected override void Load(ContainerBuilder builder)
        {
            // The filter also keeps abstract and nested types. Sorting by full name fixes the
            // registration order, so when two scanned types share an interface, Autofac resolves
            // the alphabetically last one by default.
            var services = Assembly.GetAssembly(typeof(InfrastructureModule))
                .GetTypes()
                .Where(n => n.FullName != null && n.FullName.StartsWith("Draberix.Payment.SoftwareExpress.Infrastructure") && !n.IsInterface)
                .OrderBy(n => n.FullName)
                .Distinct()
                .ToList();
            services.ForEach(n =>
            {
                builder.RegisterType(n).AsImplementedInterfaces();
            });

            // Registered after the scan, so this registration wins default resolution for its
            // interfaces.
            builder.RegisterType(typeof(SoftwareExpressService)).AsImplementedInterfaces();
            base.Load(builder);
        }
    }
}
