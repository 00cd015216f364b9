using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation
{
    using System.Collections.Generic;

    /// <summary>
    /// A helper for Imaged Data Collector (idc) strings
    /// from an Amendment.
    /// </summary>
    public static class IdcHelper
    {
        /// <summary>
        /// Gets the enumeration type from the string.
        /// </summary>
        /// <param name="type">The type as a string.</param>
        /// <returns>The enumeration type.</returns>
        public static eIDCTypes IdcTypeFromString(string type)
        {
            switch (type.ToUpper())
            {
                case "FACE":
                    return eIDCTypes.Face;
                case "FINGER":
                    return eIDCTypes.Finger;
                case "FRICTIONRIDGE":
                    return eIDCTypes.FrictionRidgeType;
                case "IRIS":
                    return eIDCTypes.Iris;
                case "MARK":
                    return eIDCTypes.Mark;
                case "MINUTIAE":
                    return eIDCTypes.Minutiae;
                case "PALM":
                    return eIDCTypes.Palm;
                case "PLANTAR":
                    return eIDCTypes.Plantar;
                case "SCAR":
                    return eIDCTypes.Scar;
                case "TATTOO":
                    return eIDCTypes.Tattoo;
                default:
                    return eIDCTypes.Other;
            }
        }

        /// <summary>
        /// Get the string from the enumerated type.
        /// </summary>
        /// <param name="type">The enumerated value.</param>
        /// <returns>The string matching the enumerated value.</returns>
        public static string StringFromIdcType(eIDCTypes type)
        {
            switch (type)
            {
                case eIDCTypes.Face:
                    return "FACE";
                case eIDCTypes.Finger:
                    return "FINGER";
                case eIDCTypes.FrictionRidgeType:
                    return "FRICTIONRIDGE";
                case eIDCTypes.Iris:
                    return "IRIS";
                case eIDCTypes.Mark:
                    return "MARK";
                case eIDCTypes.Minutiae:
                    return "MINUTIAE";
                case eIDCTypes.Palm:
                    return "PALM";
                case eIDCTypes.Plantar:
                    return "PLANTAR";
                case eIDCTypes.Scar:
                    return "SCAR";
                case eIDCTypes.Tattoo:
                    return "TATTOO";
                default:
                    return "OTHER";
            }
        }

        /// <summary>
        /// The list of accepted Face or Iris Image Data Category types.
        /// </summary>
        /// <para name="IdcReqTypesSame">Face or Iris Image Data Category types.</para>
        public static List<eIDCTypes> IdcReqTypesSame = new List<eIDCTypes>
        {
            eIDCTypes.Face,
            eIDCTypes.Iris
        };

        /// <summary>
        /// The list of accepted Imaged Data Collector(idc)types for friction ridge, per the standard.
        /// </summary>
        public static readonly List<eIDCTypes> IdcFrictionRidgeAllowed = new List<eIDCTypes>
        {
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Finger,
            eIDCTypes.Plantar,
            eIDCTypes.Palm
        };

        /// <summary>
        /// The list of accepted Imaged Data Collector(idc)types for scars, marks and tattoos, per the standard.
        /// </summary>
        public static readonly List<eIDCTypes> IdcSmt = new List<eIDCTypes>
        {
            eIDCTypes.Scar,
            eIDCTypes.Mark,
            eIDCTypes.Tattoo
        };

        /// <summary>
        /// The list of accepted Imaged Data Collector(idc)types for minutia, per the standard.
        /// </summary>
        public static readonly List<eIDCTypes> IdcMinutiaeAllowed = new List<eIDCTypes>
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm,
            eIDCTypes.Plantar
        };

        /// <summary>
        /// The list of accepted Imaged Data Collector(idc)
        /// types for Finger Minutiae and Palm Minutiae, per the standard.
        /// </summary>
        public static readonly List<eIDCTypes> IdcFingerPalmAllowed = new List<eIDCTypes>
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm
        };
    }
}
