// Stand-in for the maker's core library exception CognibaseArgumentNullException, which no registry
// serves. Only the constructor that this library calls.
namespace Mibedex.SharedLib
{
    /// <summary>
    /// An <see cref="ArgumentNullException"/> thrown by the maker's libraries
    /// </summary>
    public class CognibaseArgumentNullException : ArgumentNullException
    {
        /// <summary>
        /// Create a new instance for the parameter <paramref name="paramName"/> with <paramref name="message"/>
        /// </summary>
        public CognibaseArgumentNullException(string paramName, string message)
            : base(paramName, message)
        {
        }
    }
}
