/*
 * Declares service start and stop, plus a separate stop for window closing.
 */
namespace peldavik.windows.dzfp.Contract.Interfaces
{
    public interface IService
    {
        bool Start();

        bool Stop();

        bool StopWhenWindowClosed();
    }
}
