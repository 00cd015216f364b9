/*
 * Checks the compression algorithm field. The copy constructor sets its description, mnemonic and
 * an unknown condition code. Test adds, after the base tests, one check that the value appears in
 * table 15.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// (T) 19.011 - COMPRESSION ALGORITHM 
    /// 185.	15.011 - COMPRESSION ALGORITHM 
    /// </summary>
    public class Field_19_011 : TaggedField
    {
        public Field_19_011()
            : base()
        { }

        public Field_19_011(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Compression Algorithm";
            Mnemonic = "CGA";
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();

            // Only table membership is tested. No character-type, length or shape check is added,
            // so any value the table lists passes.
            Results.Add(FieldLevelTests.ValueMemberOfTable(this, AnsiPelsalioTables_2011.Table15));
        }
    }
}
