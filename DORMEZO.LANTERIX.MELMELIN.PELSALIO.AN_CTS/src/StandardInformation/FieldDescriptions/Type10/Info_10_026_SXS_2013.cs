/*
 * Specialises the 2011 subject facial description for 2013 by replacing only the character format;
 * every other member, including the value constraints, comes from Info_10_026_SXS_2011. The
 * explicit parameterless constructor keeps a public no-argument constructor available, which XML
 * serialization of this type needs.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
    using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
    using System;
    using System.Xml.Serialization;

    /// <summary>
    /// [AN-2013] (9.6.x) Type-10 [An-2013] Field 26 SXS: Subject Facial Description
    /// </summary>
    public class Info_10_026_SXS_2013 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Info_10_026_SXS_2011
    {
        #region Attributes
        #region ValueDescriptions overrides

        /// <summary>
        /// Gets the Character Format
        /// </summary>
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Each read builds a new rule with bounds 3 and 20 using the
                // AlphabeticSpecial_An2K13 type, which receives the single byte 0x20 as its
                // special-character array.
                return new CharacterConstraints(3, 20, new AlphabeticSpecial_An2K13(new byte[] { 0x20 }));
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Parameterless constructor for serialization
        /// </summary>
        public Info_10_026_SXS_2013()
        {
        }
    }
}
