/*
 * Validates the OffenceDate value. Test runs the base value test and then two independent checks
 * on Value, each appending exactly one result, either Error or Ok. A failed UTC check does not
 * stop the validity check, so one bad value can produce two errors.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.Representations.RepresentationType.Elems
{
	public sealed class OffenceDate : ValueElement
    {

        public static new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information Info = new global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information("OffenceDate", global::DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace.DNADataRecord_ed3);

        public OffenceDate() : base()
		{
			Results = new List<Result>();
		}

        public OffenceDate(XElement root, string typeSpecificPrefix) : this()
		{
			RootNode = root;
			Namespace = typeSpecificPrefix;
        }

        public override void Test()
        {
            base.Test();
            // This order fixes the order of results: the UTC-format result always comes before the
            // date-time validity result.
            CheckUTCFormat();
            IsValidTime();
        }

        private void CheckUTCFormat()
        {
            // The format test is left to DateTimeUtils. The Error result carries an explanation,
            // while the Ok result has an empty message.
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-308 - If present, the OffenceDate field shall encode the date and time of data analysis in UTC.", eResult.Error, "OffenceDate was not in UTC format."));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-308 - If present, the OffenceDate field shall encode the date and time of data analysis in UTC.", eResult.Ok, ""));
            }
        }

        private void IsValidTime()
        {
            // Runs whatever the UTC check found. Both its Error and its Ok results have an empty
            // message.
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
            {
                Results.Add(new Result(eLevel.L1, "Is DateTime a Valid DateTime?", eResult.Error, ""));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Is DateTime a Valid DateTime?", eResult.Ok, ""));
            }
        }
    }
}
