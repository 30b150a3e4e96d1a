namespace Common
{
	public static class BarcodeGenerator
	{
		public enum BarCodeType { Invoice = 1, Package = 2, Dispatch = 3 }

		/// <summary>
		/// The type's digit followed by the id in ten digits, e.g. package 42 gives 20000000042, so
		/// a scanned label tells what it is and which row.
		/// </summary>
		public static long BarcodeValue(BarCodeType type, int id)
		{
			return (long)type * 10000000000 + id;
		}
	}
}
