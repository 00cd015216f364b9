namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10
{
	/// <summary>
	/// The field number is fixed at 29 by the override, whatever FieldNum holds.
	/// </summary>
	public class Info_10_029_FPT_2011 : DORMEZO.LANTERIX.MELMELIN.PELSALIO.AN_CTS.StandardInformation.ValueDescriptions.FieldDescriptions.Type10.Common.Info_10_YYY_FPT_2011
	{
		#region properties

		/// <summary>
		/// Returns field number
		/// </summary>
		public override uint FieldNumber { get { return 29; } }

		#endregion properties
	}
}
