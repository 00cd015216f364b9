using System;
using System.Linq;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Utilities.TraditionalUtils;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
using Result = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes.Result;
using eLevel = DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eLevel;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type10.Fields
{
    /*Field Title: Feature Contours
    Field Number: 10.033
    Field Mnemonic: FEC
    Status: Conditional
    Data Item Type: 2 (Character)
    Predefined Content: Yes
    Repeat Construction: Repeating Fields

    Notes: 
    =====

    1.	This field describes a single, continuous lines that can represent a curve, boundary, 
        or other outline marking an object’s edge (or, area of change) in an image that is 
        associated with that record. The FEC field has a similar layout to the FEA field, 
        which specifies the area enclosed by a feature contour  

    2.	The FEC fields do not follow the traditional structure of; that is, the (n)th 3.	information 
        item of a field appears as the (n)th sub-field in the record. The FEC field consists of one 
        or more sub-fields, with variable number of information items in each. That is, there 
        can be from 1 to 12 FEC sub-fields in the field, and each can contain from 8 to 26 
        information items, depending upon the specific feature that each curve or line marks.  

    3.	The 1st information item in each sub-field indicates the character string for the name of 
        the feature contour that follows separately in each sub-field in the field. For example, 
        “MSE0100LI” for the left iris is the 1st information item in the first FEC sub-field as a 
        type-10 record is displayed   

    4.	The 2nd information item in each sub-field indicates the quantity of data points (i.e., 
        pairs of x- and y-coordinates) in the void of parentheses immediately following the 
        character string for the feature contour name (see Items 3 and 4 in the type-10 example) 

    5.	While the NOP partitions information item value in the tag is technically a pair of 
        numbers, the pairs of numbers are normally displayed in ANSI/PELSALIO files as if they 
        were a single number. In this example, no more than 99 pairs of x- and y-coordinates 
        can be presented, since the “400” presented in the LOGFILE editor is really “40” 
        followed by “0”. For the values after the 2nd sub-field, there can be up to 26 
        (=2+24) items, therefore 12 pairs of x- and y-coordinates  

    6.	The variable 3rd through n-th (up to 26th) information items in each FEC sub-field 
        indicate the x- and y-coordinates for establishing a feature contour in the record's 
        image. The coordinates of the 0,0 origin begin in the upper-left corner of the image, 
        with x-axis values presented first in each of the data pairs 

    7.	The 3rd and following information items contain 12 pairs of coordinates (using IIP
    partition of 2), expressed in the base-64 number system and bounded by parentheses. 
    Commas separate each information item on a given line of a field, but are NOT 
    contained within the field  

        */

    [XmlInclude(typeof(FCC))]
    [XmlInclude(typeof(NOP))]
    [XmlInclude(typeof(HPO))]
    [XmlInclude(typeof(VPO))]
    public class Field_10_033 : TaggedField
    {
        #region Constructors

        /// <summary>
        /// Parameterless constructor for XML deserialization; the information items stay untyped.
        /// </summary>
        public Field_10_033()
            : base() { }

        public Field_10_033(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Feature Contours";
            Mnemonic = "FEC";
            CondCode = eCondition.Dependent;
            // Each subfield is its own contour: a code, a point count, then alternating x and y
            // coordinates.
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            // Typing the items here lets serialization and reporting see FCC, NOP, HPO and VPO
            // rather than plain items.
            RefineInfoItems();
        }

        #endregion Constructors

        #region FieldTests

        public override bool ProperShape
        {
            get 
            {
                // Shape requires 1 to 12 subfields and, in each, an even item count of at least 8,
                // that is code, count and at least three coordinate pairs.
                if (SubFields.Count < 1 || SubFields.Count > 12)
                    return false;

                foreach (SubField subField in SubFields)
                {
                    int nInfoItems = subField.InformationItems.Count;

                    if (nInfoItems < 8 || nInfoItems % 2 != 0)
                        return false;
                }

                return true;
            }
        }
        
        /// <summary>
        /// Replaces the raw items with typed ones; it is skipped on bad shape, since indexes 0 and
        /// 1 and the pairing rely on it.
        /// </summary>
        private void RefineInfoItems()
        {
            if (!ProperShape)
                return;

            foreach (SubField subField in SubFields)
            {
                subField.InformationItems[0] = new FCC(subField.InformationItems[0]);
                // The NOP item bounds the number of points to 3 through 99.
                subField.InformationItems[1] = new NOP(subField.InformationItems[1], 3, 99);

                // Even positions from 2 are x (HPO) and odd positions are y (VPO); for example
                // items 2,3 form the first point and 4,5 the second.
                for (int i = 2; i < subField.InformationItems.Count; i++)
                    subField.InformationItems[i] = i % 2 != 0 ?
                        (InformationItem)new VPO(subField.InformationItems[i]) : new HPO(subField.InformationItems[i]);
            }
        }

        public override void Test()
        {
            // Repeated here because the constructor may have run before the data was present or
            // valid.
            RefineInfoItems();

            base.Test();

            Results.Add(FieldLevelTests.SubFieldCountRange(this, 1, 12));

            // Runs before the shape check so that count mismatches are still reported on malformed
            // contours.
            InfoItemCountAllSubfields();
            
            if(!ProperShape)
                return;

            TestInfoItems();
        }

        /// <summary>
        /// For each subfield, checks that the item count equals 2 + 2 * NOP; with NOP = 5, 12 items
        /// are expected.
        /// </summary>
        public void InfoItemCountAllSubfields()
        {
            foreach (SubField subField in SubFields)
            {
                InformationItem item = SubFieldUtilities.GetInformationItemAt(subField, 1);

                if (!SubFieldUtilities.InfoItemTagAndDataPresent(subField, 1)) // Second information item is the NOP item; contains the count of pairs of integer
                {
                    string missingMessage = String.Format("Count Depends On Missing NOP Value");
                    subField.Results.Add(new Result(eLevel.Field, "10.033-InfoItemCount", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Failed, missingMessage));
                    // Without a NOP value there is nothing to compare, so only this subfield fails
                    // and the loop moves on.
                    continue;
                }

                uint nIPP;
                if (!Library.Ascii.ToNumber(item.Data, out nIPP))
                {
                    Results.Add(new Result(eLevel.Field, "10.033-InfoItemCount", DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Failed, 
                        String.Format("NOP Value Present ({0}) Is Not A Positive Integer", Library.Ascii.ToString(item.Data))));
                    // A non-numeric NOP ends the check for all remaining subfields, and the
                    // failure is recorded on the field rather than the subfield.
                    return;
                }

                int total = subField.InformationItems.Count;
                int nInfoItems = SubFieldUtilities.CountInfoItemsPresent(subField);

                // Fails when any item is empty (total differs from present) or when the present
                // count disagrees with the declared pairs.
                DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult result = (total != nInfoItems) || ((2 + 2 * nIPP) != nInfoItems) ?
                    DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Failed : DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations.eResult.Succeeded;

                // Reports the larger of the two counts, so empty trailing items show in the
                // message.
                string message = String.Format("{0} Equals 2 + 2 * number of pairs ({1})", 
                    (total > nInfoItems) ? total : nInfoItems, nIPP);

                subField.Results.Add(new Result(eLevel.Field, "10.033-InfoItemCount", result, message));
            }
        }

        #endregion FieldTests

        #region NestedClasses

        /// <summary>
        /// Feature contour code, the first item of each FEC subfield.
        /// </summary>
        public class FCC : InformationItem
        {
            #region Constructors

            public FCC() : base() { }

            public FCC(InformationItem item)
            {
                Mnemonic = "FCC";
                ContentDescription = "feature contour code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                CondCode = eCondition.Mandatory;
            }

            #endregion Constructors

            #region Tests

            public override void Test()
            {
                base.Test();

                Results.Add(Tests.Traditional.InformationItemLevelTests.CharType(this, eCharType.Alpha, null));
                // The code must be 4 to 14 alphabetic characters and appear in Table18.
                Results.Add(Tests.Traditional.InformationItemLevelTests.CharCountRange(this, 4, 14));
                Results.Add(Tests.Traditional.InformationItemLevelTests.ValueMemberOfTable<string>(
                    this, AnsiPelsalioTables_2011.Table18));
            }

            #endregion Tests
        }

        #endregion NestedClasses
    }
}
