using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StringFormats;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.MachineReadableFormats.ANSI_PELSALIO_MRT.MrtDocuments.Common.Values
{
    /// <summary>
    /// Created 12-1-15 to have a proper set of serialized comparison operators to account for the fact that CSV
    /// separation MUST use a comma but PELSALIO2014 requires the comma be present for more complex repeating field ranges
    /// (e.g. IN{"1,2,3",3.0,{5-6}})
    ///
    /// Alright, this allows data agencies who want to be lax to be lax and only have single values (^V[5]=4.0,^V[5]=5.5), and also
    /// supports the more complext comparison. Division between sets of eq checks are done via double vertical bars
    /// e.g. ^V[5]=4.0||^V[5]>10.0||^V[5]IN{{5,6,7},{10-20}}
    /// </summary>
    [System.Serializable]
    public class FieldRefValueCompareInfo : FieldRefValueTestInfo
    {
        public virtual char NegateCharacter
        {
            get { return '-'; }
        }

        public override List<KeyValuePair<string, eValueTestType>> CompareValueStrings
        {
            get
            {
                List<KeyValuePair<string, eValueTestType>> comps = base.CompareValueStrings;
                // Added to the end of the list, after "!=", so an entry containing "!=" is found
                // as NotEqualTo before the bare "=" can match.
                comps.Add(new KeyValuePair<string, eValueTestType>("=", eValueTestType.EqualTo));
                return comps;
            }
        }

        /// <summary>
        /// Lets predict the comparison string in prefix way (e.g. >19.0, =3)
        /// </summary>
        public override string RegexValidComparisonChars
        {
            // The bare "=" is included here, which the base operators leave out.
            get { return "(>|>=|<|<=|!=|=)"; }
        }

        /// <summary>
        /// e.g. @[5]
        /// </summary>
        public virtual string RegexComparisonToFieldRef
        {
            get { return string.Format("{0}{1}", RegexValidComparisonChars, RegExFieldRefOnly); }
        }

        /// <summary>
        /// of the form -@[5]
        /// </summary>
        public virtual string RegexComparisonToFieldRefNegatedValue
        {
            // Format arguments are given out of order so the negate character sits between the
            // operator and the field reference.
            get { return string.Format("{0}{2}{1}", RegexValidComparisonChars, RegExFieldRefOnly, NegateCharacter); }
        }

        /// <summary>
        /// e.g. <@[5] or <-@[5]
        /// </summary>
        public virtual string RegexComparisonToFieldRefNegatedOptional
        {
            // The negate character is optional, so one pattern accepts both the plain and the
            // negated form.
            get { return string.Format("{0}{2}?{1}", RegexValidComparisonChars, RegExFieldRefOnly, NegateCharacter); }
        }

        public override eValueDataType GetValueTestDataType(string entry)
        {
            // Always Invalid, whatever the entry.
            return eValueDataType.Invalid;
        }

        public override eValueTestType GetValueTestType(string entry)
        {
            // Null, empty and failed matches all return Invalid rather than throwing.
            if (string.IsNullOrEmpty(entry))
                return eValueTestType.Invalid;

            // Surrounding whitespace would otherwise break the exact match.
            entry = entry.Trim();

            // The first operator contained in the entry wins, so the order of CompareValueStrings
            // decides between "<" and "<=".
            return RegExHelp.IsExactMatch(entry, RegexComparisonToFieldRefNegatedOptional) ? CompareValueStrings.Where(str => entry.Contains(str.Key)).Select(str => str.Value).FirstOrDefault() : eValueTestType.Invalid;
        }
    }
}
