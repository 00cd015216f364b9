/*
 * Converts between upper-case text names and eIDCTypes values, and groups those values into fixed
 * lists. IdcTypeFromString upper-cases its input before matching, and StringFromIdcType returns
 * the same names, so the ten named types round-trip.
 */
using eIDCTypes = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers.IdcHelper.eIDCTypes;
using System.Collections.Generic;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13Helpers
{
    public static class IdcHelper
    {
        public static eIDCTypes IdcTypeFromString( string type)
		{
			// A null type throws here before any case is tried. Matching ignores case, so "iris"
			// becomes "IRIS" and returns Iris.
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

				// Any unmatched text, including "OTHER" itself, maps to Other, so bad input is
				// never rejected.
				default:
				return eIDCTypes.Other;
			}
		}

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

				// Other and any value not listed above both give "OTHER", which IdcTypeFromString
				// turns back into Other.
				default:
				return "OTHER";
			}
		}

        /// <summary>
        /// Unlike the lists below, this field is not readonly, so the whole list can be replaced.
        /// </summary>
        public static List<eIDCTypes> IdcReqTypesSame = new List<eIDCTypes>()
        {
            eIDCTypes.Face,
            eIDCTypes.Iris
        };

        public static readonly List<eIDCTypes> IdcFrictionRidgeAllowed = new List<eIDCTypes>()
        {
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Finger,
            eIDCTypes.Plantar,
            eIDCTypes.Palm
        };

        public static readonly List<eIDCTypes> IdcSmt = new List<eIDCTypes>()
        {
            eIDCTypes.Scar,
            eIDCTypes.Mark,
            eIDCTypes.Tattoo
        };

        /// <summary>
        /// Finger, Palm and FrictionRidgeType appear in this list and in IdcFrictionRidgeAllowed. A
        /// value can pass several of these membership checks.
        /// </summary>
        public static readonly List<eIDCTypes> IdcMinutiaeAllowed = new List<eIDCTypes>()
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm,
            eIDCTypes.Plantar
        };

        /// <summary>
        /// Holds the same values as IdcMinutiaeAllowed except Plantar.
        /// </summary>
        public static readonly List<eIDCTypes> IdcFingerPalmAllowed = new List<eIDCTypes>()
        {
            eIDCTypes.Minutiae,
            eIDCTypes.Finger,
            eIDCTypes.FrictionRidgeType,
            eIDCTypes.Palm
        };
    }
}
