/*
 * Turns a generic tagged field into the "STR" field, where each subfield holds a fixed set of
 * fifteen information items. The copying constructor sets the field's metadata, then
 * RefineInfoItems swaps each item for one that carries its own value description, chosen by
 * position. Test runs the base checks and the subfield and item count checks, then stops if
 * ProperShape is false. Only fields of the proper shape go on to the item tests and to the two
 * virtual methods that add tests linking items within a subfield.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.InfoItems;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type18.Fields
{
  /// <summary>
  /// Container for Autosomal STR, X-STR and Y-STR.
  /// </summary>
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_LAI_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_DST_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_DLR_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_ALL_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_ECR_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_PCDT_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_KDS_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_016_AL2_An2011))]
  [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_016_AL3_An2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_BID_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(InfoItem_18_016_AL1_An2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_LCR_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_KID_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_KNM_2011))]
  [System.Xml.Serialization.XmlInclude(typeof(DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type18.Info_18_016_KMF_2011))]
  public class Field_18_016_STR_An2011 : TaggedField
  {
    /// <summary>
    /// Default constructor.
    /// </summary>
    public Field_18_016_STR_An2011()
      : base()
    {
    }

    /// <summary>
    /// Copying constructor. 
    /// Does not make exact copy -
    /// primarily meant to redistribute fields into specific field classes from generic classes.
    /// </summary>
    /// <param name="baseField">
    /// TaggedField which serves as the basis for the specific field class.
    /// </param>
    public Field_18_016_STR_An2011( TaggedField baseField )
      : base( baseField )
    {
      // These values replace whatever the base copy brought in, so every field built from a
      // generic one reports this description, mnemonic, condition and structure.
      ContentDescription = "Autosomal STR, X-STR and Y-STR";
      Mnemonic = "STR";
      // The condition is Dependent rather than Mandatory, unlike the single-valued fields beside
      // this one.
      CondCode = eCondition.Dependent;
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

      // This must run after the base constructor has copied the subfields; with no subfields the
      // loop does nothing.
      RefineInfoItems(  );
    }

    /// <summary>
    /// Do the content and structure of this Field meet the requirements for its field type.
    /// </summary>
    public override bool ProperShape
    {
      // The shape rule needs at least one subfield, and every subfield must hold exactly 15 items.
      get
      {
        // The count check comes first because All on an empty list returns true. Without it a
        // field with no subfields would pass. For example, subfields holding 15 and 14 items give
        // false, and so does a field with zero subfields.
        return SubFields.Count >= 1 && SubFields.All( sf => sf.InformationItems.Count == 15 );
      }
    }
    #region Method

    /// <summary>
    /// Transform generic information items to value describable information items.
    /// </summary>
    protected void RefineInfoItems(  )
    {
      // Each subfield is refined on its own. Positions 0 to 14 map in order to DST, DLR, ALL, LAI,
      // PCDT, AL1, AL2, AL3, BID, ECR, LCR, KID, KNM, KMF and KDS.
      foreach ( SubField sf in SubFields )
      {
        // Each replacement is guarded by InfoItemTagPresent. A position that fails the check keeps
        // its generic item.
        if ( sf.InfoItemTagPresent( 0 ) )
        {
          sf.InformationItems[0] = new InformationItem( sf.InformationItems[0], new Info_18_016_DST_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 1 ) )
        {
          sf.InformationItems[1] = new InformationItem( sf.InformationItems[1], new Info_18_016_DLR_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 2 ) )
        {
          sf.InformationItems[2] = new InformationItem( sf.InformationItems[2], new Info_18_016_ALL_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 3 ) )
        {
          sf.InformationItems[3] = new InformationItem( sf.InformationItems[3], new Info_18_016_LAI_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 4 ) )
        {
          sf.InformationItems[4] = new InformationItem( sf.InformationItems[4], new Info_18_016_PCDT_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 5 ) )
        {
          // Positions 5 to 7 use dedicated InfoItem subclasses that take only the old item. The
          // other positions wrap the old item together with a new description object.
          sf.InformationItems[5] = new InfoItem_18_016_AL1_An2011( sf.InformationItems[5] );
        }
        if ( sf.InfoItemTagPresent( 6 ) )
        {
          sf.InformationItems[6] = new InfoItem_18_016_AL2_An2011( sf.InformationItems[6] );
        }
        if ( sf.InfoItemTagPresent( 7 ) )
        {
          sf.InformationItems[7] = new InfoItem_18_016_AL3_An2011( sf.InformationItems[7] );
        }
        if ( sf.InfoItemTagPresent( 8 ) )
        {
          sf.InformationItems[8] = new InformationItem( sf.InformationItems[8], new Info_18_016_BID_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 9 ) )
        {
          sf.InformationItems[9] = new InformationItem( sf.InformationItems[9], new Info_18_016_ECR_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 10 ) )
        {
          sf.InformationItems[10] = new InformationItem( sf.InformationItems[10], new Info_18_016_LCR_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 11 ) )
        {
          sf.InformationItems[11] = new InformationItem( sf.InformationItems[11], new Info_18_016_KID_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 12 ) )
        {
          sf.InformationItems[12] = new InformationItem( sf.InformationItems[12], new Info_18_016_KNM_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 13 ) )
        {
          sf.InformationItems[13] = new InformationItem( sf.InformationItems[13], new Info_18_016_KMF_2011(  ) );
        }
        if ( sf.InfoItemTagPresent( 14 ) )
        {
          sf.InformationItems[14] = new InformationItem( sf.InformationItems[14], new Info_18_016_KDS_2011(  ) );
        }
      }
    }
    #endregion

    #region Methods: Test

    /// <summary>
    /// Test this Field for proper context in the Package.
    /// </summary>
    public override void Test(  )
    {
      // The base tests run first, so their results come ahead of the ones this method adds.
      base.Test(  );

      // A field with zero subfields fails here, but the test still goes on to the item count check
      // below.
      this.Results.Add( FieldLevelTester.SubFieldCountGreaterThanEqual( this, 1u ) );

      // The count 15 and the list of numbers 6 to 15, with 12 left out, are passed for every
      // subfield. Unlike the call above, its return value is not added to Results here.
      SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields( this, 15,
        new List<UInt32>
        { 
           6,  7,  8,  9, 
          10, 11, 13, 14, 15
       }, 0 );

      // Returning early keeps the positional item tests and dependency tests away from subfields
      // that lack some of the 15 items.
      if (!ProperShape)
        return;

      TestInfoItems(  );

      // Both dependency methods are protected virtual, so a derived field can change or drop these
      // cross-item tests.
      AddTest_Depedent_Alleles(  );
      AddTest_DepedentOnKID(  );
    }

    /// <summary>
    /// Create version-specific tests that check constraints between info items.
    /// </summary>
    protected virtual void AddTest_Depedent_Alleles(  )
    {
      // These new description objects only name which items the tester should look at in each
      // subfield.
      Info_18_016_AL1_2011 ii1 = new Info_18_016_AL1_2011(  );
      Info_18_016_AL2_2011 ii2 = new Info_18_016_AL2_2011(  );
      Info_18_016_AL3_2011 ii3 = new Info_18_016_AL3_2011(  );
      Info_18_016_ALL_2011 ii4 = new Info_18_016_ALL_2011(  );


      foreach ( SubField sf in this.SubFields )
      {
        // A new Equals constraint on the value "1" is made for each subfield, so no instance is
        // shared between subfields.
        StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals vc1 =
          new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals( "1", false );

        // Each allele item, AL1, AL2 and AL3, is paired with ALL and the "1" constraint. Only the
        // AL1 call passes true as its fifth argument.
        SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint( sf, ii1, ii4, vc1, true, false );
        SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint( sf, ii2, ii4, vc1, false, false );
        SubFieldLevelTester.AddTestCondIfItemPresentThenValueConstraint( sf, ii3, ii4, vc1, false, false );

        // These presence checks tie AL2 to AL1 and AL3 to AL1. The check after them ties AL3 to
        // AL2, so the three allele items form a chain.
        SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent( sf, ii2, ii1, false );
        SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent( sf, ii3, ii1, false );

        SubFieldLevelTester.AddTestCondIfItemPresentThenItemPresent( sf, ii3, ii2, false );
      }
    }

    /// <summary>
    /// Create version-specific tests that check constraints between info items.
    /// </summary>
    protected virtual void AddTest_DepedentOnKID(  )
    {
      // KID is the controlling item, and KNM, KMF and KDS are the items whose presence it governs.
      Info_18_016_KNM_2011 ii1 = new Info_18_016_KNM_2011(  );
      Info_18_016_KMF_2011 ii2 = new Info_18_016_KMF_2011(  );
      Info_18_016_KDS_2011 ii3 = new Info_18_016_KDS_2011(  );
      Info_18_016_KID_2011 ii4 = new Info_18_016_KID_2011(  );


      foreach ( SubField sf in this.SubFields )
      {
        // This constraint compares KID's value with "0". A new instance is made for each subfield.
        StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals vc1 =
          new StandardInformation.ValueDescriptions.ValueConstraints.ValueTests.Equals( "0", false );

        // Each of KNM, KMF and KDS gets its own test, so when KID matches the constraint, each
        // missing item shows up as a separate result.
        SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent( sf, ii4, vc1, ii1, false, false );
        SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent( sf, ii4, vc1, ii2, false, false );
        SubFieldLevelTester.AddTestCondIfValueConstraintThenItemPresent( sf, ii4, vc1, ii3, false, false );
      }
    }
    #endregion
  }
}
