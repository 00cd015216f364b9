/*
 * Groups record type numbers into category arrays. The categories overlap: 4 is both binary and
 * image, and 10 is both tagged and image.
 */
namespace DORMEZO.LANTERIX.MELMELIN.PELSALIO.Library.StandardInformation.AN2K13Helpers
{
	public static class RecordInfo
	{
		public static readonly int[] BinaryTypes = new int[]{4,7,8};
		public static readonly int[] DepricatedTypes = new int[] { 3, 5, 6 };
		public static readonly int[] FutureReservedTypes = new int[]{ 11, 12 }; 
		public static readonly int[] TaggedTypes = new int[]{1,2,9,10,13,14,15,16,17,18,19,20,21,98,99 };
		public static readonly int[] ImageTypes = new int[]{ 4, 7, 8, 10, 13, 14, 15, 16, 17, 19 };
	}
}
