/*
 * Models the estimated range of an image capture date as a value element whose descriptions depend
 * on the record type and field number it was built with. The constructor stores both in private
 * fields behind protected properties, and every read of ValueDescriptions builds a new
 * Info_XX_YYY_ICDR_Niem_2013 from them. Test runs the base tests and then adds a NIEM date offset
 * check. TestCharCountVc relabels the base character count result.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.Simple
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
    using System.Xml.Linq;
    using System.Xml.Serialization;

    //<xs:element name="ImageCaptureDateEstimateRange" type="niem-xs:yearMonthDurationSimpleType"/>
    [XmlInclude(typeof(Info_XX_YYY_ICDR_Niem_2013))]
    public class ImageCaptureDateEstimateRangeBase_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("ImageCaptureDateEstimateRange", Xml_Namespace.Biom);

        /// <summary>
        /// Holds the field number given to the constructor. After the parameterless constructor it
        /// stays 0, so ValueDescriptions is then built from zero.
        /// </summary>
        private uint fieldNumberValue;

        /// <summary>
        /// Holds the record type given to the constructor, and likewise stays 0 after the
        /// parameterless constructor.
        /// </summary>
        private uint recordTypeValue;

        public ImageCaptureDateEstimateRangeBase_2013()
        { }

        /// <summary>
        /// No character constraint is passed to the base class here, unlike most of the sibling
        /// elements.
        /// </summary>
        public ImageCaptureDateEstimateRangeBase_2013(XElement root, uint recType, uint fldNum)
            : base(root, recType)
        {
            RecType = recType;
            FldNum = fldNum;
        }

        public override ValueDescriptions ValueDescriptions
        {
            get
            {
                return new Info_XX_YYY_ICDR_Niem_2013(RecType, FldNum);
            }
        }

        protected uint FldNum { get { return fieldNumberValue; } set { fieldNumberValue = value; } }

        protected uint RecType { get { return recordTypeValue; } set { recordTypeValue = value; } }

        public override void Test()
        {
            base.Test();
            // Runs after base.Test, so the date offset check is added after the base tests.
            Classes.Niem.NiemCts.ValueContainerTester.AddTestValidDateOffsetNiem(this);
        }

        public override Result TestCharCountVc()
        {
            // The base result is kept and only its name is changed. A base name of "X" becomes
            // SharedConstants.Niem, a hyphen, then "X".
            Result r = base.TestCharCountVc();
            r.Test = string.Format("{0}-{1}", SharedConstants.Niem, r.Test);
            return r;
        }
    }
}
