/*
 * Binds the common field 5 implementation to the type 20 value descriptions in
 * Info_20_005_SRD_2011. A single static description object supplies the mnemonic and content text
 * that the constructor passes to the base class, and it is also what ValueDescriptions returns.
 */
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Classes.Traditional.Tagged;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Common.Fields;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Common;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type20;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Records.Traditional.Type20.Fields
{
    /// <summary>
    /// Registers the description type so that XmlSerializer can handle it.
    /// </summary>
    [XmlInclude(typeof(Info_20_005_SRD_2011))]
    public class Field_20_005_An2011 : Field_XX_005_An2011
    {
        #region Constructors
        /// <summary>
        /// Parameterless constructor, which XmlSerializer needs.
        /// </summary>
        public Field_20_005_An2011() : base() { }
        /// <summary>
        /// The static Descriptions field is initialized before any instance constructor runs, so
        /// its Mnemonic and ContentDescription are already set when they are read here.
        /// </summary>
        public Field_20_005_An2011(TaggedField baseField) : base(baseField, Descriptions.Mnemonic, Descriptions.ContentDescription) { }
        #endregion
        #region Properties
        /// <summary>
        /// Returns the shared static instance, so every field of this class reports the same
        /// descriptions object.
        /// </summary>
        public override ValueDescriptions ValueDescriptions { get { return Descriptions; } }
        #endregion
        #region Fields
        protected static ValueDescriptions Descriptions = new Info_20_005_SRD_2011();
        #endregion
    }
}
