/*
 * Wraps Type-10 tagged fields 10.023, 10.024, 10.025, 10.026 and 10.028 in classes that attach
 * value descriptions to their parts and check their layout. The 2011 copy constructors pass the
 * parsed field to the base, set the descriptive metadata, and then run a refinement step. That
 * step replaces information items or whole subfields with wrappers that carry a description
 * object. Test runs the base checks, records count checks, and stops when the field's shape is
 * wrong; only after that does it test the wrapped parts. Each 2013 class derives from its 2011
 * counterpart and overrides the refinement or dependency step to use 2013 descriptions and tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Tables;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type10.Fields
{


   //**************************************************************************************************
   #region Class Field_10_023_An2013




   [System.Xml.Serialization.XmlInclude(typeof(Info_10_023_PAC_2013))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_023_VSD))]
   public class Field_10_023_An2013 : Field_10_023_An2011
      {
      #region Constructors
      public Field_10_023_An2013() { }
      /// <summary>
      /// Adds nothing to the base constructor, so the override below takes effect only if
      /// Field_10_023_An2011 calls RefineInfoItems while constructing.
      /// </summary>
      public Field_10_023_An2013(TaggedField baseField)
         : base(baseField) { }
      #endregion

      #region Method: RefineInfoItems

      /// <summary>
      /// Wraps the first two information items of the first subfield with 2013 descriptions and
      /// leaves an item untouched when its tag is absent. Item 0 is checked through the subfield
      /// overload of InfoItemTagPresent, and item 1 through the field, subfield-index and
      /// item-index overload. Both paths use SubFields[0], so the field needs at least one
      /// subfield.
      /// </summary>
      protected override void RefineInfoItems()
         {
         SubField subField_0 = SubFields[0];

         if (SubFieldUtilities.InfoItemTagPresent(subField_0, 0))
            {
            // The new InformationItem is built from the existing entry plus the description and
            // stored back at the same index, so item order is kept.
            subField_0.InformationItems[0] = new InformationItem(subField_0.InformationItems[0], new Info_10_023_PAC_2013());
            }

         if (SubFieldUtilities.InfoItemTagPresent(this, 0, 1))
            {
            subField_0.InformationItems[1] = new InformationItem(subField_0.InformationItems[1], new Info_10_023_VSD());
            }
         }

      #endregion
      
      }


   #endregion Class Field_10_023_An2013



   //**************************************************************************************************
   #region Class Field_10_024_An2011




   [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAV_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QAP_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_XX_YYY_QVU_2011))]
   public class Field_10_024_An2011 : TaggedField
      {
      #region Constructors
      /// <summary>
      /// The parameterless constructor lets XmlSerializer create the object; it sets no metadata
      /// and wraps no items.
      /// </summary>
      public Field_10_024_An2011() { }
      public Field_10_024_An2011(TaggedField baseField)
         : base(baseField)
         {
         ContentDescription = "Subject Quality Scores";
         Mnemonic = "SQS";
         CondCode = eCondition.Optional;
         Structure = eFieldStructure.MutipleInformationItems;
         // Refinement runs last, after the base constructor has run, because it walks SubFields.
         RefineInfoItems();
         }
      #endregion

      #region Properties

      public override bool ProperShape
         {
         // A proper shape is 1 to 9 subfields, each with exactly 3 information items. For example,
         // two subfields holding 3 and 2 items give false, as does a tenth subfield.
         get { return SubFields.Count >= 1 && SubFields.Count <= 9 && SubFields.ToList().All(sf => sf.InformationItems.Count == 3); }
         }

      #endregion

      #region Method: Test

      public override void Test()
         {
         base.Test();
         // The subfield-count result is recorded before the shape gate, so a count error is
         // reported even when item tests are skipped.
         Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 9));
         TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 3);
         // Item-level tests expect three items in every subfield, so they run only when
         // ProperShape holds.
         if (ProperShape == false) { return; }
         TestInfoItems();
         }

      #endregion

      #region Method: RefineInfoItems

      /// <summary>
      /// Wraps items 0, 1 and 2 of every subfield with the QVU, QAV and QAP descriptions, in that
      /// order. Each description is built with this field's RecordType and FieldNumber. An item
      /// whose tag is missing keeps its plain form.
      /// </summary>
      private void RefineInfoItems()
         {
         // Iterates over a snapshot from ToList; only the items inside each subfield are replaced,
         // never the subfield list itself.
         foreach (SubField sf in SubFields.ToList())
            {
            if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
               {
               sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_XX_YYY_QVU_2011(RecordType, FieldNumber));
               }

            if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
               {
               sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_XX_YYY_QAV_2011(RecordType, FieldNumber));
               }

            if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
               {
               sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_XX_YYY_QAP_2011(RecordType, FieldNumber));
               }
            }
         }

      #endregion
      
      }


   #endregion Class Field_10_024_An2011






   //**************************************************************************************************
   #region Class Field_10_025_An2011




   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_YAW_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_ROLU_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_PIT_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_ROL_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_YAWU_2011))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_025_PITU_2011))]
   public class Field_10_025_An2011 : TaggedField
      {
      #region Constructors
      public Field_10_025_An2011() { }
      public Field_10_025_An2011(TaggedField baseField)
         : base(baseField)
         {
         ContentDescription = "Subject Pose Angles";
         Mnemonic = "SPA";
         CondCode = eCondition.Optional;
         Structure = eFieldStructure.MutipleInformationItems;
         RefineInfoItems();
         }
      #endregion

      #region Properties

      /// <summary>
      /// ProperShapeInfoItems is given 6, the full item count of this field.
      /// </summary>
      public override bool ProperShape { get { return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 6); } }

      #endregion

      #region Method: Test

      public override void Test()
         {
         base.Test();
         // The count check takes 6 as the item count and 4, 5 and 6 as the optional positions. Its
         // result is recorded before the shape gate, so it is kept even when item tests are
         // skipped.
         Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 6, new List<uint> { 4, 5, 6 }));
         if (ProperShape == false) { return; }
         TestInfoItems();
         }

      #endregion

      #region Method: RefineInfoItems

      private void RefineInfoItems()
         {
         // Reads the first subfield directly, so the field must have at least one subfield when
         // constructed.
         SubField subField_0 = SubFields[0];

         // Do not consider an error if one of these items is not present

         if (SubFieldUtilities.InfoItemTagPresent(subField_0, 0))
            {
            subField_0.InformationItems[0] = new InformationItem(subField_0.InformationItems[0], new Info_10_025_YAW_2011());
            }
         if (SubFieldUtilities.InfoItemTagPresent(subField_0, 1))
            {
            subField_0.InformationItems[1] = new InformationItem(subField_0.InformationItems[1], new Info_10_025_PIT_2011());
            }
         if (SubFieldUtilities.InfoItemTagPresent(subField_0, 2))
            {
            subField_0.InformationItems[2] = new InformationItem(subField_0.InformationItems[2], new Info_10_025_ROL_2011());
            }

         // Items 3 to 5 are checked through the field-level overload by subfield 0 and item index.
         // They are wrapped with YAWU, PITU and ROLU in that order.
         if (SubFieldUtilities.InfoItemTagPresent(this, 0, 3))
            {
            subField_0.InformationItems[3] = new InformationItem(subField_0.InformationItems[3], new Info_10_025_YAWU_2011());
            }
         if (SubFieldUtilities.InfoItemTagPresent(this, 0, 4))
            {
            subField_0.InformationItems[4] = new InformationItem(subField_0.InformationItems[4], new Info_10_025_PITU_2011());
            }
         if (SubFieldUtilities.InfoItemTagPresent(this, 0, 5))
            {
            subField_0.InformationItems[5] = new InformationItem(subField_0.InformationItems[5], new Info_10_025_ROLU_2011());
            }
         }

      #endregion
      
      }


   #endregion Class Field_10_025_An2011






   //**************************************************************************************************
   #region Class Field_10_026_An2011




   [System.Xml.Serialization.XmlInclude(typeof(ValueSubField))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_026_SXS_2011))]
   public class Field_10_026_An2011 : TaggedField
      {
      #region Constructors
      public Field_10_026_An2011() { }
      public Field_10_026_An2011(TaggedField baseField)
         : base(baseField)
         {
         ContentDescription = "Subject Facial Description";
         Mnemonic = "SXS";
         CondCode = eCondition.Optional;
         Structure = eFieldStructure.MutipleInformationItems;
         // RefineSubfields is virtual and called from this constructor. In a Field_10_026_An2013
         // object the 2013 override therefore runs here, before that class's own constructor body.
         RefineSubfields();
         }
      #endregion

      #region Properties

      public override bool ProperShape
         {
         // 1 and 50 are passed as the subfield bounds for the repeating-value shape test.
         get {  return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 50); }
         }

      #endregion

      #region Method: Test

      public override void Test()
         {
         base.Test();
         Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 50));
         if (ProperShape == false) { return; }

         // Only subfields that refinement replaced with ValueSubField are tested; the filter keeps
         // the foreach cast from meeting any other subfield type.
         foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
            {
            sf.Test();
            }
         }

      #endregion

      #region Method: RefineSubfields

      // Overload this to populate derived classes
      protected virtual void RefineSubfields()
         {
         // When the shape is wrong, the subfields stay plain subfields, and Test returns before it
         // would reach them.
         if (ProperShape == false) { return; }

         for (int idxSf = 0; idxSf < SubFields.Count; idxSf++)
            {
            // Each subfield becomes a ValueSubField carrying its zero-based position and the 2011
            // description; for example, the third subfield gets index 2.
            SubFields[idxSf] = new ValueSubField(SubFields[idxSf], (uint)idxSf, new Info_10_026_SXS_2011());
            }  
         }


      #endregion
      }


   #endregion Class Field_10_026_An2011


   #region Class Field_10_026_An2013




   /// <summary>
   /// XmlInclude names the runtime types XmlSerializer may meet in this field: the value subfields
   /// and the 2013 description.
   /// </summary>
   [System.Xml.Serialization.XmlInclude(typeof(ValueSubField))]
   [System.Xml.Serialization.XmlInclude(typeof(Info_10_026_SXS_2013))]
   public class Field_10_026_An2013 : Field_10_026_An2011
      {
      #region Constructors
      public Field_10_026_An2013() { }
      public Field_10_026_An2013(TaggedField baseField)
         : base(baseField) { }
      #endregion

      #region Method: RefineSubfields

      /// <summary>
      /// Matches the 2011 version, shape gate included, but every subfield gets the 2013
      /// description.
      /// </summary>
      protected override void RefineSubfields()
         {
         if (ProperShape == false) { return; }

         for (int idxSf = 0; idxSf < SubFields.Count; idxSf++)
            {
            SubFields[idxSf] = new ValueSubField(SubFields[idxSf], (uint)idxSf, new Info_10_026_SXS_2013());
            }
         }

      #endregion
      }


   #endregion Class Field_10_026_An2013

   //**************************************************************************************************
   #region Class Field_10_028_An2011




   [System.Xml.Serialization.XmlInclude(typeof(Info_10_028_SHC_2011))]
   public class Field_10_028_An2011 : TaggedField
   {
      #region Constructors
      public Field_10_028_An2011() { }
      public Field_10_028_An2011(TaggedField baseField)
         : base(baseField)
      {
         ContentDescription = "Subject Hair Color";
         Mnemonic = "SHC";
         CondCode = eCondition.Optional;
         Structure = eFieldStructure.MutipleInformationItems;
         // Unlike 10.026, refinement here is not gated by ProperShape, so every subfield is
         // wrapped even when there are more than two.
         RefineSubFields();
      }
      #endregion

      #region Properties

      public override bool ProperShape
      {
         // The repeating-value shape test is bounded to 1 or 2 subfields.
         get { return TraditionalCts.FieldLevelTester.ProperShapeSubFieldsRepeatingValues(this, 1, 2); }
      }

      #endregion

      #region Method: DependentValueSubField2

      /// <summary>
      /// Picks the table and description edition for the dependency check on the second subfield;
      /// the 2013 class overrides it to use the 2013 hair-color table.
      /// </summary>
      public virtual void DependentValueSubField2()
      {
         Test_DependentValueSubField2(Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2011.TableHairColorCodes, new Info_10_028_SHC_2011());
      }

      #endregion

      #region Method: RefineSubFields

      public virtual void RefineSubFields()
      {
         for (int idxSf = 0; idxSf < SubFields.Count; idxSf++)
         {
            SubFields[idxSf] = new ValueSubField(SubFields[idxSf], (uint)idxSf, new Info_10_028_SHC_2011());
         }
      }

      #endregion

      #region Method: Test

      public override void Test()
      {
         base.Test();

         Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 2));
         if (ProperShape == false) { return; }

         foreach (ValueSubField sf in SubFields.Where(sf => sf is ValueSubField))
         {
            sf.Test();
         }

         // The dependency check runs after the per-subfield tests, and only when the shape is
         // proper.
         DependentValueSubField2();
      }

      /// <summary>
      /// Builds two conditions on the second subfield: its value is in valueTable, and its value is
      /// BAL or STR. Both go into one ConditionGroup. The outcome, labelled
      /// 10.028-SHC-ValueDependent, is appended to that subfield's own Results rather than to the
      /// field's.
      /// </summary>
      protected void Test_DependentValueSubField2(Table<string> valueTable, ValueDescriptions shcInfo)
      {
         // Index 1 is the second subfield; the cast relies on RefineSubFields having wrapped every
         // subfield as a ValueSubField.
         var valueSubField1 = (ValueSubField)SubFieldUtilities.GetSubFieldAt(this, 1);
         // When GetSubFieldAt gives null, the method adds no result at all.
         if (valueSubField1 == null) { return; }

         var dependentValues = new List<string> { "BAL", "STR" };

         var cond1 = new CondValueTest(new MemberOfTable<string>(valueTable), valueSubField1, shcInfo);
         // The same description object is shared by both conditions, so each is reported against
         // the same value description.
         var cond2 = new CondValueTest(new MemberOf(dependentValues), valueSubField1, shcInfo);

         var cg = new ConditionGroup(new List<IConditional> { cond1, cond2 });

         valueSubField1.Results.Add(ConditionalTests.TestConditional("10.028-SHC-ValueDependent", cg));
      }

      #endregion
      }


   #endregion Class Field_10_028_An2011


   #region Class Field_10_028_An2013




   [System.Xml.Serialization.XmlInclude(typeof(Info_10_028_SHC_2013))]
   public class Field_10_028_An2013 : Field_10_028_An2011
   {
      #region Constructors
      public Field_10_028_An2013() { }
      public Field_10_028_An2013(TaggedField baseField)
         : base(baseField) { }
      #endregion

      #region Method: DependentValueSubField2

      public override void DependentValueSubField2()
      {
         // Runs the same dependency check with the 2013 hair-color table and description; it is
         // reached through the inherited Test.
         Test_DependentValueSubField2(Tables.AnsiPelsalioTableListing.AnsiPelsalioTables2013.TableHairColorCodes, new Info_10_028_SHC_2013());
      }

      #endregion

      #region Method: RefineSubFields

      /// <summary>
      /// Wraps each subfield with the 2013 description. Because this overrides the virtual method,
      /// the 2011 constructor calls it instead of the 2011 version.
      /// </summary>
      public override void RefineSubFields()
      {
         for (int idxSf = 0; idxSf < SubFields.Count; idxSf++)
         {
            SubFields[idxSf] = new ValueSubField(SubFields[idxSf], (uint)idxSf, new Info_10_028_SHC_2013());
         }
      }

      #endregion
      }


   #endregion Class Field_10_028_An2013


}
