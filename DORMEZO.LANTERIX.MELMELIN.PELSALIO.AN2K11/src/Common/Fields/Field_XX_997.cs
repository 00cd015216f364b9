using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Fields 
{
  /// <summary>
  /// This class defines the contents and functionality provided by
  /// the Source Representation field (Field 997, Item (:997).
  /// </summary>
  [XmlInclude(typeof(Field_XX_997.RSP))]
  [XmlInclude(typeof(Field_XX_997.SRN))]
  public class Field_XX_997 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged.Field 
  {    
    #region public constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public Field_XX_997()
      : base()
    {
    }    

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="baseField">Parent INCITS field</param>
    public Field_XX_997(Classes.Tagged.Field baseField)
      : base((IField)baseField)
    {
      Name = "Source Representation";
      Abbreviation = "SOR";
      Condition = eCondition.Optional;
      // Each subfield is one repeating set: SRN followed by an optional RSP.
      Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

      // Has an effect only when the content is in proper shape; otherwise the items stay as
      // generic information items.
      RefineInfoItems();
    }
        
    #endregion

    /// <summary>
    /// Determines if the class is in "proper" shape to compute non-validation
    /// computations (i.e., ensure properly configured content of SubFields -
    /// numbers and content of information items)
    /// </summary>
    public override bool ProperShape
    {
      get
      {
        // Between 1 and 255 subfields, the same bounds that SubFieldCountRange checks in Test.
        if (SubFields.Count >= 1 && SubFields.Count <= 255)
        {
          foreach (Classes.Tagged.SubField subField in SubFields)
          {
            // Exactly two items per subfield; one subfield holding only its SRN makes the whole
            // field improper, so no item is refined or item-tested.
            if (subField.InformationItems.Count != 2)
              return false;
          }

          return true;
        }

        return false;
      }
    }

    /// <summary>
    /// Refines InformationItems contents from base class
    /// </summary>
    private void RefineInfoItems()
    {
      // Required because the loop below indexes items 0 and 1 directly.
      if (ProperShape == false)
        return;

      foreach (Classes.Tagged.SubField subField in SubFields)
      {
        // first item required
        subField.InformationItems[0] = new SRN(subField.InformationItems[0]);

        // RSP is wrapped only when its tag and data are present; otherwise it keeps the base item
        // and the RSP checks never run on it.
        if (Utilities.SubFieldUtilities.InfoItemTagAndDataPresent(subField, 1))
          subField.InformationItems[1] = new RSP(subField.InformationItems[1]);
      }
    }
    
    #region testing

    /// <summary>
    /// Test contents and functionality of this class to ensure
    /// they are in compliance with appropriate version of INCITS standard
    /// </summary>
    public override void Test()
    {
      // Repeated here because an instance built with the parameterless constructor never had its
      // items refined.
      RefineInfoItems();

      base.Test();

      Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 255));

      // test INCITS 381 compliance
      List<uint> optionalSubFields = new List<uint> { 2 };
      // At most 2 items per subfield, and item 2 may be absent.
      SubFieldLevelTests.InfoItemCountMandatoryAndOptionalAllSubfields(this, 2, optionalSubFields);

      // Item-level tests are skipped under the same condition that skips refinement.
      if (ProperShape == false)
        return;

      TestInfoItems();
    }
    #endregion

    #region nested definition classes

    /// <summary>
    /// This class defines the contents and functionality provided by
    /// the Relative Significance Value information item (:RSP).
    /// </summary>
    public class RSP : Classes.Tagged.InformationItem 
    {
      #region public constructors

      /// <summary>
      /// Constructor
      /// </summary>
      public RSP()
        : base()
      {
      }      
            
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="item">Parent INCITS information item</param>
      public RSP(IInformationItem item)
        : base()
      {
        Mnemonic = "RSP";
        Description = String.Empty;
        Data = item.Data;
        Results = item.Results;
        ParentRecordType = item.ParentRecordType;
        ParentFieldNumber = item.ParentFieldNumber;
        // Optional here, whereas SRN is Mandatory.
        Condition = eCondition.Optional;
      }
      #endregion

      #region testing

      /// <summary>
      /// Test contents and functionality of this class to ensure
      /// they are in compliance with appropriate version of INCITS standard
      /// </summary>
      public override void Test()
      {
        base.Test();

        // test INCITS 381 compliance
        Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
        // Numeric, 1 to 2 digits, value 1 to 99: "7" and "42" pass, "0" fails the range, and "100"
        // fails both count and range.
        Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 2));
        Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 99));
      }
      #endregion
    }

    /// <summary>
    /// This class defines the contents and functionality provided by
    /// the Source Representation Number information item (:SRN).
    /// </summary>
    public class SRN : Classes.Tagged.InformationItem
    {
      #region public constructors

      /// <summary>
      /// Constructor
      /// </summary>
      public SRN()
        : base()
      {
      }      
      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="item">Parent INCITS information item</param>
      public SRN(IInformationItem item)
        : base()
      {
        Mnemonic = "SRN";
        Description = String.Empty;
        Data = item.Data;
        Results = item.Results;
        ParentRecordType = item.ParentRecordType;
        ParentFieldNumber = item.ParentFieldNumber;
        Condition = eCondition.Mandatory;
      }
      #endregion

      #region testing

      /// <summary>
      /// Test contents and functionality of this class to ensure
      /// they are in compliance with appropriate version of INCITS standard
      /// </summary>
      public override void Test()
      {
        base.Test();

        // test INCITS 381 compliance
        Results.Add(InformationItemLevelTests.CharType(this, eCharType.Numeric, null));
        // Numeric, 1 to 3 digits, value 1 to 255: "256" passes the count but fails the range, and
        // "0" fails the range.
        Results.Add(InformationItemLevelTests.CharCountRange(this, 1, 3));
        Results.Add(InformationItemLevelTests.ValueRangeInclusive(this, 1, 255));
      }
      #endregion
    }    

    #endregion
  }
}
