namespace DorraNo
{
    /// <summary>
    /// Byte sizes of the fields laid out in the shared memory areas (Global, Header).
    /// </summary>
    internal static class Configuration
    {
        internal const int SIZE_OF_INT = 4;
        internal const int SIZE_OF_LONG = 8;
        internal const int SIZE_OF_CHAR = 1;
    }
}
