namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type11;

    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.InfoItems;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Interfaces;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

    // Library_AN
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.TraditionalCts;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Conditionals;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11;
    using InformationItem = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged.InformationItem;

    /// <summary>
    /// Stores the traditional-format field 011.028 data in the ANSI/PELSALIO LANTERIX.
    /// <para>Section: 5.11.2.2.Other Content Diary (OCD)</para>
    /// <para>Mnemonic: OCD</para>
    /// <para>Field Name: Other Content Diary</para>
    /// <para>Field Number: 011.028 </para>
    /// <para>Field Description: This field records the non-time-related information about a physical and/or electronic audio-video (AV) recording
    /// that can vary from one view to another of the video recording. Each record contains a separate and complete entry for each change in content,
    /// ending with a marker indicating “End of View”.
    /// </para>
    /// <para> Field Condition: Optional (either 028.028 or 028.030 is required) </para> </summary>
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_COM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_TMD_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_TCOM_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_END_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_SID_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_TRK_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_RST_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(Info_11_028_RET_2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_TDT_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_TST_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_TET_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_ORD_An2013))]
    [System.Xml.Serialization.XmlInclude(typeof(InfoItem_11_028_SRT_An2013))]
    public class Field_11_028_An2013 : TaggedField
    {
        /// <summary>
        /// This constructor sets no mnemonic or condition and does not call RefineInfoItems.
        /// </summary>
        public Field_11_028_An2013() //NOTE!!! To be able to serialize/deserialize a class an explicit parameterless c-tor is required!
        {
        }

        public Field_11_028_An2013(TaggedField baseField)
            : base(baseField)
        {
            ContentDescription = "Other Content Diary";
            Mnemonic = "OCD";
            CondCode = eCondition.Optional;
            Structure = eFieldStructure.SubFieldsRepeatingSetsOfInformationItems;
            // ReSharper disable DoNotCallOverridableMethodsInConstructor
            RefineInfoItems();
        }

        public override bool ProperShape
        {
            get
            {
                // These limits must stay the same as those passed to SubFieldCountRange in Test. A
                // field with no subfields is never properly shaped.
                return SubFields.Count >= 1 && SubFields.Count <= 600000 &&
                       SubFields.ToList().All(sf => sf.InformationItems.Count == 13);
            }
        }


        /// <summary>
        /// execute base test and then add the subfield count, information item count and RET value tests.
        /// </summary>
        public override void Test()
        {
            // The base tests run first, so their results come before the count and value results
            // in Results.
            base.Test();
            Results.Add(FieldLevelTester.SubFieldCountRange(this, 1, 600000));
            // The list counts positions from 1 (13 is the last of 13 items), while
            // InformationItems and GetInformationItemAt count from 0.
            SubFieldLevelTester.InfoItemCountMandatoryAndOptionalAllSubfields(this, 13, new List<uint> {2, 5, 6, 7, 8, 9, 10, 11, 12, 13});
            // Items 2 and 3 are fetched by position below, so the value comparison and per-item
            // tests run only when every subfield has exactly 13 items and the subfield count is in
            // range. Otherwise the count tests above are the only ones reported.
            if (!ProperShape)
                return;
            AddTestDependent_RET_Value();
            
            // test the information items of the subfields.
            TestInfoItems();
        }

        /// <summary>
        /// Adds a value-dependent conditional test comparing the RET value with the RST value of each subfield.
        /// </summary>
        protected virtual void AddTestDependent_RET_Value()
        {
            InformationItem orb, orbTmd;
            // The loop reads a copy of the list, so changes to SubFields during the loop do not
            // affect it.
            foreach (var sf in SubFields.ToList())
            {
                orb = // subfield: 11.028.x.3 RST: Relative Start Time (28:3)
                    sf.GetInformationItemAt<InformationItem>(2);

                orbTmd = // subfield: 11.028.x.4 RET: Relative End Time (28:4)
                    sf.GetInformationItemAt<InformationItem>(3);
                // A subfield without RET gets no start/end comparison.
                if (orbTmd == null) continue;

                var conditionalName = orbTmd.TestNameFormat("Value-Dependent", null);
                IConditional comparator =
                    new CondVcValueCompare(orbTmd, orb, 1, false, false, false);
                // The result is stored on the RET item, so a mismatch is reported against RET
                // rather than the field.
                orbTmd.Results.Add(ConditionalTests.TestConditional(conditionalName, comparator));
            }
        }

        /// <summary>
        /// Each position gets its typed wrapper only when its tag is present. Absent items stay as
        /// they are, so code reading them must expect the untyped item. A wrapper type added here
        /// also needs an XmlInclude on the class so the field still serializes.
        /// </summary>
        protected virtual void RefineInfoItems()
        {
                // ReSharper disable once LoopCanBeConvertedToQuery
                foreach (var sf in SubFields.ToList())
                {
                    if (sf.InfoItemTagPresent(0)) // SID: Subfield Identification Number (28:1)
                        sf.InformationItems[0] = // 11.028.x.1, SID: Subfield Identification Number (28:1)
                            new InformationItem(sf.InformationItems[0], new Info_11_028_SID_2013());

                    if (sf.InfoItemTagPresent(1)) // TRK: Track Number (28:2)
                        sf.InformationItems[1] = // 11.028.x.2
                            new InformationItem(sf.InformationItems[1], new Info_11_028_TRK_2013());

                    if (sf.InfoItemTagPresent(2)) // RST: Relative Start Time (28:3)
                        sf.InformationItems[2] = // 11.028.x.3
                            new InformationItem(sf.InformationItems[2], new Info_11_028_RST_2013());

                    if (sf.InfoItemTagPresent(3)) // RET: Relative End Time (28:4)
                        sf.InformationItems[3] =  // 11.028.x.4
                            new InformationItem(sf.InformationItems[3], new Info_11_028_RET_2013());

                    if (sf.InfoItemTagPresent(4)) // COM: Other Content Description Text Field (28:5)
                        sf.InformationItems[4] =  // 11.028.x.5
                            new InformationItem(sf.InformationItems[4], new Info_11_028_COM_2013());

                    if (sf.InfoItemTagPresent(5)) // TDT:   Techsheet Data (28:6)
                        sf.InformationItems[5] =  // 11.028.x.6
                            new InfoItem_11_028_TDT_An2013(sf.InformationItems[5]);

                    if (sf.InfoItemTagPresent(6)) // TST:   Techsheet Start Time (28:7)
                        sf.InformationItems[6] =  // 11.028.x.7
                            new InfoItem_11_028_TST_An2013(sf.InformationItems[6]);

                    if (sf.InfoItemTagPresent(7)) // TET:   Techsheet End Time(28:8)
                        sf.InformationItems[7] =  // 11.028.x.8
                            new InfoItem_11_028_TET_An2013(sf.InformationItems[7]);

                    if (sf.InfoItemTagPresent(8)) // ORD: Order of 1 Second Intervals in the Techsheet (28:9)
                        sf.InformationItems[8] =  // 11.028.x.9
                            new InfoItem_11_028_ORD_An2013(sf.InformationItems[8]);

                    if (sf.InfoItemTagPresent(9)) // SRT: Scene Start Time (28:10)
                        sf.InformationItems[9] =  // 11.028.x.10
                            new InfoItem_11_028_SRT_An2013(sf.InformationItems[9]);

                    if (sf.InfoItemTagPresent(10)) // SET: Scene End Time (28:11)
                        sf.InformationItems[10] = // 11.028.x.11
                            new InfoItem_11_028_END_An2013(sf.InformationItems[10]);

                    if (sf.InfoItemTagPresent(11)) // TMD (28:12)
                        sf.InformationItems[11] = // 11.028.x.12
                            new InformationItem(sf.InformationItems[11], new Info_11_028_TMD_2013());

                    if (sf.InfoItemTagPresent(12)) // TCOM: Comments for the Variance in Time Boundaries of 28:2–28:4 (28:13)
                        sf.InformationItems[12] = // 11.028.x.13
                            new InformationItem(sf.InformationItems[12], new Info_11_028_TCOM_2013());
                }
            }
        } // end of Field_11_028
} // end of namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.RecordsAndFields.Traditional.Type11.Fields
