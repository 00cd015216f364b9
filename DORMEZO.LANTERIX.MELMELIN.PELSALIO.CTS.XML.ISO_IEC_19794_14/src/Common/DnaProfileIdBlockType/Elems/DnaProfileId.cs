/*
 * Represents a DnaProfileId element. Either constructor starts with an empty Results list. Test
 * runs the base type's checks first, then appends one R-102 result: Error when Value is null or
 * empty, otherwise Ok.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes;
using System.Xml.Linq;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.CTS.XML.ISO_IEC_19794_14.Elems.Common.DnaProfileIdBlockType.Elems
{
    /* Schema representation
     * 7.24.1.4.2.6	DnaProfileId xml element
     * <xs:element name="DnaProfileId" type="NonEmptyStringType">
     <xs:annotation>
     <xs:documentation>Digital Object Identifier (DOI)  = "10.18434/M32105"</xs:documentation>
     </xs:annotation>
     </xs:element>
     */
    public class DnaProfileId : NonEmptyStringType
    {
        public DnaProfileId()
        {
            Results = new System.Collections.Generic.List<Result>();
        }
        /// <summary>
        /// Chains to the parameterless constructor so Results exists before RootNode is set.
        /// </summary>
        public DnaProfileId(XElement root) : this()
        {
            RootNode = root;
        }

        public override void Test()
        {
            base.Test();
            R102_ValueNotNullOrEmpty();
        }
        private void R102_ValueNotNullOrEmpty()
        {
            // Only null and "" fail; a whitespace-only value such as " " is still recorded as Ok.
            if (string.IsNullOrEmpty(Value))
            {
                Results.Add(new Result(eLevel.L3, "Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string", eResult.Error, ""));
            }
            else
            {
                Results.Add(new Result(eLevel.L3, "Quality Test Plan R-102 - DnaProfileId cannot be null or zero-length string", eResult.Ok, ""));
            }
        }
        /// <summary>
        /// Static element name and namespace pair for this element, shared across instances.
        /// </summary>
        public static Xml_Information Info = new Xml_Information("DnaProfileId", Xml_Namespace.DNADataRecord);
    }
}
