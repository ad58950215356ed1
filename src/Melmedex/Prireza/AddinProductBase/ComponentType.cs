using System;
using System.Linq;

namespace Melmedex.Prireza.AddinProductBase
{
    /// <summary>
    /// An enum of possible product transfer types MELMEDEX applications prefer to use
    /// </summary>
    public class ComponentType
    {
        /// <summary>
        /// Matching in ToType ignores case, so these spellings only matter for output from
        /// ToTypeString.
        /// </summary>
        private static String kGeometry = "Geometry";

        private static String kSolution = "Solution";

        private static String kSetup = "Setup";

        private static String kUnknown = "Unknown";

        /// <summary>
        /// Gets string value for
        /// </summary>
        /// <param name="typ"></param>
        /// <returns></returns>
        public static string ToTypeString(ComponentType.Type typ)
        {
            switch (typ)
            {
                case ComponentType.Type.GEOMETRY:
                    return kGeometry;
                case ComponentType.Type.SOLUTION:
                    return kSolution;
                case ComponentType.Type.SETUP:
                    return kSetup;
                case ComponentType.Type.UNKNOWN:
                    return kUnknown;
                // Unnamed numeric values cast to Type map to "Unknown".
                default: //just to make the compiler happy
                    return kUnknown;
            }
        }

        /// <summary>
        /// Get the type value from string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static ComponentType.Type ToType(string str)
        {
            // Throws on a null string; any string that is not geometry, setup or solution in some
            // casing maps to UNKNOWN, e.g. "SETUP" gives SETUP.
            String strType = str.ToLower();
            if (strType.Equals(ComponentType.kGeometry.ToLower()))
            {
                return ComponentType.Type.GEOMETRY;
            }
            else if (strType.Equals(ComponentType.kSetup.ToLower()))
            {
                return ComponentType.Type.SETUP;
            }
            else if (strType.Equals(ComponentType.kSolution.ToLower()))
            {
                return ComponentType.Type.SOLUTION;
            }
            else
            {
                return ComponentType.Type.UNKNOWN;
            }
        }

        /// <summary>
        /// Product transfer type
        /// </summary>
        public enum Type
        {
                GEOMETRY = 0,
                SOLUTION = 1,
                SETUP = 2,
                UNKNOWN = 3
        }
    }
}
