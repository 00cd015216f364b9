using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// A tagged field whose number the standard does not define; testing reports it as not allowed.
    /// </summary>
    [XmlInclude(typeof(SubField))]
    public class UndefinedTaggedField : TaggedField
    {
        public UndefinedTaggedField()
        {
        }

        public UndefinedTaggedField(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "Undefined Field";
            Mnemonic = MissingMnemonic;
            CondCode = eCondition.Unknown;
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.UndefinedFieldPresent(this));
        }
    }
}
