// Stand-in for MvvmCross (not served by any registry): the main-thread dispatcher.
using System;
using System.Threading.Tasks;

namespace MvvmCross.Base
{
    public interface IMvxMainThreadAsyncDispatcher
    {
        Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true);
    }

    /// <summary>
    /// Hands the action to the platform's main-thread runner given at construction.
    /// </summary>
    public class MvxMainThreadAsyncDispatcher : IMvxMainThreadAsyncDispatcher
    {
        private readonly Action<Action> _runOnMainThread;

        public MvxMainThreadAsyncDispatcher(Action<Action> runOnMainThread)
        {
            _runOnMainThread = runOnMainThread;
        }

        public Task ExecuteOnMainThreadAsync(Action action, bool maskExceptions = true)
        {
            var completion = new TaskCompletionSource<bool>();
            _runOnMainThread(() =>
            {
                try
                {
                    action();
                    completion.SetResult(true);
                }
                catch (Exception exception) when (maskExceptions)
                {
                    Console.Error.WriteLine(exception);
                    completion.SetResult(false);
                }
                catch (Exception exception)
                {
                    completion.SetException(exception);
                }
            });
            return completion.Task;
        }
    }
}
