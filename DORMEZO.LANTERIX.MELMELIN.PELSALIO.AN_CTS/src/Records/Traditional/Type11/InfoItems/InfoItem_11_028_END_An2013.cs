/*
 * Defines four information item types, each tying a base InformationItem to one value-description
 * class and adding one date check to its test. Items using the END or SRT descriptions are checked
 * as local date-times, while ORD and TDT are checked as local dates only. Each class can be built
 * empty for XML serialization or from an existing item plus a fresh description. The
 * ValueDescriptions getter on each class returns a new description object on every call.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type11.InfoItems
{
    [XmlInclude(typeof(Info_11_028_END_2013))]
    public class InfoItem_11_028_END_An2013 : InformationItem
    {
        /// <summary>
        /// Left empty so XmlSerializer can create the item while reading XML.
        /// </summary>
        public InfoItem_11_028_END_An2013()
        {
        }

        /// <summary>
        /// Wraps an already parsed item and attaches a fresh END description through the base
        /// constructor.
        /// </summary>
        public InfoItem_11_028_END_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_11_028_END_2013())
        {
        }

        /// <summary>
        /// Each read builds its own instance, so a caller that changes it does not affect other
        /// readers.
        /// </summary>
        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new Info_11_028_END_2013(); }
        }

        /// <summary>
        /// Base checks run first; the local date-time result is then appended to Results.
        /// </summary>
        public override void Test()
        {
            base.Test();
            Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
    }

    [XmlInclude(typeof(Info_11_028_ORD_2013))]
    public class InfoItem_11_028_ORD_An2013 : InformationItem
    {
        public InfoItem_11_028_ORD_An2013()
        {
        }

        public InfoItem_11_028_ORD_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_11_028_ORD_2013())
        {
        }

        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new Info_11_028_ORD_2013(); }
        }

        public override void Test()
        {
            base.Test();
            // Unlike END and SRT, ORD is checked as a local date only, with no time part.
            Results.Add(ValueContainerTester.TestValidLocalDate(this, ""));
        }
    }

    [XmlInclude(typeof(Info_11_028_SRT_2013))]
    public class InfoItem_11_028_SRT_An2013 : InformationItem
    {
        public InfoItem_11_028_SRT_An2013()
        {
        }

        public InfoItem_11_028_SRT_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_11_028_SRT_2013())
        {
        }

        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new Info_11_028_SRT_2013(); }
        }

        public override void Test()
        {
            base.Test();
            // Same local date-time check as END.
            Results.Add(ValueContainerTester.TestValidLocalDateTime(this, ""));
        }
    }

    [XmlInclude(typeof(Info_11_028_TDT_2013))]
    public class InfoItem_11_028_TDT_An2013 : InformationItem
    {
        public InfoItem_11_028_TDT_An2013()
        {
        }

        public InfoItem_11_028_TDT_An2013(InformationItem baseInfoItem)
            : base(baseInfoItem, new Info_11_028_TDT_2013())
        {
        }

        public override StandardInformation.ValueDescriptions.ValueDescriptions ValueDescriptions
        {
            get { return new Info_11_028_TDT_2013(); }
        }

        public override void Test()
        {
            base.Test();
            // Same date-only check as ORD.
            Results.Add(ValueContainerTester.TestValidLocalDate(this, ""));
        }
    }
}
