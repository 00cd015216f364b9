/*
 * Describes and checks a mandatory capture-date field made of one information item. The copying
 * constructor sets its metadata, and Test runs the inherited checks and the item-count check
 * before any content checks.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type14.Fields
{
   public class Field_14_005:TaggedField
   {
      public Field_14_005()
      {
      }

      public Field_14_005(TaggedField baseField) : base(baseField)
      {
         ContentDescription = "Fingerprint Capture Date";
         Mnemonic = "FCD";
         CondCode = eCondition.Mandatory;
         Structure = eFieldStructure.SingleInformationItem;
      }

      public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

      public override void Test()
      {
         base.Test();
         FieldLevelTests.SingleInfoItemFieldCounts(this);
         // Content checks run only on a 1x1 field, so a badly shaped field gets only the inherited
         // and count results.
         if (!ProperShape) return;
         // Each check adds its own result, so a non-numeric value still gets the length and
         // local-date checks.
         Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
         Results.Add(FieldLevelTests.CharCountEquals(this, 8));
         Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
      }
   }
}
