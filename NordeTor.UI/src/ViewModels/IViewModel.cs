/*
 * Defines a disposable view model lifecycle: asynchronous initialization plus appearing and
 * disappearing callbacks.
 */
namespace NordeTor.UI.ViewModels
{
    using System;
    using System.Threading.Tasks;

    public interface IViewModel : IDisposable
    {
        Task InitializeAsync();
        void OnAppearing();
        void OnDisAppearing();
    }
}
