/*
 * Checks an allele value against rule R-118. The class derives from NonEmptyStringType, whose Test
 * runs first. It then adds two level-L1 results: one for whether Value is null or empty, and one
 * for whether the whole Value matches a character-class pattern. Each check records a result on
 * both branches, so a passing value yields two Ok entries.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;

// ReSharper disable once CheckNamespace
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Representations.RepresentationType.Elems.DnaDataBlockType.Elems.LocusInfoType.Elems.AlleleCallType.Elems
{
    public class AlleleValue : NonEmptyStringType
    {
        private readonly string _typeSpecificPrefix;

        public AlleleValue()
        {
            Results = new List<Result>();
        }

        public AlleleValue(XElement root, string typeSpecificPrefix) : this()
        {
            RootNode = root;
            _typeSpecificPrefix = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();

            // Runs after base.Test, so R-118's two results follow whatever the base adds.
            R118_AlleleValueNotNullOrEmpty_HasAlphaNumericPeriodAsterisk();
        }

        /// <summary>
        /// The two checks are independent. The second still runs after the first has reported an
        /// empty value.
        /// </summary>
        private void
            R118_AlleleValueNotNullOrEmpty_HasAlphaNumericPeriodAsterisk() // AlleleValue cannot be null or zero-length string and shall contain alphabets, digits, period (.), or asterisk (*)
        {
            // Uses the Value property rather than RootNode.Value, which the sibling value elements
            // read directly.
            if (string.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-118 - " + "AlleleValue " +
                                                  "cannot " +
                                                  "be null or zero-length string, and must contain alphabets, digits, " +
                                                  "period (.), or asterisk (*).", eResult.Error,
                    "AlleleValue was null " + "or empty."));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-118 - " + "AlleleValue " +
                                                  "cannot " +
                                                  "be null or zero-length string, and must contain alphabets, digits, " +
                                                  "period (.), or asterisk (*).", eResult.Ok, ""));
            }

            // Anchored at both ends with +, so every character must be in the class and at least
            // one is required. "12.3" and "9*" match, and "12-3" fails on the hyphen. "" fails
            // too, adding a second Error after the first check's.
            const string pattern = "^[A-Za-z0-9.\\\\*]+$";
            Match match = Regex.Match(Value, pattern);
            if (!match.Success)
            {
                // The failure detail embeds the pattern text, so changing pattern also changes the
                // reported message.
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-118 - " + "AlleleValue " +
                                                  "cannot " +
                                                  "be null or zero-length string, and must contain alphabets, digits, " +
                                                  "period (.), or asterisk (*).", eResult.Error,
                    $"AlleleValue does not contain alphabet, digits, period (.) or asterisk (*) " +
                    $"based on the regular expression: {pattern}"));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-118 - " + "AlleleValue " +
                                                  "cannot " +
                                                  "be null or zero-length string, and must contain alphabets, digits, " +
                                                  "period (.), or asterisk (*).", eResult.Ok,
                    $"AlleleValue does contain alphabet, digits, period (.) or asterisk (*) " +
                    $"based on the regular expression: {pattern}"));
            }
        }

        #region Class Info Vars

        public static Xml_Information Info = new Xml_Information("AlleleValue", Xml_Namespace.DNADataRecord);
        #endregion
    }
}
