/*
 * Requests an asynchronous close; forDestroy defaults to false when omitted.
 */
using System.Threading.Tasks;


namespace CyveNix.Core.Interfaces
{
    public interface IClosable
    {
        Task RequestCloseAction(bool forDestroy = false);
    }
}
