/*
 * Holds the minor version value of the Type 1 transaction as a value element that accepts leading
 * zeros. The flag is set in two places: on the element in its XmlNode constructor, and on each
 * Info_01_002_VER_Niem_Minor_2013 returned by ValueDescriptions, so the element and its
 * descriptions both carry it.
 */
using System.Xml;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionMinorVersionValue
{
    public class Type01_TransactionMinorVersionValue_2013 : ValueElement
    {
        public static readonly Xml_Information Info = new Xml_Information("TransactionMinorVersionValue", Xml_Namespace.Biom);

        public Type01_TransactionMinorVersionValue_2013()
        {
        }

        public Type01_TransactionMinorVersionValue_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
            AllowLeadingZeros = true;
        }

        public override ValueDescriptions ValueDescriptions
        {
            // A new descriptions object is built on every read, so the initializer has to set the
            // flag each time.
            get { return new Info_01_002_VER_Niem_Minor_2013() { AllowLeadingZeros = true }; }
        }
    }
}
