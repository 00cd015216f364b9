/*
 * Checks the text that gives the date and time when data was put into the container. After the
 * base checks, Test runs a format check and a validity check. Each one adds exactly one result,
 * Error or Ok, so every run appends two results to Results.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;

// ReSharper disable InconsistentNaming

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.GeneralHeader.Elems
{
    /// <summary>
    /// Date (and, if desired, time) on which container data is placed in container structure.
    /// </summary>
    public sealed class DateAndTimeOfDataSubmitting : ValueElement
    {
        /// <summary>
        /// Defines the Xml_Information for this SubElement.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DateAndTimeOfDataSubmitting", Xml_Namespace.DNADataRecord);

        /// <inheritdoc />
        public DateAndTimeOfDataSubmitting()
        {
            Results = new List<Result>();
        }

        /// <inheritdoc />
        public DateAndTimeOfDataSubmitting(XElement root)
            : this()
        {
            RootNode = root;
        }

        /// <inheritdoc />
        public override void Test()
        {
            base.Test();

            // The two checks are independent and both always run. A value can fail the UTC format
            // check and still pass the DateTime validity check, or the other way round.
            CheckUTCFormat();
            IsValidTime();
        }

        private void CheckUTCFormat()
        {
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-093 - Is DateAndTimeOfDataSubmitting in UTC Format?",
                    eResult.Error, $"DateAndTimeOfDataSubmitting was not in UTC format."));
            else Results.Add(new Result(eLevel.L1, "Quality Check Plan R-093 - Is DateAndTimeOfDataSubmitting in UTC Format?", eResult.Ok, ""));
        }

        private void IsValidTime()
        {
            // Unlike the format check, the Error result here has an empty message, so only its
            // title tells which check failed.
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
                Results.Add(new Result(eLevel.L1, "Is DateAndTimeOfDataSubmitting a Valid DateTime?", eResult.Error, ""));
            else Results.Add(new Result(eLevel.L1, "Is DateAndTimeOfDataSubmitting a Valid DateTime?", eResult.Ok, ""));
        }
    }
}
