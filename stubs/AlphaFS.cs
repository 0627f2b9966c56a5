// Stand-in for AlphaFS (Alphaleonis.Win32.Filesystem), whose Win32 calls do not run under Mono: hands on to System.IO.
namespace Alphaleonis.Win32.Filesystem
{
    public static class Directory
    {
        public static bool Exists(string path) => System.IO.Directory.Exists(path);
        public static void CreateDirectory(string path) => System.IO.Directory.CreateDirectory(path);
        public static void Delete(string path, bool recursive) => System.IO.Directory.Delete(path, recursive);
    }

    public static class File
    {
        public static bool Exists(string path) => System.IO.File.Exists(path);
        public static byte[] ReadAllBytes(string path) => System.IO.File.ReadAllBytes(path);
    }
}
