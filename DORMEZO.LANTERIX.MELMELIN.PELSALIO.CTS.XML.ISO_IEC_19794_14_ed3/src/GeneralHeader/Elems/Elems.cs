/*
 * Models two leaf value elements of the general header: the submission date-time and a free-text
 * transaction comment. When tested, the date-time element runs the base value checks and then adds
 * two level-1 results, one from a UTC-format regex check and one from a date-time parse check. The
 * comment element adds nothing beyond the base checks. Each element is built from its XElement
 * through a chained constructor, so Results already exists when RootNode is set. The static Info
 * supplies the name that the enclosing GeneralHeader uses to recognise and require these children.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Elements;
using System;
using System.Collections.Generic;
using System.Xml.Linq;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14_ed3.Elems.GeneralHeader.Elems
{
    public sealed class DateAndTimeOfDataSubmitting : ValueElement
    {
        public DateAndTimeOfDataSubmitting()
        {
            Results = new List<Result>();
        }

        public DateAndTimeOfDataSubmitting(XElement root)
            : this() //constructor chaining
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            // The UTC result is always added before the validity result, and each check adds
            // exactly one result, Ok or Error, so every Test call appends two entries after
            // whatever the base adds.
            R093_CheckUTCFormat();
            IsValidTime();
        }

        private void IsValidTime()
        {
            // The format check and the parse check are independent, so a value can pass one and
            // fail the other.
            if (!DateTimeUtils.IsValidDateTimeNoFormat(Value))
            {
                Results.Add(new Result(eLevel.L1, "Is DateAndTimeOfDataSubmitting a Valid DateTime?", eResult.Error));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Is DateAndTimeOfDataSubmitting a Valid DateTime?", eResult.Ok));
            }
        }

        private void R093_CheckUTCFormat()
        {
            if (!DateTimeUtils.IsUTCRegexCheck(Value))
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-093 - Is DateAndTimeOfDataSubmitting in UTC Format?", eResult.Error, "DateAndTimeOfDataSubmitting was not in UTC format."));
            }
            else
            {
                Results.Add(new Result(eLevel.L1, "Quality Check Plan R-093 - Is DateAndTimeOfDataSubmitting in UTC Format?", eResult.Ok));
            }
        }

        /// <summary>
        /// GeneralHeader uses this Name both in its mandatory list and as the key for building this
        /// element.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DateAndTimeOfDataSubmitting", Xml_Namespace.DNADataRecord_ed3);
    }

    public sealed class TransactionComment : ValueElement
    {
        public TransactionComment()
        {
            Results = new List<Result>();
        }

        public TransactionComment(XElement root)
            : this() //constructor chaining
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
        }

        public static Xml_Information Info = new Xml_Information("TransactionComment", Xml_Namespace.DNADataRecord_ed3);
    }
}
