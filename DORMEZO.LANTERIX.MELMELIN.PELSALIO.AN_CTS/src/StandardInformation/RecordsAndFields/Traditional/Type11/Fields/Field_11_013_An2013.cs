/*
 * Builds and checks the Container field of a Type-11 record, whose first subfield holds up to
 * three tagged items: CONC at position 0, ECON at position 1 and COM at position 2. The copy
 * constructor marks the field as condition-dependent and binds each present item to its
 * description class. Test records an item-count result, stops on a malformed field, and otherwise
 * runs the per-item tests followed by two rules that depend on the CONC value. An ECON item
 * requires CONC to equal "1", and a CONC of "2" requires a COM item.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Records;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    /// <summary>Container (CONT) field.</summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_013_CONC_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_013_ECON_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_013_COM_2013))]
    public class Field_11_013_An2013 : TaggedField
    {
        //################################# CONSTRUCTORS ##################################
        #region CONSTRUCTORS

        public Field_11_013_An2013()
            : base()
        { }
        /// <summary>
        /// Promotes an already parsed generic tagged field. The parameterless constructor above
        /// leaves the items unrefined, for use by XmlSerializer.
        /// </summary>
        public Field_11_013_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Container";
            Mnemonic = "CONT";
            CondCode = eCondition.Dependent;
            Structure = eFieldStructure.MutipleInformationItems;
            // Must run after the base constructor fills SubFields, since it indexes SubFields[0].
            RefineInfoItems();
        }

        #endregion
        //################################# PROPERTIES ####################################
        #region PROPERTIES

        public override bool ProperShape
        {
            // Expects three items. Test relies on this check before reading any item by position.
            get { return TraditionalCts.FieldLevelTester.ProperShapeInfoItems(this, 3u); }
        }

        #endregion
        //################################ METHODS ########################################

        #region METHODS

        public override void Test()
        {
            base.Test();
            // Recorded before the shape gate, so a count result exists even for a malformed field.
            Results.Add(TraditionalCts.FieldLevelTester.InfoItemCountMandatoryAndOptional(this, 3u, new List<uint>() { 2, 3 }));

            // The conditional checks locate CONC, ECON and COM by position, so they run only on a
            // properly shaped field.
            if (!ProperShape)
            { return; }

            TestInfoItems();
            AddTest_ECON_Conditional();
            AddTest_COM_Conditional();

        }

        //##################################################################################################
        //COM
        protected virtual void AddTest_COM_Conditional()
        {
            Info_11_013_CONC_2013 ifd1 = new Info_11_013_CONC_2013();
            Info_11_013_COM_2013 ifd2 = new Info_11_013_COM_2013();
            // The condition is that CONC equals "2". When it holds, COM must be present. For
            // example, CONC "2" with no COM item fails, while CONC "1" with no COM item passes
            // this check.
            ValueTest vt = new Equals("2");
            TraditionalCts.FieldLevelTester.AddTestCondIfValueConstraintThenItemPresent(this, ifd1, vt, ifd2);
        }

        //##################################################################################################
        //ECON
        protected virtual void AddTest_ECON_Conditional()
        {
            Info_11_013_CONC_2013 ifd1 = new Info_11_013_CONC_2013();
            Info_11_013_ECON_2013 ifd2 = new Info_11_013_ECON_2013();
            // The argument order differs from the COM check. Here ECON's presence is the trigger,
            // and CONC must then equal "1". For example, ECON present with CONC "2" fails, and
            // ECON absent imposes nothing on CONC.
            ValueTest vt = new Equals("1");
            TraditionalCts.FieldLevelTester.AddTestCondIfItemPresentThenValueConstraint(this, ifd2, ifd1, vt);
        }

        //##################################################################################################

        protected virtual void RefineInfoItems()
        {
            //11.013 Container
            //For the Container (CONT) field, several existing tagged fields are being reused (ECON) and a new CONC and COM field defined.
            SubField sf = this.SubFields[0];
            // Each slot is rebound only when a tag is present at that index. The two conditional
            // checks depend on CONC staying at position 0, ECON at position 1 and COM at position
            // 2.
            if (SubFieldUtilities.InfoItemTagPresent(sf, 0))
            {//CONC - Container Content Indicator.
                sf.InformationItems[0] = new InformationItem(sf.InformationItems[0], new Info_11_013_CONC_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 1))
            {//ECON - Container Contents (Exterior)
                sf.InformationItems[1] = new InformationItem(sf.InformationItems[1], new Info_11_013_ECON_2013());
            }
            if (SubFieldUtilities.InfoItemTagPresent(sf, 2))
            {//COM-User-defined comments.
                sf.InformationItems[2] = new InformationItem(sf.InformationItems[2], new Info_11_013_COM_2013());
            }
        }


        #endregion
    }
}
