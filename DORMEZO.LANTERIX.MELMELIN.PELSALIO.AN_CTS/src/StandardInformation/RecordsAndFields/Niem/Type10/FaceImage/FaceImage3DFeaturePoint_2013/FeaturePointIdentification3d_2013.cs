/*
 * Models the 2013 feature point identification by reusing FeaturePointIdentification3d entirely.
 * The inherited XML constructor sets IdentificationID as the only valid sub-element and calls the
 * base's sealed Refine, so child parsing cannot change here. The class only replaces the value
 * description with Info_10_032_FPC_2013.
 */
using Xml_Information = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Information;
using Xml_Namespace = DORMEZO.LANTERIX.MELMELIN.PELSALIO.XML.Classes.Xml_Namespace;
using System.Xml.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Common.LeafElements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2011;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.XElements;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Niem.Type10.FaceImage.FaceImage3DFeaturePoint_2013
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Info_10_032_FPC_2013))]
    [XmlInclude(typeof(IdentificationID))]
    public class FeaturePointIdentification3d_2013 : FeaturePointIdentification3d
    {
        /// <summary>
        /// The 2013 identification keeps the 2011 parsing of its IdentificationID child and only
        /// swaps the value description for the 2013 one.
        /// </summary>
        public static new readonly Xml_Information Info = new("FeaturePointIdentification",Xml_Namespace.Biom);

        /// <summary>
        /// The parameterless constructor sets no ValidSubElements and does not call Refine, so
        /// Elements stays as the base leaves it.
        /// </summary>
        public FeaturePointIdentification3d_2013()
        {
        }
        /// <summary>
        /// The field number is forwarded so that results are filed under the parent field.
        /// </summary>
        public FeaturePointIdentification3d_2013(XElement root, uint recType, uint fldNum) : base(root, recType, fldNum)
        {
        }

        /// <summary>
        /// This override is what makes a 2013 instance answer with the 2013 description.
        /// </summary>
        public override ValueDescriptions ValueDescriptions => new Info_10_032_FPC_2013();

        /// <summary>
        /// Test chains to the base, whose own Test only defers further up.
        /// </summary>
        public override void Test()
        {
            base.Test();
        }
    }
}
