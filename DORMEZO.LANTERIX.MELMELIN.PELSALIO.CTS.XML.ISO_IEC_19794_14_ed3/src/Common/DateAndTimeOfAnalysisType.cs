/*
 * Validates the date-and-time-of-analysis value of a DNA data record. Test runs the base checks
 * and then two independent checks on Value: a UTC-format regex test and a general date-time test.
 * Each check adds exactly one Result, either Ok or Error, so Test appends two results after
 * whatever the base adds.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Common
{
    public class DateAndTimeOfAnalysisType : ValueElement
    {
        public static Xml_Information Info = new Xml_Information("DateAndTimeOfAnalysisType", Xml_Namespace.DNADataRecord_ed3);

        public DateAndTimeOfAnalysisType()
        {
            Results = new List<Result>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that Results exists before the node and
        /// prefix are stored.
        /// </summary>
        public DateAndTimeOfAnalysisType(XElement root, String typeSpecificPrefix) : this()
        {
            RootNode = root;
            Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // Both checks run regardless of each other's outcome, so a value that fails the UTC
            // pattern can still pass the general date-time check.
            CheckUTCFormat();
            IsValidTime();
        }

        private void CheckUTCFormat()
        {
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
            {
                Results.Add(new Result(
                    eLevel.L1,
                    "Quality Check Plan R-308 - If present, the DateAndTimeOfAnalysis field shall encode the date and time of data analysis in UTC.",
                    eResult.Error,
                    "DateAndTimeOfAnalysis was not in UTC format."
                ));
                // Returning here keeps the Ok result below from also being added for the same
                // check.
                return;
            }

            Results.Add(new Result(
                eLevel.L1,
                "Quality Check Plan R-308 - If present, the DateAndTimeOfAnalysis field shall encode the date and time of data analysis in UTC.",
                eResult.Ok,
                ""
            ));
        }
        
        private void IsValidTime()
        {
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
            {
                Results.Add(new Result(
                    eLevel.L1,
                    "Is DateTime a Valid DateTime?",
                    eResult.Error,
                    ""
                ));
                return;
            }

            Results.Add(new Result(
                eLevel.L1,
                "Is DateTime a Valid DateTime?",
                eResult.Ok,
                ""
            ));
        }
    }
}
