/*
 * Command contract adding an awaitable ExecuteAsync alongside the standard ICommand members.
 */
using System.Threading.Tasks;
using System.Windows.Input;

namespace Reply.Forms.ViewModels
{
    public interface IAsyncCommand : ICommand
    {
        Task ExecuteAsync(object parameter);
    }
}
