// Stand-in for the UnifiedPOS receipt printer device's API (Microsoft.PointOfService). No registry
// serves that API and the printer is a device, so this writes what would be sent to the paper to a
// TextWriter instead, escape sequences included. It holds only the members ReceiptPrinter uses.
using System;
using System.IO;
using System.Text;

namespace Microsoft.PointOfService
{
	public enum PrinterStation { Receipt }

	public enum PrinterTransactionControl { Normal, Transaction }

	public enum BarCodeSymbology { Code39 }

	public enum BarCodeTextPosition { Below }

	public class PosControlException : Exception
	{
	}

	public class PosPrinter
	{
		private readonly TextWriter output;

		// Output held between TransactionPrint(Transaction) and TransactionPrint(Normal); null outside
		// a transaction.
		private StringBuilder transaction;

		public PosPrinter(TextWriter output)
		{
			this.output = output;
			RecLineChars = 42;
		}

		public int RecLineChars { get; set; }
		public int RecLineWidth { get; set; }

		public void PrintNormal(PrinterStation station, string data)
		{
			Write(data);
		}

		public void PrintBarCode(PrinterStation station, string data, BarCodeSymbology symbology,
			int height, int width, int alignment, BarCodeTextPosition textPosition)
		{
			Write(string.Format("[{0} {1}]\n", symbology, data));
		}

		public void TransactionPrint(PrinterStation station, PrinterTransactionControl control)
		{
			if (control == PrinterTransactionControl.Transaction)
			{
				transaction = new StringBuilder();
			}
			else if (transaction != null)
			{
				output.Write(transaction.ToString());
				transaction = null;
			}
		}

		private void Write(string text)
		{
			if (transaction != null)
				transaction.Append(text);
			else
				output.Write(text);
		}
	}
}
