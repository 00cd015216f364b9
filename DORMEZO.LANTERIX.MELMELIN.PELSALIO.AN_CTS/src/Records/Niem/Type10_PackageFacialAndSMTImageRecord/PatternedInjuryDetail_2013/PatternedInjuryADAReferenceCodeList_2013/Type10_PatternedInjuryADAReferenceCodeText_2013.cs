/*
 * Represents the PatternedInjuryADAReferenceCodeText value element of Type-10 records, with its
 * value descriptions taken from Info_10_048_PARC_2013. The value check and the character-type
 * check both run the base test first. Each then overwrites that test's outcome with UNCERTAIN and
 * a fixed explanatory message.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.PatternedInjuryDetail_2013.PatternedInjuryADAReferenceCodeList_2013
{
    /// <summary>
    /// Declares Info_10_048_PARC_2013 to XML serialization so it is recognised when returned
    /// through the ValueDescriptions property.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_10_048_PARC_2013))]
    public class Type10_PatternedInjuryADAReferenceCodeText_2013 : ValueElement
    {
        public Type10_PatternedInjuryADAReferenceCodeText_2013() { }

        public Type10_PatternedInjuryADAReferenceCodeText_2013(System.Xml.XmlNode root, uint recType)
            : base(root, recType)
        {
            // A zero minimum makes the element optional; the maximum is left null.
            CardinalityMin = 0;
            CardinalityMax = null;
        }

        /// <summary>
        /// Shared by all instances to name the element and its Biom namespace.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("PatternedInjuryADAReferenceCodeText", Xml_Namespace.Biom);

        /// <summary>
        /// Builds a new description object on every access.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return new Info_10_048_PARC_2013(); } }

        public override Result TestValueVc()
        {
            Result result = base.TestValueVc();
            // Whatever the base test reported, its Results and Message are replaced here.
            result.Results = eResult.UNCERTAIN;
            result.Message = @"The value is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
            return result;
        }

        public override Result TestCharTypeVc()
        {
            Result result = base.TestCharTypeVc();
            result.Results = eResult.UNCERTAIN;
            result.Message = @"The character type is dependent upon ANSI/ADA Standard No. 1077, which was under development at the time this test was written.";
            return result;
        }
    }
}
