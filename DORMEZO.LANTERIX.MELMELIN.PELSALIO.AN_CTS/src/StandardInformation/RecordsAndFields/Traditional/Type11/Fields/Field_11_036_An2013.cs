/*
 * Wraps a generic tagged field as the vocal segment content description field and checks it, with
 * each subfield expected to hold nine tagged information items. The copying constructor sets the
 * field's metadata, then calls RefineInfoItems to swap each present item for a typed
 * InformationItem chosen by its position. Test runs the base checks and the count checks first. It
 * stops there unless ProperShape holds. Only then does it run the item tests and three conditional
 * checks, each of which pairs two item kinds within every subfield.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
   /// <summary>
   /// These attributes let XmlSerializer recognise the listed info types when it meets them where a
   /// base type is declared.
   /// </summary>
   [XmlInclude(typeof(Info_11_036_PTT_2013))]
   [XmlInclude(typeof(Info_11_036_TLG_2013))]
   [XmlInclude(typeof(Info_11_036_COM_2013))]
   [XmlInclude(typeof(Info_11_036_LNG_2013))]
   [XmlInclude(typeof(Info_11_036_PTC_2013))]
   [XmlInclude(typeof(Info_11_036_TLT_2013))]
   [XmlInclude(typeof(Info_11_036_SIL_2013))]
   [XmlInclude(typeof(Info_11_036_TRN_2013))]
   [XmlInclude(typeof(Info_11_036_TAC_2013))]
   public class Field_11_036_An2013 : TaggedField
   {
      /// <summary>
      /// XmlSerializer needs a public parameterless constructor; this one sets no metadata and
      /// refines no items.
      /// </summary>
      public Field_11_036_An2013()
      {
      }

      public Field_11_036_An2013(TaggedField baseField) : base(baseField)
      {
         ContentDescription = "Vocal Segment Content Description";
         Mnemonic = "VSCD";
         CondCode = eCondition.Optional;
         Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
         // Runs after the base constructor has copied the subfields, so there are items to refine.
         RefineInfoItems();
      }

      /// <summary>
      /// True only when there are 1 to 600000 subfields and every subfield has exactly nine items;
      /// a single subfield with eight items makes it false.
      /// </summary>
      public override bool ProperShape =>
         SubFields.Count >= 1 && SubFields.Count <= 600000 &&
         SubFields.ToList().All(sf => sf.InformationItems.Count == 9);

      public override void Test()
      {
         base.Test();
         Results.Add(TraditionalCts.FieldLevelTester.SubFieldCountRange(this, 1, 600000));
         // Checks every subfield against a count of nine, passing item numbers 2 through 9; number
         // 1 is left out of the list.
         TraditionalCts.SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 9, new List<uint>
         {
            2, 3, 4, 5,
            6, 7, 8, 9
         }, 1);
         // The later tests address items by position, so they are skipped when the shape is wrong
         // rather than run against misaligned items.
         if (!ProperShape)
         {
            return;
         }

         TestInfoItems();
         AddTestConditionalTrn();
         AddTestConditionalPtc();
         AddTestConditionalTlg();
      }

      /// <summary>
      /// For every subfield, passes PTC as the first item and PTT as the second, with the flag set
      /// to false.
      /// </summary>
      protected virtual void AddTestConditionalPtc()
      {
         foreach (var subField in SubFields.ToList())
         {
            TraditionalCts.SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(subField,
               new Info_11_036_PTC_2013(), new Info_11_036_PTT_2013(), false);
         }
      }

      /// <summary>
      /// Same pattern as the PTC check, pairing TLG first with TLT second.
      /// </summary>
      protected virtual void AddTestConditionalTlg()
      {
         foreach (var subField in SubFields.ToList())
         {
            TraditionalCts.SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(subField,
               new Info_11_036_TLG_2013(), new Info_11_036_TLT_2013(), false);
         }
      }

      /// <summary>
      /// The pair order is LNG then TRN, which is the reverse of their positions in RefineInfoItems
      /// (TRN at index 1, LNG at 2).
      /// </summary>
      protected virtual void AddTestConditionalTrn()
      {
         foreach (var subField in SubFields.ToList())
         {
            TraditionalCts.SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent(subField,
               new Info_11_036_LNG_2013(), new Info_11_036_TRN_2013(), false);
         }
      }

      /// <summary>
      ///    Refine's the base field's information items to the correct InformationItem's with a value description.
      /// </summary>
      protected virtual void RefineInfoItems()
      {
         // ToList iterates over a copy of the subfield sequence, while items are replaced in place
         // inside each subfield.
         foreach (var subField in SubFields.ToList())
         {
            // Each index from 0 to 8 is checked on its own, so an item whose tag is absent stays
            // as the raw base item. The mapping is 0 SIL, 1 TRN, 2 LNG, 3 PTT, 4 PTC, 5 TLT, 6
            // TLG, 7 COM, 8 TAC.
            if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
            {
               subField.InformationItems[0] = new InformationItem(subField.InformationItems[0],
                  new Info_11_036_SIL_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
            {
               subField.InformationItems[1] = new InformationItem(subField.InformationItems[1],
                  new Info_11_036_TRN_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
            {
               subField.InformationItems[2] = new InformationItem(subField.InformationItems[2],
                  new Info_11_036_LNG_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
            {
               subField.InformationItems[3] = new InformationItem(subField.InformationItems[3],
                  new Info_11_036_PTT_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
            {
               subField.InformationItems[4] = new InformationItem(subField.InformationItems[4],
                  new Info_11_036_PTC_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
            {
               subField.InformationItems[5] = new InformationItem(subField.InformationItems[5],
                  new Info_11_036_TLT_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 6))
            {
               subField.InformationItems[6] = new InformationItem(subField.InformationItems[6],
                  new Info_11_036_TLG_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 7))
            {
               subField.InformationItems[7] = new InformationItem(subField.InformationItems[7],
                  new Info_11_036_COM_2013());
            }

            if (SubFieldUtilities.InfoItemTagPresent(subField, 8))
            {
               // Index 8 is the ninth and last position, matching the count of nine that
               // ProperShape requires.
               subField.InformationItems[8] = new InformationItem(subField.InformationItems[8],
                  new Info_11_036_TAC_2013());
            }
         }
      }
   }
}
