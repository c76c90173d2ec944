namespace Netfs.Utility.Files
{
    public static class FileSys
    {
        // The running program's own folder (not the current directory), ending in a separator.
        public static string ExecutePath
        {
            get { return System.AppDomain.CurrentDomain.BaseDirectory; }
        }
    }
}
