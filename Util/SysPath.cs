/*
 * Turns a SystemFolder into a path by matching the Environment.SpecialFolder member of the same
 * name.
 */
using System;

namespace Util
{
    public enum SystemFolder
    {
        Personal
    }

    public static class SysPath
    {
        public static string GetPath(SystemFolder folder)
        {
            return Environment.GetFolderPath((Environment.SpecialFolder)Enum.Parse(typeof(Environment.SpecialFolder), folder.ToString()));
        }
    }
}
