/*
 * Turns a generic tagged field into the optional FMD field of a Type-9 record. Each subfield
 * carries one set of six information items, and the field may hold from 1 to 9999 subfields. The
 * copy constructor sets the metadata and then calls RefineInfoItems, which wraps each of the six
 * items with a value description. Test records a subfield-count result, runs a per-subfield check
 * for six items, and tests the items only when ProperShape holds. RefineInfoItems is virtual and
 * is overridden by the 2013 variant of this field.
 */
using System;
using System.Linq;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09;
using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type09.Fields.INCITS378
{
    /// <summary>
    /// Registers all six value-description types that RefineInfoItems assigns, so XmlSerializer can
    /// handle them.
    /// </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MAV_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MAN_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MXC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_MYC_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_M1M_2011))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_09_137_QOM_2011))]
    public class Field_09_137_FMD_An2011 : TaggedField
    {
        /// <summary>
        /// Empty constructor for xml serialization...
        /// </summary>
        public Field_09_137_FMD_An2011() { }

        /// <summary>
        /// Copy constructor for creating polymorphic instance of this object...
        /// </summary>
        /// <param name="baseField">Object from which to create polymorphic instance</param>
        public Field_09_137_FMD_An2011(TaggedField baseField)
            : base(baseField)
        {
            this.ContentDescription = "M1 Finger Minutiae Data";
            this.Mnemonic = "FMD";
            this.Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            this.CondCode = eCondition.Optional;

            // This is a virtual call made from a constructor. On a derived instance such as the
            // 2013 variant, the override runs here, before that derived constructor's body.
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // The range is inclusive and each subfield needs exactly six items; 10000
                // subfields, or any subfield with five items, makes this false.
                return this.SubFields.Count >= 1  && this.SubFields.Count <= 9999 && this.SubFields.ToList().All(sf => sf.InformationItems.Count == 6);
            }
        }


        /// <summary>
        /// Determines if CTS content exists pertaining to this field object
        /// </summary>
        public override void Test()
        {
            // The base checks, the 1 to 9999 count result and the six-item check all run before
            // the shape test, so they report even when item testing is skipped.
            base.Test();

            //Field level restrictions
            this.Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 9999));

            //sub-field restrictions
            SubFieldLevelTester.InfoItemCountMandatoryAllSubfields(this, 6);
            
            // if a bin is not a proper type/subtype
            if (!ProperShape)
                return;

            //test information items
            this.TestInfoItems();
        }

        /// <summary>
        /// Maps index 0 to MAN, 1 to MXC, 2 to MYC, 3 to MAV, 4 to M1M and 5 to QOM, skipping any
        /// index whose tag is absent. The 2013 override does not call this version, so it repeats
        /// every index itself.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
            foreach (var subField in this.SubFields.ToList())
            {
                if (SubFieldUtilities.InfoItemTagPresent(subField, 0))
                    subField.InformationItems[0] = new InformationItem(subField.InformationItems[0], new Info_09_137_MAN_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 1))
                    subField.InformationItems[1] = new InformationItem(subField.InformationItems[1], new Info_09_137_MXC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 2))
                    subField.InformationItems[2] = new InformationItem(subField.InformationItems[2], new Info_09_137_MYC_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 3))
                    subField.InformationItems[3] = new InformationItem(subField.InformationItems[3], new Info_09_137_MAV_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 4))
                    subField.InformationItems[4] = new InformationItem(subField.InformationItems[4], new Info_09_137_M1M_2011());
                if (SubFieldUtilities.InfoItemTagPresent(subField, 5))
                    subField.InformationItems[5] = new InformationItem(subField.InformationItems[5], new Info_09_137_QOM_2011());
            }
        }
    }
}
