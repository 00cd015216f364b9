/*
 * Reuses the FPT feature point type rules for field 29, overriding only FieldNumber. The inherited
 * FieldNum stays 0 and is never reported.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10
{
    using DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library_AN.Values.ValueDescriptions;
	public class Info_10_029_FPT_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.FieldDescriptions.Type10.Common.Info_10_YYY_FPT_2011
	{
		#region properties

		/// <summary>
		/// Returns field number
		/// </summary>
		public override uint FieldNumber { get { return 29; } }

		#endregion properties
	}
}
