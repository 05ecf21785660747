// Stand-in for the maker's core library interface IManagedDisposable, which no registry serves.
namespace Mibedex.SharedLib
{
    /// <summary>
    /// A disposable object that tells whether it is disposed or being disposed
    /// </summary>
    public interface IManagedDisposable : IDisposable
    {
        /// <summary>
        /// True once disposal has started
        /// </summary>
        bool IsDisposed { get; }

        /// <summary>
        /// True while, and after, the disposal work runs
        /// </summary>
        bool IsDisposing { get; }
    }
}
