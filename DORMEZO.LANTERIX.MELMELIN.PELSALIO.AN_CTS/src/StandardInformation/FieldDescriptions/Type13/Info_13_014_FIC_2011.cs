/*
 * Describes the mandatory three-character FIC field of record type 13, field 14. Both numbers are
 * fixed in overrides rather than passed to a constructor, and the value must be one of nine codes
 * listed inline.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type13
{

    /// <summary>
    ///  Field Number 13.014 - CIC Friction Ridge Image Code
    /// </summary>
    /// <summary>
    /// This class contains all of the information for the FIC field.
    /// 1.1.4874 2014/05/27
    /// </summary>
    public class Info_13_014_FIC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Exactly three characters of Alphanumeric type. Each of the nine codes below is
                // three characters long, and some, such as FV1, mix letters and digits, so the
                // Alphanumeric type fits them where Alphabetic would not.
                return new CharacterConstraints(3, 3, new Alphanumeric());
            }
        }
        public override ValueConstraints ValueConstraints
        {
            get
            {
                // A new list is built on every read. Any code added here must also be three
                // characters long to agree with CharFormat.
                return new ValueConstraints(eValueType.String, new MemberOf(new List<string> { "EJI", "TIP", "FV1", "FV2", "FV3", "FV4", "PRX", "DST", "MED" }, false));
            }
        }

        public override string Mnemonic { get { return FIELDMNEMONIC; } }
        private const string FIELDMNEMONIC = "FIC";

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Finger Image Code"; }
        }

        /// <summary>
        /// Field 14 and record 13 are both fixed, so unlike the Common descriptions this class
        /// takes no constructor arguments and has only the implicit parameterless constructor.
        /// </summary>
        public override uint FieldNumber
        {
            get { return 14; }
        }
        public override uint RecordType
        {
            get { return 13; }
        }
    }

}
