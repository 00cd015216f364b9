using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Fields
{
    /// <summary>
    /// Fallback for field numbers set aside for user-defined content. Labels come from the
    /// transaction-wide override list when a matching entry exists.
    /// </summary>
    [XmlInclude(typeof(SubField))]
    public class UserDefinedTaggedField : TaggedField
    {
        /// <summary>
        /// Set when an override list entry was found and assigned for this field.
        /// </summary>
        protected bool UserDefinedInfoProvided = false;

        public UserDefinedTaggedField()
        {
        }

        public UserDefinedTaggedField(TaggedField baseField) : base(baseField)
        {
            ContentDescription = "User-defined Fields";
            Mnemonic = "UDF";
            CondCode = eCondition.Optional;
            UserDefinedInfoProvided = FieldLevelTests.CheckForAndAssignUdfOverrideList(this);
        }

        public override void Test()
        {
            base.Test();
            Results.Add(FieldLevelTests.UserDefinedFieldPresent(this));
        }
    }
}
