// Stand-in for the maker's extension methods (valreza.AF.Common.Extensions).
using System;
using System.Linq;

namespace valreza.AF.Common.Extensions {
    public static class ArgumentExtensions {
        /// <summary>
        /// True when an argument is the name, bare or after / or -, ignoring case.
        /// </summary>
        public static bool ArgumentExists(this string[] args, string name) =>
            args.Any(argument => string.Equals(argument, name, StringComparison.OrdinalIgnoreCase)
                || ((argument.StartsWith("/") || argument.StartsWith("-")) && string.Equals(argument.Substring(1), name, StringComparison.OrdinalIgnoreCase)));
    }
}
