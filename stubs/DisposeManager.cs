// Stand-in for the maker's core library helper DisposeManager, which no registry serves. Only the
// SafeDispose overload that this library calls.
namespace Mibedex.SharedLib
{
    /// <summary>
    /// Runs the disposal work of an <see cref="IManagedDisposable"/>
    /// </summary>
    public static class DisposeManager
    {
        /// <summary>
        /// Marks <paramref name="isDisposing"/>, then runs <paramref name="onExplicitlyDisposing"/> when
        /// disposing explicitly, or <paramref name="onFinalizationDisposing"/> from a finalizer. With
        /// <paramref name="disposeInner"/> an explicit disposal runs the finalization work too.
        /// </summary>
        public static void SafeDispose(bool isDisposingExplicitly, ref bool isDisposing, Action onExplicitlyDisposing, Action onFinalizationDisposing, bool disposeInner)
        {
            isDisposing = true;

            if (isDisposingExplicitly)
                onExplicitlyDisposing();

            if (!isDisposingExplicitly || disposeInner)
                onFinalizationDisposing();
        }
    }
}
