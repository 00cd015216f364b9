/*
 * Describes mandatory field 23 of record type 10 under the PAC mnemonic as an alphanumeric string
 * whose value must be one of the 2011 acquisition-source codes. Both constraint getters build
 * fresh objects per read. The 2013 subclass overrides only the character rule, so it keeps this
 * value check.
 */
using System;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Enumerations;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions.ValueConstraints.ValueTests;
using static DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints.CharacterTypes;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.CharacterEncodings.CharacterConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values;

namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    public class Info_10_023_PAC_2011 : ValueDescriptions
    {
        public override CharacterConstraints CharFormat
        {
            get
            {
                // Uses bounds 6 and 14 with the plain Alphanumeric type, which takes no extra byte
                // list here.
                return new CharacterConstraints(6, 14,
                    new Alphanumeric());
            }
        }

        public override ValueConstraints ValueConstraints
        {
            get
            {
                // MemberOf is given the code data directly rather than a table object, so no flags
                // apply to this lookup.
                return new ValueConstraints(eValueType.String,
                        new MemberOf(AnsiPelsalioTables2011.TableAcquisitionSourceTypeCodesData));
            }
        }

        public override string Mnemonic
        {
            get { return "PAC"; }
        }

        public override eCondition CondCode
        {
            get { return eCondition.Mandatory; }
        }

        public override string ContentDescription
        {
            get { return "Photo Attribute Code"; }
        }

        public override uint FieldNumber
        {
            get { return 23; }
        }

        public override uint RecordType
        {
            get { return 10; }
        }
    }
}
