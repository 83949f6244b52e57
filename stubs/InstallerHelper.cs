// Stand-in for the maker's installer helpers (valreza.Installer.Helper).
using System.Security.Principal;

namespace valreza.Installer.Helper {
    public static class IsUserAdministrator {
        /// <summary>
        /// Whether the current user has the administrators' role; Mono answers true for root.
        /// </summary>
        public static bool Check() =>
            new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
    }
}
