/*
 * Two fixed error messages, kept as compile-time constants for display.
 */
namespace Core.Constants
{
    public static class Errors
    {
        public const string FILE_NOT_FOUND = "The specified file could not be found.";
        public const string INVALID_INPUT = "The input provided is not valid.";
    }
}
