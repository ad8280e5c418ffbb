using System;
using System.Globalization;

namespace accounting
{
    /// <summary>
    /// Licence gate for the features a key carries. The key's two-digit version code is its
    /// tier, and a feature is on only when its number does not exceed that tier.
    /// </summary>
    class accessKeyControls
    {
        public static bool accessControls(string version, string feature)
        {
            // Only plain ASCII digits count; anything else, including an empty or missing code,
            // leaves the feature off.
            int tier, number;
            if (!int.TryParse(version, NumberStyles.None, CultureInfo.InvariantCulture, out tier))
                return false;
            if (!int.TryParse(feature, NumberStyles.None, CultureInfo.InvariantCulture, out number))
                return false;
            return number <= tier;
        }
    }
}
