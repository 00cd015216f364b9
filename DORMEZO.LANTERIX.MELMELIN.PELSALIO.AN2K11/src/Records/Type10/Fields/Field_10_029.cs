/*
 * Facial feature points field of a type 10 record, made of 1 to 88 subfields that each hold
 * exactly four information items. When every subfield fits, the constructor types the items in
 * order as FPT, FPC, HCX and HCY. Test records the subfield-count result and then runs the item
 * checks only for a correct shape.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Classes.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Common.Tests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Interfaces;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN2K11.Records.Type10.Fields
{
    [XmlInclude (typeof (FPT))]
    [XmlInclude (typeof (HCX))]
    [XmlInclude (typeof (HCY))]
    [XmlInclude (typeof (FPC))]
    public class Field_10_029 : Field
    {
        #region constructors

        public Field_10_029 ()
        {
        }

        public Field_10_029 (Field baseField) : base (baseField)
        {
            Name = "2D Facial Feature Points";
            Abbreviation = "FFP";
            Condition = eCondition.Dependent;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems; // 9.10.18 : 9

            RefineInfoItems ();
        }

        #endregion

        #region methods

        /// <summary>
        /// An empty list or one with more than 88 subfields fails, and so does any single subfield
        /// without exactly four items: with counts 4, 4 and 5 the loop returns false at the third.
        /// </summary>
        public override bool ProperShape
        {
            get
            {
                if (SubFields.Count >= 1 && SubFields.Count <= 88)
                {
                    foreach (SubField sf in SubFields)
                    {
                        int items = sf.InformationItems.Count;

                        if (items != 4)
                            return false;
                    }

                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Because the shape check covers every subfield, one malformed subfield leaves all of them
        /// as generic items.
        /// </summary>
        private void RefineInfoItems ()
        {
            if (ProperShape == false)
                return;

            foreach (SubField sf in SubFields)
            {
                sf.InformationItems[0] = new FPT (sf.InformationItems[0]); // 1st : 2 char alpha string, NOT code // (2.2.2, 3.1.1)
                sf.InformationItems[1] = new FPC (sf.InformationItems[1]); // 2nd : 4 char alphanumeric string, NOT code // (2.2.2, 3.1.2)
                sf.InformationItems[2] = new HCX (sf.InformationItems[2]); // 3rd : 1-6 char numeric value // (2.2.2, 3.1.3)
                sf.InformationItems[3] = new HCY (sf.InformationItems[3]); // 4th : 1-6 char numeric value // (2.2.2, 3.1.4)
            }
        }

        #endregion

        #region tests

        /// <summary>
        /// This method does not refine, so a field created with the parameterless constructor is
        /// tested with whatever items it already holds.
        /// </summary>
        public override void Test ()
        {
            base.Test ();

            Results.Add (FieldLevelTests.SubFieldCountRange (this, 1, 88));
            SubFieldLevelTests.InfoItemCountMandatoryAllSubfields (this, 4);

            if (!ProperShape)
                return;

            TestInfoItems ();
        }

        #endregion
    }
}
