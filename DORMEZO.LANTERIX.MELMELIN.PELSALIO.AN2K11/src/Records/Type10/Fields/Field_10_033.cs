/*
 * Defines a dependent field whose subfields each hold a code, a count and then pairs of items, and
 * validates them. Once the shape holds (1 to 12 subfields, each with an even count of at least 8
 * items), RefineInfoItems replaces each generic item with a typed wrapper chosen by position. This
 * happens in the constructor and again at the start of Test. Test then adds the subfield-count
 * result, checks in every subfield that the item count equals 2 + 2 times the number in item 1,
 * and runs the typed item tests only on a proper shape.
 */
using System.Linq;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Utilities;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    /// <summary>
    /// Lets XmlSerializer handle the typed item wrappers that replace the generic items.
    /// </summary>
    [XmlInclude( typeof( FCC ) )]
    [XmlInclude( typeof( VPO ) )]
    [XmlInclude( typeof( NOP ) )]
    [XmlInclude( typeof( HPO ) )]
    public class Field_10_033 : Field
    {
        public Field_10_033() { }

        public Field_10_033( Field baseField )
            : base( baseField )
        {
            Name = "Feature Contours";
            Abbreviation = "FEC";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;

            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // must have 1 to 12
                // must have at least 8 info items
                // total number in each subfield must be a positive even number

                bool success = ( SubFields.Count >= 1 ) && ( SubFields.Count <= 12 );

                if ( success )
                {
                    int count;
                    foreach ( SubField sf in SubFields )
                    {
                        count = sf.InformationItems.Count;
                        // Example: 8 or 10 items pass, while 6, 7 or 9 fail.
                        if ( ( count < 8 ) || ( count % 2 != 0 ) )
                        {
                            success = false;
                            break;
                        }
                    }
                }

                return success;
            }
        }

        private void RefineInfoItems()
        {
            // Wrapping reads items 0 and 1 and walks the rest in pairs, so it is skipped unless
            // every subfield has the proper shape.
            if ( !ProperShape ) return;

            int i;

            foreach ( SubField sf in SubFields )
            {
                sf.InformationItems[0] = new FCC( sf.InformationItems[0] );
                sf.InformationItems[1] = new NOP( sf.InformationItems[1], 3, 99 );

                for ( i = 2; i < sf.InformationItems.Count; i++ )
                {
                    // Odd positions get VPO and even ones HPO, so an 8-item subfield becomes FCC,
                    // NOP, then HPO, VPO three times.
                    sf.InformationItems[i] = ( i % 2 != 0 ) ? new VPO( sf.InformationItems[i] ) : (InformationItem)new HPO( sf.InformationItems[i] );
                }
            }
        }

        public override void Test()
        {
            // do the refinement of the info items
            RefineInfoItems();

            // do the standard tests
            base.Test();

            // number of subfields must be between 1 and 12
            Results.Add( FieldLevelTests.SubFieldCountRange( this, 1, 12 ) );

            // Runs whatever the shape, so a wrong count is still reported for each subfield.
            InfoItemCountAllSubfields();

            // The typed item tests depend on the wrapping, which only happened on a proper shape.
            if ( !ProperShape ) return;

            // call the inherited method that tests all of its info items and subfields
            TestInfoItems();
        }

        /// <summary>
        /// Each subfield gets one result: it is Ok only when every item is present and the count
        /// equals 2 + 2 times the numeric value of item 1.
        /// </summary>
        private void InfoItemCountAllSubfields()
        {
            InformationItem info;
            string message;
            uint convertedValue;
            int actualCount; int expectedCount;
            eResult result;

            foreach ( SubField sf in SubFields )
            {
                // get the second info item which defines the number of pairs of info items to expect
                info = SubFieldUtilities.GetInformationItemAt( sf, 1 );

                // make sure the required info item is there
                if ( !SubFieldUtilities.InfoItemTagAndDataPresent( sf, 1 ) )
                {
                    message = string.Format( "Count Depends On Missing NOP Value" );
                    sf.Results.Add( new Result( eLevel.L1, "10.033-InfoItemCount", eResult.Error, message ) );
                    // A subfield without item 1's tag and data gets an Error and no count check.
                    continue; // to next sf in init
                }

                // get the number of pairs defined in the second info item
                convertedValue = Ascii.ToNumber(info.Data);

                // perform the test
                actualCount = sf.InformationItems.Count;
                // Comparing this with the raw count makes any item not counted as present fail the
                // check.
                expectedCount = SubFieldUtilities.CountInfoItemsPresent( sf );
                // Example: an item 1 of "3" with 8 items all present gives Ok, while "4" with the
                // same 8 items gives Error, reported as "8 Equals 2 + 2 * number of pairs (4)".
                result = ( actualCount == expectedCount && ( 2 + ( 2 * convertedValue ) == expectedCount ) ) ? eResult.Ok : eResult.Error;

                // build the message
                message = string.Format( "{0} Equals 2 + 2 * number of pairs ({1})", ( actualCount > expectedCount ) ? actualCount : expectedCount, convertedValue );

                // add result to subfield
                sf.Results.Add( new Result( eLevel.L1, "10.033-InfoItemCount", result, message ) );
            }
        }

        /// <summary>
        /// Wrapper for item 0 that keeps the wrapped item's data, results and parent location and
        /// marks it mandatory.
        /// </summary>
        public class FCC : InformationItem
        {
            public FCC() { }

            public FCC( IInformationItem item )
            {
                Mnemonic = "FCC";
                Description = "feature contour code";
                Data = item.Data;
                Results = item.Results;
                ParentRecordType = item.ParentRecordType;
                ParentFieldNumber = item.ParentFieldNumber;
                Condition = eCondition.Mandatory;
            }

            public override void Test()
            {
                // do the standard test
                base.Test();

                // Item 0 must be alphabetic, fall within the character-count range 4 to 14, and be
                // a member of Table18.
                Results.Add( InformationItemLevelTests.CharType( this, eCharType.Alpha, null ) );
                Results.Add( InformationItemLevelTests.CharCountRange( this, 4, 14 ) );
                Results.Add( InformationItemLevelTests.ValueMemberOfTable( this, Common.Tables.Table18 ) );
            }
        }
    }
}
