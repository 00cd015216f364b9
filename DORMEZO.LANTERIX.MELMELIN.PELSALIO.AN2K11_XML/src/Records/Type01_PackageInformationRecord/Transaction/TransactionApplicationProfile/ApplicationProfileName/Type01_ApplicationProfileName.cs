/*
 * Reads the ApplicationProfileName element in the Biom namespace as a value element for field 16
 * with the mnemonic "APN". Its character constraints are 1, null and the AsciiPrintable type. The
 * value is tested only with the shared opaque-value check.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Classes.Elements;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.An2K11DataConstraints.CharacterConstraints.CharacterTypes;


//------------------------------------------------------------------------------
// This file was automatically created.  Do not attempt to alter its contents.
//------------------------------------------------------------------------------


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11_XML.Records.Type01_PackageInformationRecord.Transaction.TransactionApplicationProfile.ApplicationProfileName
{
    public class Type01_ApplicationProfileName : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information(
           "ApplicationProfileName",
           Xml_Namespace.Biom);

        //===============================================================================================
        public Type01_ApplicationProfileName()
        {
        }

        //===============================================================================================
        public Type01_ApplicationProfileName(XmlNode root, uint recType)
            : base(
                root,
                recType,
                new CharacterConstraints(
                    1,
                    null,
                    new AsciiPrintable()))
        {
            // The field number is fixed here, whereas several other elements in this project take
            // it as a constructor argument.
            FieldNumber = 16;
            Mnemonic = "APN";
        }

        //===============================================================================================
        protected override Result TestValue()
        {
            // There is no range or format check of its own; the result is whatever the shared
            // opaque-value test returns for this instance.
            return ValueElementTests.TestOpaqueValue(this);
        }
    }
}
