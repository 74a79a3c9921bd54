/*
 * An exception handler that chooses Handled or Throw, and a TryParse-style parse delegate.
 */
namespace Syvetix {
    public delegate ExceptionHandlerResult ExceptionHandlerDelegate(System.Exception ex);

    public enum ExceptionHandlerResult {
        Handled,
        Throw
    }

    public delegate bool TryParse<T>(string s, out T result);
}
