using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Tests.Traditional;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Interfaces;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.Classes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.InfoItems;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes;
using System.Xml.Serialization;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type19.Fields
{
    /// <summary>
    /// Specifies the placement of each print in relation to other prints of the set of plantars being collected in field 19.009 and 19.010.
    /// </summary>
    public class Field_19_013 : TaggedField
    {
        /// <summary>
        /// Parameterless form keeps base defaults.
        /// </summary>
        public Field_19_013() : base() { }
        public Field_19_013(TaggedField baseField) : base(baseField)
        {
            // Overriden values
            ContentDescription = "Friction Ridge (Plantar) Generalized Position";
            Mnemonic = "FGP";
            // Unknown condition code and no Test override, so only base field checks apply to this
            // position field.
            CondCode = eCondition.Unknown;
        }
    }
}
