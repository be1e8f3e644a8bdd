/*
 * Holds the user32 library file name as a shared constant.
 */
namespace PDF
{
    internal static class ExternDll
    {
        public const string USER32 = "user32.dll";
    }
}
