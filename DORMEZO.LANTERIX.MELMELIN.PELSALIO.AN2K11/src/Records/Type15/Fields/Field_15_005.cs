using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type15.Fields
{
   /// <summary>
   /// Capture date field of this record type: mandatory, a single information item, checked as
   /// eight numeric characters forming a valid date.
   /// </summary>
   public class Field_15_005:Field
   {
      public Field_15_005()
      {
      }

      public Field_15_005(Field baseField) : base(baseField)
      {
         Name = "Palmprint Capture Date";
         Abbreviation = "PCD";
         Condition = eCondition.Mandatory;
         Structure = eFieldStructure.SingleInformationItem;
      }

      public override bool ProperShape { get { return FieldLevelTests.ProperShape_Is1x1(this); } }

      public override void Test()
      {
         // Base checks run first; their results stay even when the shape check below stops further
         // tests.
         base.Test();
         FieldLevelTests.SingleInfoItemFieldCounts(this);
         // Content tests index the single item, so they run only when the field is exactly one
         // subfield of one item.
         if (!ProperShape) return;
         Results.Add(FieldLevelTests.CharType(this, eCharType.Numeric));
         Results.Add(FieldLevelTests.CharCountEquals(this, 8));
         Results.Add(FieldLevelTests.ValueIsValidLocalDate(this));
      }
   }
}
