using System.IO;
using Melmedex.Core.Commands;

namespace Melmedex.Prireza.Core.AddinEnv
{
    /// <summary>
    /// Paths of the add-in's files, kept relative to the files folder of the project the host has
    /// open so that a moved project keeps them.
    /// </summary>
    public static class Addin
    {
        private static string ProjectFilesDirectory
        {
            get { return CurrentContext.AsCommandContext.Project.ProjectFilesDirectory; }
        }

        public static string PathRelativeToProjectFiles(string path)
        {
            return Path.GetRelativePath(ProjectFilesDirectory, Path.GetFullPath(path, ProjectFilesDirectory));
        }

        public static string AbsolutePathFromProjectFilesRelative(string relativePath)
        {
            return Path.GetFullPath(Path.Combine(ProjectFilesDirectory, relativePath));
        }
    }
}
