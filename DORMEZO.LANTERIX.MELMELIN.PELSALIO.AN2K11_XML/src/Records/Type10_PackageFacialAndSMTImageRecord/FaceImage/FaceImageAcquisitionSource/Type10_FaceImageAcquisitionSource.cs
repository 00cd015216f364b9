/*
 * Models the acquisition-source field of a Type-10 record, field 23 with mnemonic "PAS". The
 * constructor sets the field's limits and then parses the child XML nodes into typed elements.
 * Parse turns a capture-source code child into Type10_CaptureSourceCode, a description-text child
 * into Type10_CaptureSourceDescriptionText, and any other non-comment child into UndefinedElement.
 * Test adds a cross-element check to the base tests. That check reads the parsed elements back out
 * of Elements, so it relies on Parse having run first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type10_CaptureSourceCode))]
    [XmlInclude(typeof(Type10_CaptureSourceDescriptionText))]
    public class Type10_FaceImageAcquisitionSource : FieldTypeElement
    {
        #region Public Fields

        public static readonly Xml_Information Info
            = new Xml_Information("FaceImageAcquisitionSource", Xml_Namespace.Biom);

        #endregion

        #region Public Constructors

        public Type10_FaceImageAcquisitionSource()
        {
        }

        public Type10_FaceImageAcquisitionSource(XmlNode root, uint recType)
            : base(root, recType)
        {
            FieldNumber = 23;
            Mnemonic = "PAS";
            CardinalityMin = 0;
            CardinalityMax = 1;
            // Only the code element is listed as mandatory, so the description text may be
            // missing.
            MandatoryElements
                = new List<Xml_Information>()
                  {
                      Type10_CaptureSourceCode.Info
                  };
            // Runs last, after the base constructor has set RootNode and RecordType, which Parse
            // reads.
            Parse();
        }

        #endregion

        #region Public Methods

        public override void Test()
        {
            base.Test();
            Results.Add(TestVsdDependent());
        }

        /// <summary>
        /// Sealed, so the call from the constructor cannot reach an override in a subclass.
        /// Children are added in document order, and nodes whose name equals An2K11_Xml.CommentId
        /// are dropped.
        /// </summary>
        public override sealed void Parse()
        {
            foreach (XmlNode e in RootNode.ChildNodes)
            {
                if (e.Name == Type10_CaptureSourceCode.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceCode(e, RecordType));
                }
                else if (e.Name == Type10_CaptureSourceDescriptionText.Info.FullyQualifiedElementName)
                {
                    Elements.Add(new Type10_CaptureSourceDescriptionText(e, RecordType));
                }
                else if (e.Name != An2K11_Xml.CommentId)
                {
                    Elements.Add(new UndefinedElement(e, Info, RecordType));
                }
            }
        }

        #endregion

        #region Private Methods

        private Result TestVsdDependent()
        {
            string testName = TestNameFormat("VSD-Dependent");
            Xml_Information ifi
                = Type10_CaptureSourceCode.Info;
            Xml_Information sdi
                = Type10_CaptureSourceDescriptionText.Info;
            // Only the first code element is compared. FirstOrDefault yields null when no code
            // element was parsed, and that null is what c2 receives.
            ValueElement ife = GetElementsByNameAndType<ValueElement>(ifi).FirstOrDefault();
            // Every description-text element is collected, so c1 sees all of them, not just the
            // first.
            List<ValueElement> sde = GetElementsByNameAndType<ValueElement>(sdi);
            // Element 10.023.002 present
            // Element 10.023.001 = "VENDOR"
            var c1 = new CondElementPresent(sdi,
                                            sde);
            var c2 = new CondElementValueStringEquals(ifi, ife, "VENDOR");
            return ConditionalTests.TestIfThen(testName, c1, c2);
        }

        #endregion
    }
}
