using System;
using System.Collections.Generic;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation
{
    public class IdcComparer
    {
        /// <summary>
        /// Each of these properties builds a new list on every read. A caller may modify the list
        /// it gets without changing what the next caller sees.
        /// </summary>
        public List<eIDCTypes> IdcFingerPalmAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.minutiae, eIDCTypes.finger, eIDCTypes.frictionridge, eIDCTypes.palm }; } }
        public List<eIDCTypes> IdcFrictionRidgeAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.frictionridge, eIDCTypes.finger, eIDCTypes.plantar, eIDCTypes.palm }; } }
        public List<eIDCTypes> IdcMinutiaeAllowed
        { get { return new List<eIDCTypes>() { eIDCTypes.minutiae, eIDCTypes.finger, eIDCTypes.frictionridge, eIDCTypes.palm, eIDCTypes.plantar }; } }
        /// <summary>
        /// Face and iris appear only here, apart from the conversions below, and not in any of the
        /// friction-ridge lists.
        /// </summary>
        public List<eIDCTypes> IdcReqTypesSame
        { get { return new List<eIDCTypes>() { eIDCTypes.face, eIDCTypes.iris }; } }
        public List<eIDCTypes> IdcSmt
        { get { return new List<eIDCTypes>() { eIDCTypes.scar, eIDCTypes.mark, eIDCTypes.tattoo }; } }
        public eIDCTypes IdcTypeFromString(string type)
        {
            // A null type throws here. Input is matched regardless of case, so "Palm" and "PALM"
            // both give palm.
            switch (type.ToUpper())
            {
                case "FACE":
                    return eIDCTypes.face;
                case "FINGER":
                    return eIDCTypes.finger;
                case "FRICTIONRIDGE":
                    return eIDCTypes.frictionridge;
                case "IRIS":
                    return eIDCTypes.iris;
                case "MARK":
                    return eIDCTypes.mark;
                case "MINUTIAE":
                    return eIDCTypes.minutiae;
                case "PALM":
                    return eIDCTypes.palm;
                case "PLANTAR":
                    return eIDCTypes.plantar;
                case "SCAR":
                    return eIDCTypes.scar;
                case "TATTOO":
                    return eIDCTypes.tattoo;
                // Any unrecognised label, including "OTHER" itself, falls back to other rather
                // than failing.
                default:
                    return eIDCTypes.other;
            }
        }
        /// <summary>
        /// Labels are always returned in upper case.
        /// </summary>
        public string StringFromIdcType(eIDCTypes type)
        {
            switch (type)
            {
                case eIDCTypes.face:
                    return "FACE";
                case eIDCTypes.finger:
                    return "FINGER";
                case eIDCTypes.frictionridge:
                    return "FRICTIONRIDGE";
                case eIDCTypes.iris:
                    return "IRIS";
                case eIDCTypes.mark:
                    return "MARK";
                case eIDCTypes.minutiae:
                    return "MINUTIAE";
                case eIDCTypes.palm:
                    return "PALM";
                case eIDCTypes.plantar:
                    return "PLANTAR";
                case eIDCTypes.scar:
                    return "SCAR";
                case eIDCTypes.tattoo:
                    return "TATTOO";
                // Values with no label of their own come back as "OTHER". Passing that back
                // through IdcTypeFromString gives other again.
                default:
                    return "OTHER";
            }
        }
    }
}
