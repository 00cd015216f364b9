/*
 * Keeps the inherited 2011 LPM description but swaps its value test for membership in the 2013
 * table of latent processing method codes. The alias inside the namespace makes ValueConstraints
 * name the AN_CTS class, since the same name is also an imported namespace.
 */
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.Enumerations;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints;
using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueTests;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.Tables.AnsiPelsalioTableListing;

using DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.DataObjects.ANSINISTRecords.AnsiPelsalioRecordHierarchy.BaseRecord;


namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type09
{
    using ValueConstraints = DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.ValueConstraints.ValueConstraints;
    public class Info_09_352_LPM_2013 : Info_09_352_LPM_2011
    {
        public override ValueConstraints ValueConstraints
        {
            get
            {
                return new ValueConstraints(eValueType.String, new MemberOfTable<string>(AnsiPelsalioTables2013.TableEfsCodesForMethodsOfLatentProcessing));
            }
        }

    }
}
