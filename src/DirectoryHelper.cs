/*
 * Creates a directory, with any missing parent directories, only when it is not already there.
 */
using System.IO;

public static class DirectoryHelper
{
    public static void EnsureExists(string path)
    {
        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }
    }
}
