/*
 * Maps identifier strings to the eIDCTypes enumeration and back, and keeps fixed groupings of
 * those types for callers to test membership against. Parsing ignores case and sends any unknown
 * text to Other, while the reverse mapping writes the same upper-case spellings, so each enum
 * member, Other included, survives a round trip.
 */
using System;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers
{
    public static class IdcHelper
    {
        public static List<eIDCTypes> IdcReqTypesSame = new List<eIDCTypes>
        {
            eIDCTypes.Face,
            eIDCTypes.Iris,
        };

        /// <summary>
        /// Friction ridge group: the generic type plus Finger, Plantar and Palm; Minutiae is not a
        /// member here.
        /// </summary>
        public static readonly List<eIDCTypes> IdcFrictionRidgeAllowed = new List<eIDCTypes>
        {
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Finger,
            eIDCTypes.Plantar,
            eIDCTypes.Palm,
        };

        public static readonly List<eIDCTypes> IdcSmt = new List<eIDCTypes>
        {
            eIDCTypes.Scar,
            eIDCTypes.Mark,
            eIDCTypes.Tattoo,
        };

        /// <summary>
        /// Same members as IdcFingerPalmAllowed plus Plantar.
        /// </summary>
        public static readonly List<eIDCTypes> IdcMinutiaeAllowed = new List<eIDCTypes>
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm,
            eIDCTypes.Plantar,
        };

        /// <summary>
        /// Like IdcMinutiaeAllowed but without Plantar.
        /// </summary>
        public static readonly List<eIDCTypes> IdcFingerPalmAllowed = new List<eIDCTypes>
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm,
        };

        public enum eIDCTypes
        {
            Finger,
            FrictionRidgeType,
            Iris,
            Scar,
            Mark,
            Minutiae,
            Tattoo,
            Face,
            Palm,
            Plantar,
            Other,
        }

        /// <summary>
        /// Upper-cases the input before matching, so "palm" and "Palm" both give Palm; text
        /// matching no case, "OTHER" included, yields Other. A null argument throws when ToUpper is
        /// called on it.
        /// </summary>
        public static eIDCTypes IdcTypeFromString(string type)
        {
            switch (type.ToUpper())
            {
                case "FACE":
                    return eIDCTypes.Face;
                case "FINGER":
                    return eIDCTypes.Finger;
                // The string form drops the Type suffix of the enum member.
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
        /// Inverse of IdcTypeFromString: each member returns the upper-case text that method
        /// accepts, and Other falls to the default "OTHER".
        /// </summary>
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
    }
}
