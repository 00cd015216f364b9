/*
 * Maps the CharacterSetCommonNameCode element in the Biom namespace onto a ValueElement whose
 * value descriptions come from Info_01_015_CSN_2011, with all parsing and testing inherited from
 * the base.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Niem.Type01_PackageInformationRecord.Transaction.TransactionCharacterSetDirectory.CharacterSetCommonNameCode
{
    using System.Xml;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Niem.ElementTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type01;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.NiemUtils;

    /// <summary>
    /// Type 1 PIR, Section 8.2.2 Character Set identification (LANTERIX), Char.16 
    /// Character Set Common Name Code 
    /// </summary>
    public class Type01_CharacterSetCommonNameCode : ValueElement
    {
        public Type01_CharacterSetCommonNameCode()
        { }
        public Type01_CharacterSetCommonNameCode(XmlNode root, uint recType)
            : base(root, recType)
        { }

        /// <summary>
        /// Static, read-only name and namespace descriptor, so one instance serves every object of
        /// this class.
        /// </summary>
        public static readonly Xml_Information Info = new Xml_Information("CharacterSetCommonNameCode", Xml_Namespace.Biom);

        override public ValueDescriptions ValueDescriptions
        {
              // Builds a new description object on every read, so callers never share one
              // instance.
              get { return new Info_01_015_CSN_2011(); }
        } 
    }
}
