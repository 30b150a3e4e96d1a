/*
 * Builds receipt-printer output from database records on a Microsoft.PointOfService PosPrinter:
 * trolley notes per inventory category, package labels, tax invoices and dispatch bag slips. Each
 * public method opens its own DataModel, looks up its root record and returns without printing if
 * that record is missing. It then builds UnifiedPOS escape-sequence text in a StringBuilder using
 * PosPrint, Justify and Header. The text, any barcode and the paper cut are sent between
 * TransactionPrint(Transaction) and TransactionPrint(Normal), so the printer handles them as one
 * job. A PosControlException from the printer is caught and ignored, so callers get no sign that
 * printing failed.
 */
using Microsoft.PointOfService;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Common
{
	/// <summary>
	/// Stateless helper: every member is static, and the only shared inputs are the printer passed
	/// in and the Settings values used by Header.
	/// </summary>
	public class ReceiptPrinter
	{
		/// <summary>
		/// Pads with spaces so the right text ends at column lineLength, e.g. width 42, "Total" and
		/// "12" get 35 spaces between them. If left plus right is longer than lineLength, no spaces
		/// are added and the printer wraps the line.
		/// </summary>
		private static string Justify(int lineLength, string left, string right)
		{
			// Math.Max is needed because new string(' ', n) throws when n is negative, which
			// happens whenever left plus right is wider than the line.
			string filler = new string(' ', Math.Max(0, lineLength - left.Length - right.Length));

			return left + filler + right;
		}

		/// <summary>
		/// Turns each "|" into ESC followed by "|", the UnifiedPOS escape introducer, so "|bC"
		/// becomes bold and "|fP" becomes feed-and-cut. Text already passed through here must not
		/// be passed through again, or the ESC is doubled.
		/// </summary>
		private static string PosPrint(params string[] p)
		{
			return string.Join(string.Empty, p.Select(
				o => o.Replace("|", "\u001B|")));
		}

		/// <summary>
		/// Prints one slip per inventory category that has items on the invoice. Each slip gets the
		/// customer name, the category, the current time, item rows grouped by ItemType, and a
		/// total, and ends in its own paper cut. If no category matches, an empty string is sent
		/// inside the transaction.
		/// </summary>
		public static void PrintTrolleyNotes(PosPrinter posPrinter, int invoiceId)
		{
			StringBuilder sb = new StringBuilder();

			using (var db = new DataModel())
			{
				var invoice = db.Invoices.FirstOrDefault(i => i.InvoiceId == invoiceId);

				if (invoice == null)
					return;

				try
				{
					// Every category in the database is tried, so the slip order follows the order
					// the query returns them in.
					var typeCategories = db.InventoryItemTypeCategories.ToList();
					foreach (var typeCategory in typeCategories)
					{
						// Sorting by ItemType keeps rows of one type together, which the header
						// check in the inner loop relies on. Size OrderPriority then orders the
						// sizes within each type.
						var items = invoice.InvoiceItems
							.Where(t => t.InventoryItemType.InventoryItemTypeCategoryId ==
								typeCategory.InventoryItemTypeCategoryId)
							.OrderBy(o => o.InventoryItemType.ItemType)
							.ThenBy(t => t.InventoryItemType.InventoryItemTypeSize.OrderPriority)
							.ToList();

						if (items.Count == 0)
							continue;

						sb.Append(PosPrint("|bC|4C|cA" + invoice.Customer.Name+ "\n"));
						sb.Append(PosPrint("|500uF"));

						sb.Append(PosPrint("|bC|2C|cA" + typeCategory.Category + "\n|N"));

						// A new DateTimeFormatInfo uses invariant, English month names. The format
						// prints the day, the full month name and the year, then two spaces and a
						// 24-hour time.
						sb.Append(PosPrint("|300uF|bC" + DateTime.Now.ToString("dd/MMMM/yyyy  HH:mm", new DateTimeFormatInfo() { MonthDayPattern = "MMMM" }) + "\n"));

						sb.Append(PosPrint("|500uF"));

						int totalItemCount = 0;
						string prevItemType = string.Empty;
						foreach (var item in items)
						{
							// prevItemType starts empty, so the first item prints its type
							// heading. After that, a heading prints only when the type changes.
							if (prevItemType != item.InventoryItemType.ItemType)
							{
								sb.Append(PosPrint("|200uF"));
								sb.Append(PosPrint(item.InventoryItemType.ItemType + "\n"));
							}

							// The size is indented two spaces and "x count" ends at the last
							// column. For example, at 42 columns "  Large" and "x 12" get 31
							// spaces between them.
							sb.Append(PosPrint(Justify(posPrinter.RecLineChars,
								string.Format("  {0}", item.InventoryItemType.InventoryItemTypeSize.Size),
								string.Format("x {0}", item.ItemCount.ToString("N0"))) + "\n"));

							totalItemCount += item.ItemCount;
							prevItemType = item.InventoryItemType.ItemType;
						}

						sb.Append(PosPrint("|200uF"));

						// |2C doubles the character width, so only half of RecLineChars fits.
						// Justify counts the characters before the escape prefix is added. At 42
						// columns the width is 21, so "Total" and "12" get 14 spaces.
						sb.Append(PosPrint("|bC|2C" + Justify(posPrinter.RecLineChars / 2,
							"Total", totalItemCount.ToString("N0")) + "\n"));

						// The cut sits inside the category loop, so every category's slip is cut
						// off separately.
						sb.Append(PosPrint("|fP"));
					}
					// In transaction mode the printer holds output until Normal is set, so the
					// whole text leaves as one batch.
					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);

					posPrinter.PrintNormal(PrinterStation.Receipt, sb.ToString());

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
				}
				catch (PosControlException)
				{ }
			}
		}

		/// <summary>
		/// Prints a package label: the header without the logo, the customer address, "PACKAGE",
		/// the workload reference, the count with its size and type, and a Code39 barcode built by
		/// BarcodeGenerator from PackageId.
		/// </summary>
		public static void PrintPackage(PosPrinter posPrinter, int packageId)
		{
			StringBuilder sb = new StringBuilder();

			using (var db = new DataModel())
			{
				var package = db.Packages.FirstOrDefault(p => p.PackageId == packageId);

				if (package == null)
					return;

				try
				{
					sb.Append(Header(posPrinter, false));
					sb.Append(PosPrint("|4C" + package.InvoiceItem.Invoice.Customer.Name + "\n" + "|N"));

					// Blank address fields are skipped, so no empty lines are printed.
					if (!string.IsNullOrEmpty(package.InvoiceItem.Invoice.Customer.AddressLine1))
						sb.Append(PosPrint(package.InvoiceItem.Invoice.Customer.AddressLine1 + "\n"));

					if (!string.IsNullOrEmpty(package.InvoiceItem.Invoice.Customer.AddressLine2))
						sb.Append(PosPrint(package.InvoiceItem.Invoice.Customer.AddressLine2 + "\n"));

					if (!string.IsNullOrEmpty(package.InvoiceItem.Invoice.Customer.AddressCity))
						sb.Append(PosPrint(package.InvoiceItem.Invoice.Customer.AddressCity + "\n"));

					if (!string.IsNullOrEmpty(package.InvoiceItem.Invoice.Customer.AddressPostCode))
						sb.Append(PosPrint(package.InvoiceItem.Invoice.Customer.AddressPostCode + "\n"));

					sb.Append(PosPrint("|200uF"));

					sb.Append(PosPrint("|500uF"));

					sb.Append(PosPrint("|2C|cA" + "PACKAGE" + "\n" + "|N"));

					sb.Append(PosPrint("|200uF"));
					var reference = package.InvoiceItem.Invoice.Workload.Reference;
					var workloadId = package.InvoiceItem.Invoice.WorkloadId;
					// When Reference is null or empty, the numeric WorkloadId is shown instead.
					var displayRef = String.IsNullOrEmpty(reference) ? workloadId.ToString() : reference;
					sb.Append(PosPrint("|300uF|bC" +
						string.Format("WorkOrder Id: {0}", displayRef) + "\n" + "|N"));

					sb.Append(PosPrint("|500uF"));

					sb.Append(PosPrint("|2C" +
						String.Format("{0} x {1} {2}", package.ItemCount, package.InvoiceItem.InventoryItemType.InventoryItemTypeSize.Size, package.InvoiceItem.InventoryItemType.ItemType) + "\n"));

					sb.Append(PosPrint("|500uF"));

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);

					posPrinter.PrintNormal(PrinterStation.Receipt, sb.ToString());

					// The barcode is printed after the body text and before the cut, and all three
					// stay inside the same transaction.
					posPrinter.PrintBarCode(PrinterStation.Receipt,
						BarcodeGenerator.BarcodeValue(BarcodeGenerator.BarCodeType.Package,
						package.PackageId).ToString(),
					BarCodeSymbology.Code39,
					1000, posPrinter.RecLineWidth, -2, BarCodeTextPosition.Below);

					posPrinter.PrintNormal(PrinterStation.Receipt, PosPrint("|fP"));

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
				}
				catch (PosControlException)
				{ }
			}
		}

		/// <summary>
		/// Prints a tax invoice. It returns early if either the customer or the
		/// vwInvoicesReadyToPrint2 row is missing. Line items come from
		/// GetWorkloadInventoryForDispatches(deliveryId), and the barcode also encodes deliveryId,
		/// not invoiceId.
		/// </summary>
		public static void PrintInvoice(PosPrinter posPrinter, OperatorLogin operatorLogin, int customerId, int invoiceId, int deliveryId)
		{
			StringBuilder sb = new StringBuilder();

			String companyHeading = "";

			using (var db = new DataModel())
			{
				var customer = db.Customers.FirstOrDefault(f => f.CustomerId == customerId);

				if (customer == null)
					return;

				var invoice = db.vwInvoicesReadyToPrint2.FirstOrDefault(i => i.Id == invoiceId);

				if (invoice == null)
					return;

				try
				{
					// Passing true puts the stored logo bitmap before the company block.
					sb.Append(Header(posPrinter, true));

					sb.Append(PosPrint(operatorLogin.Username + "\n"));

					sb.Append(PosPrint("|500uF"));

					sb.Append(PosPrint("|4C" + customer.Name + "\n" + "|N"));
					if (!string.IsNullOrEmpty(customer.AddressLine1))
						sb.Append(PosPrint(customer.AddressLine1 + "\n"));
					if (!string.IsNullOrEmpty(customer.AddressLine2))
						sb.Append(PosPrint(customer.AddressLine2 + "\n"));
					if (!string.IsNullOrEmpty(customer.AddressCity))
						sb.Append(PosPrint(customer.AddressCity + "\n"));
					if (!string.IsNullOrEmpty(customer.AddressPostCode))
						sb.Append(PosPrint(customer.AddressPostCode + "\n"));

					sb.Append(PosPrint("|200uF"));

					sb.Append(PosPrint("|500uF"));

					// The heading depends only on the view's Printed flag. Nothing here sets that
					// flag.
					if (!invoice.Printed)
						companyHeading = "TAX INVOICE";
					else companyHeading = "COPY TAX INVOICE";

					sb.Append(PosPrint("|2C|cA" + companyHeading + "\n"));

					sb.Append(PosPrint("|2C|cA" + deliveryId + "\n" + "|N"));

					sb.Append(PosPrint("|200uF"));

					// Any exception in this block is swallowed so the invoice still prints. Lines
					// appended before the failure stay, so a missing WorkloadType row (null at
					// washtype) still leaves the Pre List line but drops the wash type and date.
					try
					{
						var workload = db.Workloads.FirstOrDefault(f => f.WorkloadId == invoice.WorkloadId);

						if (workload == null)
						{
							sb.Append(PosPrint("|300uF|bC" + string.Format("Pre List Number: {0}", invoice.WorkloadId) + "\n" + "|N"));
						}
						else
						{
							var reference = workload.Reference;
							var workloadId = workload.WorkloadId;
							var displayRef = String.IsNullOrEmpty(reference) ? workloadId.ToString() : reference;
							sb.Append(PosPrint("|300uF|bC" + string.Format("Pre List Number: {0}", displayRef) + "\n" + "|N"));

							var workloadtype = db.WorkloadTypes.FirstOrDefault(w => w.WorkloadTypeId == workload.WorkloadTypeId);
							var washtype = workloadtype.Type;
							sb.Append(PosPrint("|300uF|bC" + string.Format("Wash Type: {0}", washtype) + "\n" + "|N"));
						}
						// DateCreated is formatted with the current culture's default format,
						// unlike the fixed format used in Header.
						sb.Append(PosPrint("|300uF|bC" + invoice.DateCreated + "\n" + "|N"));

						sb.Append(PosPrint("|500uF"));
					}
					catch
					{
					}

					string lastCategory = string.Empty;
					string lastItemType = string.Empty;

					// Category and item-type headings print only when the value differs from the
					// previous row. Rows of one category must arrive together, or the heading
					// repeats.
					var items = db.GetWorkloadInventoryForDispatches(deliveryId).ToList();
					double subTotal = 0;

					foreach (var item in items)
					{
						if (item.Category != lastCategory)
						{
							sb.Append(PosPrint("|200uF|2C" + item.Category + "\n|N"));
						}

						if (item.ItemType != lastItemType)
						{
							sb.Append(PosPrint("|100uF" + item.ItemType + "\n"));
						}

						// A null or zero ItemCount is skipped. Cost is divided by 100, so 4 items
						// at Cost 2550 make a line of R 102.00. A null Cost makes Cost.Value
						// throw, and that exception is not caught here.
						if (item.ItemCount != 0 && item.ItemCount != null)
						{
							double lineCost = ((double)item.ItemCount * item.Cost.Value) / 100;
							subTotal += lineCost;
							string left = String.Format("  {0} x {1}", item.ItemCount, item.Size);
							string right = String.Format("R {0}", lineCost.ToString("F"));

							string justify = Justify(posPrinter.RecLineChars, left, right);
							sb.Append(PosPrint(justify + "\n"));
						}

						// Nullable arithmetic makes condemnedToPrint null if either count is null,
						// and a null value fails the > 0 test. With BadCount 5 and
						// CondemnedPrinted 2, three condemned items print at R 0.00, and the
						// subtotal does not change.
						if (item.BadCount != 0 || item.BadCount == null)
						{
							var condemnedToPrint = item.BadCount - item.CondemnedPrinted;

							if (condemnedToPrint > 0 && condemnedToPrint != null)
							{
								double condemnedCost = 0;
								subTotal += condemnedCost;

								string left = String.Format("  {0} Condemned x {1}", condemnedToPrint, item.Size);
								string right = String.Format("R {0}", condemnedCost.ToString("F"));

								string justify = Justify(posPrinter.RecLineChars, left, right);
								sb.Append(PosPrint(justify + "\n"));
							}
						}

						// Both trackers are updated after every row, whether or not that row
						// printed a line.
						lastItemType = item.ItemType;
						lastCategory = item.Category;
					}

					// VAT is a fixed 14% of the subtotal. A subtotal of 102.00 gives VAT 14.28 and
					// a total of 116.28. "F" formats with two decimals in the current culture.
					var vatAmount = subTotal * 0.14;
					var total = subTotal + vatAmount;

					sb.Append(PosPrint("|300uF|bC" + Justify(posPrinter.RecLineChars,
						"SUB TOTAL", "R " + subTotal.ToString("F")) + "\n"));
					sb.Append(PosPrint("|uC" + Justify(posPrinter.RecLineChars,
						 "+ VAT (14%)", "R " + vatAmount.ToString("F")) + "\n|N"));

					// The double-width TOTAL line uses half the line width, for the same reason as
					// the trolley-note total. |N and a feed follow it.
					sb.Append(PosPrint("|100uF|bC|2C" + Justify(posPrinter.RecLineChars / 2,
						"TOTAL", "R " + total.ToString("F")) + "\n|N|500uF"));

					// Prints a VAT-inclusive total only for these three category names. Other
					// categories count toward the subtotal but get no line of their own. Condemned
					// items are not included. Laundry items worth 102.00 print as R 116.28.
					if (items.Count(i1 => i1.Category == "Laundry") > 0)
					{
						var lCost = items.Where(i => i.Category == "Laundry").Select(result => (result.ItemCount * result.Cost.Value) / 100d).Sum().Value;
						var LCostVat = lCost + (lCost * 0.14);
						sb.Append(PosPrint(Justify(posPrinter.RecLineChars,
							  "Laundry", "R " + LCostVat.ToString("F")) + "\n"));

					}

					if (items.Count(i1 => i1.Category == "Linen") > 0)
					{
						var lCost = items.Where(i => i.Category == "Linen").Select(result => (result.ItemCount * result.Cost.Value) / 100d).Sum().Value;
						var LCostVat = lCost + (lCost * 0.14);
						sb.Append(PosPrint(Justify(posPrinter.RecLineChars,
							"Linen", "R " + LCostVat.ToString("F")) + "\n"));
					}

					if (items.Count(i1 => i1.Category == "Food and Bev") > 0)
					{
						var lCost = items.Where(i => i.Category == "Food and Bev").Select(result => (result.ItemCount * result.Cost.Value) / 100d).Sum().Value;
						var LCostVat = lCost + (lCost * 0.14);
						sb.Append(PosPrint(Justify(posPrinter.RecLineChars,
							  "Food and Bev", "R " + LCostVat.ToString("F")) + "\n"));
					}
					sb.Append(PosPrint("|500uF"));

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);

					posPrinter.PrintNormal(PrinterStation.Receipt, sb.ToString());

					posPrinter.PrintBarCode(PrinterStation.Receipt,
						BarcodeGenerator.BarcodeValue(BarcodeGenerator.BarCodeType.Invoice,
						deliveryId).ToString(),
					BarCodeSymbology.Code39,
					1000, posPrinter.RecLineWidth, -2, BarCodeTextPosition.Below);

					posPrinter.PrintNormal(PrinterStation.Receipt, PosPrint("|fP"));

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
				}
				catch (PosControlException)
				{ }
			}
		}

		/// <summary>
		/// Prints a bag slip for one dispatch. It shows the customer, "BAG" with the seal, the
		/// workload reference, the work date, and contents grouped by bag number with a total.
		/// Unlike the other methods, it also catches any other Exception.
		/// </summary>
		public static void PrintDispatch(PosPrinter posPrinter, int dispatchId)
		{
			StringBuilder sb = new StringBuilder();

			using (var db = new DataModel())
			{
				var dispatch = db.Dispatches.FirstOrDefault(d => d.DispatchId == dispatchId);

				if (dispatch == null)
					return;

				// The view row has to match both the dispatch id and the dispatch's customer. If
				// none matches, the dates come from the dispatch's own invoice and workload.
				var invoice = db.vwInvoicesReadyToPrints.FirstOrDefault(f => (f.Id == dispatchId) && (f.CustomerId == dispatch.Invoice.CustomerId));

				var invoiceId = invoice == null ? dispatch.InvoiceId : invoice.InvoiceId;
				var workDate = invoice == null ? dispatch.Invoice.Workload.DateCreated : invoice.DateCreated;

				try
				{
					sb.Append(Header(posPrinter, false));
					sb.Append(PosPrint("|4C" + dispatch.Invoice.Customer.Name + "\n" + "|N"));

					if (!string.IsNullOrEmpty(dispatch.Invoice.Customer.AddressLine1))
						sb.Append(PosPrint(dispatch.Invoice.Customer.AddressLine1 + "\n"));

					if (!string.IsNullOrEmpty(dispatch.Invoice.Customer.AddressLine2))
						sb.Append(PosPrint(dispatch.Invoice.Customer.AddressLine2 + "\n"));

					if (!string.IsNullOrEmpty(dispatch.Invoice.Customer.AddressCity))
						sb.Append(PosPrint(dispatch.Invoice.Customer.AddressCity + "\n"));

					if (!string.IsNullOrEmpty(dispatch.Invoice.Customer.AddressPostCode))
						sb.Append(PosPrint(dispatch.Invoice.Customer.AddressPostCode + "\n"));

					sb.Append(PosPrint("|200uF"));

					sb.Append(PosPrint("|500uF"));

					sb.Append(PosPrint("|2C|cA" +  "BAG" + "\n" + "|N"));

					sb.Append(PosPrint("|2C|cA" + dispatch.BagSeal + "\n" + "|N"));

					sb.Append(PosPrint("|200uF"));

					var reference = dispatch.Invoice.Workload.Reference;
					var workloadId = dispatch.Invoice.WorkloadId;
					var displayRef = String.IsNullOrEmpty(reference) ? workloadId.ToString() : reference;

					sb.Append(PosPrint("|200uF"));

					sb.Append(PosPrint("|300uF|bC" +
						string.Format("Prelist No: {0}", displayRef) + "\n" + "|N"));

					sb.Append(PosPrint("|300uF|bC" +
						String.Format("{0}", workDate) + "\n" + "|N"));

					// lastBagNumber starts at 0, so a first bag numbered 0 gets no "Package #"
					// heading.
					long lastBagNumber = 0;
					int totalItemCount = 0;

					var packageContents = db.vwDispatchBagPackageContents
						.Where(dp => dp.DispatchId == dispatchId)
						.OrderBy(o1 => o1.BagNumber)
						.ThenBy(o2 => o2.Category_OrderPriority)
						.ThenBy(o3 => o3.ItemType)
						.ThenBy(o4 => o4.Size_OrderPriority).ToList();

					foreach (var packageContent in packageContents)
					{
						// A null BagNumber or ItemCount makes .Value throw here. That happens
						// before TransactionPrint, so nothing reaches the printer.
						var bagNumber = packageContent.BagNumber.Value;
						var itemCount = packageContent.ItemCount.Value;
						var itemType = packageContent.ItemType;
						var size = packageContent.Size;

						totalItemCount += itemCount;

						if (bagNumber != lastBagNumber)
						{
							sb.Append(PosPrint("|2C" + "Package # " + bagNumber.ToString("N0") + "\n|N"));
						}

						sb.Append(PosPrint("  " + itemCount.ToString("N0") + " x " + size + " " + itemType + "\n"));

						lastBagNumber = bagNumber;
					}

					// |4C is double height and width, so Justify gets half the width. At 42
					// columns that is 21, so "Total Items" and "37" get 8 spaces.
					sb.Append(PosPrint("|4C" + Justify(posPrinter.RecLineChars / 2,
						"Total Items", totalItemCount.ToString("N0")) + "\n"));
					sb.Append(PosPrint("|500uF"));

					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Transaction);

					posPrinter.PrintNormal(PrinterStation.Receipt, sb.ToString());

					posPrinter.PrintBarCode(PrinterStation.Receipt,
						BarcodeGenerator.BarcodeValue(BarcodeGenerator.BarCodeType.Dispatch, dispatch.DispatchId).ToString(),
						BarCodeSymbology.Code39,
						1000, posPrinter.RecLineWidth, -1, BarCodeTextPosition.Below);

					posPrinter.PrintNormal(PrinterStation.Receipt, PosPrint("|fP"));
					posPrinter.TransactionPrint(PrinterStation.Receipt, PrinterTransactionControl.Normal);
				}
				catch (PosControlException)
				{ }
				catch (Exception)
				{ }
			}
		}

		/// <summary>
		/// Returns text that has already gone through PosPrint, so callers append it directly.
		/// Passing it through PosPrint again would double the escape characters.
		/// </summary>
		private static string Header(PosPrinter posPrinter, Boolean printLogo)
		{
			StringBuilder sb = new StringBuilder();

			if (printLogo)
			{
				sb.Append(PosPrint("|1B"));
			}

			// The header starts bold and large. |N on the next line returns the address and the
			// rest to normal style.
			sb.Append(PosPrint("|bC|3C" + Settings.CompanyName + "\n"));
			sb.Append(PosPrint("|N" + Settings.CompanyAddress + "\n"));
			sb.Append(PosPrint(Settings.CompanyPhone + "\n"));
			sb.Append(PosPrint("Email: " + Settings.CompanyEmail + "\n"));
			sb.Append(PosPrint("VAT no: " + Settings.CompanyVatNumber + "\n"));

			// The current print time is printed with the same invariant format as the trolley
			// notes.
			sb.Append(PosPrint(DateTime.Now.ToString("dd/MMMM/yyyy  HH:mm", new DateTimeFormatInfo() { MonthDayPattern = "MMMM" }) + "\n"));

			return sb.ToString();
		}
	}
}
