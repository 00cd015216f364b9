/*
 * Checks the generalized position field of a latent record: one to six subfields, each holding a
 * one- or two-digit value found in table 8. The copy constructor sets the description, mnemonic,
 * mandatory condition and repeating-value structure on a parsed field. Test records the subfield
 * count result first. It stops when the shape is wrong and otherwise checks every subfield.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type13.Fields
{
    ////NOTE:  This should only be used for LATENTS.  Plain prints/tenprints should use 14.013 

    /// <summary>
    /// (T) 13.013 - FRICTION RIDGE GENERALIZED POSITION
    /// 185.	9.021	FRICTION RIDGE GENERALIZED POSITION
    /// </summary>
    public class Field_13_013 : TaggedField
    {
        public Field_13_013() : base() { }

        public Field_13_013(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Friction Ridge Generalized Position";
            Mnemonic = "FGP";
            CondCode = eCondition.Mandatory;
            Structure = eFieldStructure.SubFieldsRepeatingValues;
        }

        public override bool ProperShape
        {
            get
            {
                return FieldLevelTests.ProperShapeSubFieldsRepeatingValues(this, 1, 6);
            }
        }

        public override void Test()
        {
            base.Test();

            // This count result is added even when the shape check below ends the test early.
            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 6));

            // The checks below run only when the 1-to-6 subfield shape holds, so a badly shaped
            // field reports only the base and count results.
            if (!ProperShape) return;

            // sf follows the foreach position from zero. The tests get sf + 1 so they report
            // 1-based subfield numbers, e.g. the third subfield is reported as 3.
            uint sf = 0;
            foreach (SubField s in SubFields)
            {
                s.Results.Add(SubFieldLevelTests.CharType(SubFields[(int)sf], (sf + 1), eCharType.Numeric));
                // One or two characters are accepted, so both "1" and "10" pass this length check
                // while "100" fails.
                s.Results.Add(SubFieldLevelTests.CharCountRange(SubFields[(int)sf], (sf + 1), 1, 2, false));
                
                s.Results.Add(SubFieldLevelTests.ValueMemberOfTable(SubFields[(int)sf], (sf + 1), AnsiPelsalioTables_2011.Table8));

                sf++;
            }
        }
    }
}
