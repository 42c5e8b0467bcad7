/*
 * Builds a relative resource path of the form assembly;component/folder/file from a source file
 * path.
 */
using System;
using System.Text;

namespace Com.Torsatra.ServiceManager.UIComponents.WPF
{
    public static class WpfUtils
    {
        public static string GetResourcesPath(string resourcesFile, string assemblyName, string sourceFilePath)
        {
            string sourceFileName = System.IO.Path.GetFileName(sourceFilePath);
            // For "C:\src\MyAsm\Views\A.cs", "MyAsm" and "R.xaml": dropping "A.cs" gives
            // "C:\src\MyAsm\Views\", cutting through "MyAsm" gives "\Views\", swapping slashes
            // gives "/Views/", and the result is "MyAsm;component/Views/R.xaml".
            StringBuilder relativeResourcePathBuilder = new StringBuilder(sourceFilePath)
                .Remove(sourceFilePath.IndexOf(sourceFileName, StringComparison.Ordinal), sourceFileName.Length)
                .Remove(0, sourceFilePath.IndexOf(assemblyName, StringComparison.Ordinal) + assemblyName.Length)
                .Replace('\\', '/')
                .Insert(0, "component")
                .Insert(0, ';')
                .Insert(0, assemblyName)
                .Append(resourcesFile);
            return relativeResourcePathBuilder.ToString();
        }
    }
}
