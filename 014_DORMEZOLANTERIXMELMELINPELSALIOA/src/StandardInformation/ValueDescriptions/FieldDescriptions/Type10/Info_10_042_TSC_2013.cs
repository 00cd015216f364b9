using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
    /// <summary>
    /// Tattoo subclass checked against the 2013 table. The 3-to-11-letter format, Dependent
    /// condition and numbering are inherited.
    /// </summary>
    public class Info_10_042_TSC_2013 : Info_10_042_TSC_2011
    {
        public Info_10_042_TSC_2013() { }

        /// <summary>
        /// The whole constraint is replaced, so the string value type is restated here.
        /// </summary>
        public override ValueConstraints.ValueConstraints ValueConstraints
        {
            get { return new ValueConstraints.ValueConstraints(eValueType.String, new ValueConstraints.ValueTests.MemberOfTable<string>(AnsiPelsalioTables2013.TableTattooClassesAndSubclassesSubClasses, true, true)); }
        }
    }
}
