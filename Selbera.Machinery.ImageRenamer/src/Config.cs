namespace Selbera.Machinery.ImageRenamer
{
    /// <summary>
    /// Only static fields, so instances carry no data; both fields start null.
    /// </summary>
    public struct Config
    {
        public static string Help;
        public static string Preferences;
    }
}
