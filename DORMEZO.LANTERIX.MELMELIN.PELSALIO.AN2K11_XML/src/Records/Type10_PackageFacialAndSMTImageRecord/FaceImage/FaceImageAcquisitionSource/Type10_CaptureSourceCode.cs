/*
 * Represents one coded value inside the acquisition-source field of a Type-10 record. The
 * constructor stores the XML node, the record type and a character constraint, and tags the
 * element as field 23 with mnemonic "PAC". TestValue checks the value against a lookup table.
 * Type10_FaceImageAcquisitionSource creates this element when a child node's name matches Info.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11Helpers;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type10_PackageFacialAndSMTImageRecord.FaceImage.FaceImageAcquisitionSource
{
    public class Type10_CaptureSourceCode : ValueElement
    {
        #region Public Constructors

        /// <summary>
        /// Sets neither FieldNumber nor Mnemonic; XmlSerializer needs a public parameterless
        /// constructor to create the type.
        /// </summary>
        public Type10_CaptureSourceCode ()
        {
        }

        public Type10_CaptureSourceCode (XmlNode root, uint recType)
            : base (root,
                    recType,
                    new CharacterConstraints (6,
                                              14,
                                              new Alphanumeric ()))
        {
            FieldNumber = 23;
            Mnemonic = "PAC";
        }

        #endregion

        #region Public Methods

        public override void Test ()
        {
            base.Test ();
        }

        #endregion

        #region Protected Methods

        protected override Result TestValue ()
        {
            string testName = TestNameFormat (ValueTitle);
            // The value must appear in Tables.Table61, and the result is reported under a name
            // built from ValueTitle.
            return ValueElementTests.TestValueInTable (this, testName,
                                                       Tables.Table61);
        }

        #endregion

        #region Public Fields

        public static readonly Xml_Information Info = new Xml_Information ("CaptureSourceCode",
                                                                           Xml_Namespace.
                                                                               Biom);

        #endregion
    }
}
