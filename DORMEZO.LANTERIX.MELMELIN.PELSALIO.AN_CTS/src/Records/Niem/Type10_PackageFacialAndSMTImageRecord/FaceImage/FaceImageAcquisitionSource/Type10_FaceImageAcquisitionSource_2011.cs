/*
 * Parses the face image acquisition source field (field 23, PAS) into its code and
 * description-text children and adds one cross-element check. Construction sets the metadata and
 * calls Refine. Test later runs the base tests and appends the result of TestVsdDependent. That
 * check reads the Elements that Refine built, so Refine must have run before Test.
 */
using System.Collections.Generic;
using System.Linq;

using System.Xml;
using System.Xml.Serialization;


using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.MapLookupStore;
using PELSALIO_CORE;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Conditionals.Niem;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    [XmlInclude(typeof(Type10_CaptureSourceCode_2011)), XmlInclude(typeof(Type10_CaptureSourceDescriptionText)), XmlInclude(typeof(UndefinedElement))]
    public class Type10_FaceImageAcquisitionSource_2011 : FieldTypeElement
    {
        public static readonly Xml_Information Info = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);
        public Type10_FaceImageAcquisitionSource_2011()
            {}
        public Type10_FaceImageAcquisitionSource_2011(XmlNode root, uint recType) : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "PAS";
            CardinalityMin = 0;
            // At most one occurrence; only the code child is mandatory, and the description text
            // is optional.
            CardinalityMax = 1;
            MandatoryElements = new List<Xml_Information> { Type10_CaptureSourceCode_2011.Info };
            // Virtual call: for the 2013 subclass this runs that class's sealed Refine.
            Refine();
        }
        #region Test Functions
        public override void Test()
        {
            base.Test();
            // Appended after the base results, so it is the last entry this Test adds.
            Results.Add(TestVsdDependent());
        }
        #endregion

        #region Refine Function
        public override void Refine()
        {
            foreach (XmlNode childNode in RootNode.ChildNodes)
            {
                if (childNode.Name == Type10_CaptureSourceCode_2011.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_CaptureSourceCode_2011(childNode, RecordType));
                else if (childNode.Name == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                    Elements.Add(new Type10_CaptureSourceDescriptionText(childNode, RecordType));
                else if (childNode.Name != SharedConstants.CommentId)
                    Elements.Add(new UndefinedElement(childNode, Info, RecordType));
            }
        }
        #endregion
        #region Test SubFunctions

        /// <summary>
        /// Builds two conditions and hands them to ConditionalTests.TestIfThen, description-text
        /// presence first and the code comparison second. Only the first code element found is
        /// compared and any further ones are ignored; when there is none, ele_1 is null. The
        /// description condition receives the whole list of description elements.
        /// </summary>
        private Result TestVsdDependent()
        {
            string testName = TestNameFormat("VSD-Dependent");
            Xml_Information info_1 = Type10_CaptureSourceCode_2011.Info;
            Xml_Information info_2 = Type10_CaptureSourceDescriptionText.Info;
            ValueElement ele_1 = GetElementsByNameAndType<ValueElement>(info_1).FirstOrDefault();
            List<ValueElement> ele_2 = GetElementsByNameAndType<ValueElement>(info_2);
            CondElementPresent c1 = new CondElementPresent(info_2, ele_2);
            // Compares against the exact string VENDOR. The 2013 subclass inherits this test; its
            // code type derives from the 2011 one, and its Info has the same name and namespace.
            CondElementValueStringEquals c2 = new CondElementValueStringEquals(info_1, ele_1, "VENDOR");
            return ConditionalTests.TestIfThen(testName, c1, c2);
        }
        #endregion
    }
}
