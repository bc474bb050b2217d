// Stand-in for MvvmCross (not served by any registry): the IoC container, with constructor injection.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MvvmCross.IoC
{
    public interface IMvxIoCProvider
    {
        void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom;
        void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class;
        void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface;
        bool CanResolve<T>() where T : class;
        T Resolve<T>() where T : class;
        object Resolve(Type type);
        object IoCConstruct(Type type);
    }

    public class MvxIoCProvider : IMvxIoCProvider
    {
        private readonly Dictionary<Type, Func<object>> _factories = new Dictionary<Type, Func<object>>();

        public void RegisterType<TFrom, TTo>() where TFrom : class where TTo : class, TFrom
        {
            lock (_factories) _factories[typeof(TFrom)] = () => IoCConstruct(typeof(TTo));
        }

        /// <summary>
        /// A later registration of the same type replaces the earlier one.
        /// </summary>
        public void RegisterSingleton<TInterface>(TInterface theObject) where TInterface : class
        {
            lock (_factories) _factories[typeof(TInterface)] = () => theObject;
        }

        public void LazyConstructAndRegisterSingleton<TInterface, TType>() where TInterface : class where TType : class, TInterface
        {
            var instance = new Lazy<object>(() => IoCConstruct(typeof(TType)));
            lock (_factories) _factories[typeof(TInterface)] = () => instance.Value;
        }

        public bool CanResolve<T>() where T : class
        {
            lock (_factories) return _factories.ContainsKey(typeof(T));
        }

        public T Resolve<T>() where T : class => (T)Resolve(typeof(T));

        public object Resolve(Type type)
        {
            Func<object> factory;
            lock (_factories)
                if (!_factories.TryGetValue(type, out factory))
                    throw new InvalidOperationException($"Failed to resolve type {type.FullName}");
            return factory();
        }

        /// <summary>
        /// Builds the type through its public constructor with the most parameters, resolving each
        /// parameter from the container.
        /// </summary>
        public object IoCConstruct(Type type)
        {
            var constructor = type.GetConstructors().OrderByDescending(c => c.GetParameters().Length).First();
            return constructor.Invoke(constructor.GetParameters().Select(p => Resolve(p.ParameterType)).ToArray());
        }
    }

    /// <summary>
    /// Named by the Android head's linker hints only.
    /// </summary>
    public class MvxPropertyInjector
    {
    }
}
