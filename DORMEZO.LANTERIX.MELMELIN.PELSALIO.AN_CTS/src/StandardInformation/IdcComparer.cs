/*
 * Converts IDC type values to and from upper-case names and exposes fixed groups of those types.
 * Each group property builds a new list on every read, so a caller that changes a returned list
 * does not affect later reads. The two conversion methods undo each other for the ten named types,
 * and anything else maps to Other or "OTHER". No state is kept between calls.
 */
using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;
using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation
{
    public class IdcComparer
    {
        public List<eIDCTypes> IdcFingerPalmAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.Minutiae, eIDCTypes.Finger, eIDCTypes.FrictionRidgeType, eIDCTypes.Palm }; } }
        public List<eIDCTypes> IdcFrictionRidgeAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.FrictionRidgeType, eIDCTypes.Finger, eIDCTypes.Plantar, eIDCTypes.Palm }; } }
        /// <summary>
        /// This group contains the other two friction-ridge groups: it is the finger/palm group
        /// plus Plantar, and the friction-ridge group plus Minutiae.
        /// </summary>
        public List<eIDCTypes> IdcMinutiaeAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.Minutiae, eIDCTypes.Finger, eIDCTypes.FrictionRidgeType, eIDCTypes.Palm, eIDCTypes.Plantar }; } }
        public List<eIDCTypes> IdcReqTypesSame
        { get { return new List<eIDCTypes>() { eIDCTypes.Face, eIDCTypes.Iris }; } }
        public List<eIDCTypes> IdcSmt
        { get { return new List<eIDCTypes>() { eIDCTypes.Scar, eIDCTypes.Mark, eIDCTypes.Tattoo }; } }
        public eIDCTypes IdcTypeFromString(string type)
        {
            // Upper-casing first makes the match case-insensitive, so "palm" and "Palm" both give
            // Palm; a null argument throws before any case is tried.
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
                // Unknown names are not rejected but fall back to Other, so callers cannot tell a
                // misspelling from a genuine "OTHER".
                default:
                    return eIDCTypes.Other;
            }
        }
        public string StringFromIdcType(eIDCTypes type)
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
                // Other and any enum value without its own case land here, and "OTHER" parses back
                // to Other.
                default:
                    return "OTHER";
            }
        }
    }
}
