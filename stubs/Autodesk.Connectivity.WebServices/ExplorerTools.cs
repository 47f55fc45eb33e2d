// Stand-in for the Autodesk Vault SDK's Autodesk.Connectivity.Explorer.ExtensibilityTools, the link to a
// locally installed Vault Explorer client. No such client is installed on this machine, so loading it
// fails as it does on a machine without one, and EdgeVault uses its own working folders.
using System;
using Autodesk.Connectivity.WebServices;

namespace Autodesk.Connectivity.Explorer.ExtensibilityTools
{
    public interface IExplorerUtil
    {
        string GetWorkingFolder(Folder folder);
    }

    public static class ExplorerLoader
    {
        public static IExplorerUtil LoadExplorerUtil(string server, string vault, long userId, string ticket)
        {
            throw new InvalidOperationException("Vault Explorer is not installed on this machine.");
        }
    }
}
