/*
 * Extends the 2011 character set directory field without changing how children are parsed or which
 * of them are mandatory, because the base constructor and its sealed Refine do all of that. The
 * only difference in behaviour is the test id of the common-name to index check, which is reported
 * as "CSN-Value-Dependent" instead of "CSN-Dependent".
 */
using System.Xml;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.UndefinedRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetIndexCode;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetVersionIdentification;
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory
{
    [XmlInclude(typeof(Type01_CharacterSetVersionIdentification))]
    [XmlInclude(typeof(Type01_CharacterSetCommonNameCode))]
    [XmlInclude(typeof(UndefinedElement))]
    [XmlInclude(typeof(Type01_CharacterSetIndexCode))]
    public class Type01_TransactionCharacterSetDirectory_2013 : Type01_TransactionCharacterSetDirectory_2011
    {
        /// <summary>
        /// This static Info hides the inherited one while using the same element name and
        /// namespace, so code that names this class gets its own Info object.
        /// </summary>
        public static new readonly Xml_Information Info = new Xml_Information("TransactionCharacterSetDirectory", Xml_Namespace.Biom);

        public Type01_TransactionCharacterSetDirectory_2013()
        {
        }

        public Type01_TransactionCharacterSetDirectory_2013(XmlNode root, uint recType)
            : base(root, recType)
        {
        }

        /// <summary>
        /// Called from the inherited Test after the base checks; it replaces the 2011 test id and
        /// reuses ConditionalCsiCsn unchanged.
        /// </summary>
        protected override void AddConditionalCsiCsn()
        {
            Results.Add(ConditionalCsiCsn("CSN-Value-Dependent"));
        }
    }
}
