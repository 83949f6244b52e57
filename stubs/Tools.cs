// Stand-in for the maker's tool classes (valreza.AF.Common.Tools).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace valreza.AF.Common.Tools {
    public static class VersionHelper {
        /// <summary>
        /// The file version of the type's assembly.
        /// </summary>
        public static string GetAssemblyFileVersion(Type type) =>
            type.Assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
    }

    public static class HumanReadableTimeDuration {
        /// <summary>
        /// German, like the tool's messages: days, hours, minutes and seconds that are not zero,
        /// for example "1 Minute 5 Sekunden"; under a second gives "0 Sekunden".
        /// </summary>
        public static string ConvertToHumanReadableTimeDuration(TimeSpan timeSpan) {
            var parts = new List<string>();
            AddPart(parts, (int)timeSpan.TotalDays, "Tag", "Tage");
            AddPart(parts, timeSpan.Hours, "Stunde", "Stunden");
            AddPart(parts, timeSpan.Minutes, "Minute", "Minuten");
            AddPart(parts, timeSpan.Seconds, "Sekunde", "Sekunden");
            return parts.Count == 0 ? "0 Sekunden" : string.Join(" ", parts);
        }

        private static void AddPart(List<string> parts, int count, string singular, string plural) {
            if(count != 0) {
                parts.Add(count + " " + (count == 1 ? singular : plural));
            }
        }
    }

    /// <summary>
    /// Stand-in for the Windows console calls: under Mono the process already writes to the
    /// terminal that started it, so there is nothing to create or free.
    /// </summary>
    public static class WinApi {
        public static bool CreateConsole(bool attachToParentConsole) => true;

        public static bool FreeConsole() => true;
    }
}
