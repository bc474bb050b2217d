// Stand-in for MvvmCross (not served by any registry): the binding context named by the linker hints.
using System;

namespace MvvmCross.Binding.BindingContext
{
    public interface IMvxBindingContext : IDisposable
    {
    }

    public class MvxTaskBasedBindingContext : IMvxBindingContext
    {
        public void Dispose()
        {
        }
    }
}
