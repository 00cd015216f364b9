/*
 * Describes field 317, CGS, of record type 9: free Unicode text of 1 to 1000 characters, checked
 * by an Opaque value test. Two classes share these rules. The 2011 class marks the field
 * Mandatory, and the 2013 class inherits everything else and changes only the condition to
 * Dependent.
 */
using System;
using System.Xml.Schema;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type09
{
    public class Info_09_317_CGS_2011 : ValueDescriptions
    {
        public override uint FieldNumber { get { return 317; } }
        public override string ContentDescription { get { return "Growth or Shrinkage Comment"; } }
        public override string Mnemonic { get { return "CGS"; } }
        public override uint RecordType { get { return 9; } }
        public override eCondition CondCode { get { return eCondition.Mandatory; } }
        public override CharacterConstraints CharFormat
        {
            get
            {
                return new CharacterConstraints(1, 1000, new Unicode());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new Opaque());
            }
        }
    }

    /// <summary>
    /// This class overrides only CondCode, so any change to the 2011 getters for length, character
    /// type or value test also changes the 2013 description.
    /// </summary>
    public class Info_09_317_CGS_2013 : Info_09_317_CGS_2011
    {
        public override eCondition CondCode { get { return eCondition.Dependent; } }
    }
}
