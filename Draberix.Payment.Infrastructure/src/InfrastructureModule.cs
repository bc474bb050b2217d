/*
 * Registers with Autofac each non-interface type in this assembly whose full name starts with the
 * infrastructure namespace, exposed only through its interfaces.
 */
using System.Linq;
using Autofac;
using Draberix.Payment.Infrastructure.Services;

namespace Draberix.Payment.Infrastructure
{
    public class InfrastructureModule : Autofac.Module
    {
        /// <summary>
        /// Registers the types found in the namespace scan, then the two payment services by name.
        /// </summary>
        protected override void Load(ContainerBuilder builder)
        {
            // Sorting by full name fixes the registration order.
            var types = System.Reflection.Assembly.GetAssembly(typeof(InfrastructureModule)).GetTypes()
                .Where(n => n.FullName != null && n.FullName.StartsWith("Draberix.Payment.Infrastructure") && !n.IsInterface)
                .OrderBy(n => n.FullName)
                .Distinct()
                .ToList();

            // A type with no interfaces is still registered but cannot be resolved.
            types.ForEach(n => { builder.RegisterType(n).AsImplementedInterfaces(); });

            // Both services also match the scan; Autofac resolves a single interface to the latest
            // registration.
            builder.RegisterType(typeof(PaymentTefBaseService)).AsImplementedInterfaces();
            builder.RegisterType(typeof(PaymentTefInjectionService)).AsImplementedInterfaces();
            base.Load(builder);
        }
    }
}
