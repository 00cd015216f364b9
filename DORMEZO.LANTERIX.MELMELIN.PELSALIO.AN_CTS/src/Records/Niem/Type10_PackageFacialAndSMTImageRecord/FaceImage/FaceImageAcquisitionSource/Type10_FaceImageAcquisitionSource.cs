/*
 * Models the face-image acquisition source field, which holds a required capture source code and
 * an optional description text. The constructor fixes field 23 and mnemonic "PAS" and allows at
 * most one occurrence. Refine then turns each direct XML child into a Type10_CaptureSourceCode, a
 * Type10_CaptureSourceDescriptionText or an UndefinedElement, skipping comment nodes. Test runs
 * the base checks and then appends one conditional result: when a description text is present, the
 * code must read "VENDOR".
 */
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using Xml_Element = System.Xml.XmlNode;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    [System.Xml.Serialization.XmlInclude(typeof (Type10_CaptureSourceCode))]
    [System.Xml.Serialization.XmlInclude(typeof(Type10_CaptureSourceDescriptionText))]
    [System.Xml.Serialization.XmlInclude(typeof(Records.Niem.UndefinedRecord.UndefinedElement))]
    public class Type10_FaceImageAcquisitionSource : FieldTypeElement
    {
        public Type10_FaceImageAcquisitionSource()
        {
        }
        public Type10_FaceImageAcquisitionSource(Xml_Element root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "PAS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the capture source code is required; the description text is optional, but when
            // present it constrains the code's value through TestVsdDependent.
            MandatoryElements = new System.Collections.Generic.List<Xml_Information> {Type10_CaptureSourceCode.Info};
            Refine();
        }

        public override void Test()
        {
            base.Test();
            // This is appended after the base results, so the conditional result is always the
            // last entry this method adds.
            Results.Add(TestVsdDependent());
        }

        /// <summary>
        /// Sealed, so the constructor's Refine call cannot reach a derived override. Children here
        /// receive only the record type, not this field number.
        /// </summary>
        public sealed override void Refine()
        {
            foreach (Xml_Element node in RootNode.ChildNodes)
            {
                if (node.Name == Type10_CaptureSourceCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceCode(node, RecordType));
                }
                else if (node.Name == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceDescriptionText(node, RecordType));
                }
                else if (node.Name != SharedConstants.CommentId)
                {
                    Elements.Add(new Records.Niem.UndefinedRecord.UndefinedElement(node, Info, RecordType));
                }
            }
        }

        #region Conditionals
        private Result TestVsdDependent()
        {
            var name = TestNameFormat("VSD-Dependent");
            var codeType = Type10_CaptureSourceCode.Info;
            // Only the first code element is checked; if none exists, FirstOrDefault yields null
            // and that null is passed to the condition.
            var codeEle = GetElementsByNameAndType<ValueElement>(codeType).FirstOrDefault();
            var textType = Type10_CaptureSourceDescriptionText.Info;
            var textEle = GetElementsByNameAndType<ValueElement>(textType);
            // The if part takes every description text element found. The then part requires the
            // code value to equal "VENDOR" exactly.
            var ifCond = new CondElementPresent(textType, textEle);
            var thenCond = new CondElementValueStringEquals(codeType, codeEle, "VENDOR");
            var result = ConditionalTests.TestIfThen(name, ifCond, thenCond);
            return result;
        }
        #endregion

        public static readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);
    }
}
