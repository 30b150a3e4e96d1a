/*
 * Integration tests that insert rows through Entity Framework, run one ReceiptPrinter job on a
 * PosPrinter writing to a StringWriter, and match the text it wrote. Save, NewInvoice, AddItem and
 * Pack build an object graph and insert it with a fresh DataModel. This sets the generated ids on
 * the entities before a print job is given them. Each test inserts its own customer, workload and
 * category rows rather than relying on existing ones. Unknown ids are checked to print nothing at
 * all.
 */
using Common;
using Microsoft.PointOfService;
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Common.Tests
{
	/// <summary>
	/// Runs each print job against the database named by the DATAMODEL environment variable, made
	/// from src/DataModel.sql, and reads what the stand-in printer wrote.
	/// </summary>
	public class ReceiptPrinterTests
	{
		/// <summary>
		/// The sequence that ends every slip. Tests split output on it into slips and check that a
		/// job ends with it.
		/// </summary>
		private const string Cut = "\u001B|fP";

		/// <summary>
		/// xUnit builds a new instance for each test, so these static settings are set again before
		/// every test. The connection string is null when DATAMODEL is unset.
		/// </summary>
		public ReceiptPrinterTests()
		{
			Settings.ConnectionString = Environment.GetEnvironmentVariable("DATAMODEL");
			Settings.CompanyName = "Test Laundry";
		}

		/// <summary>
		/// Runs the job on a fresh printer and returns everything it wrote. Text written inside a
		/// printer transaction shows up only if the job ended that transaction.
		/// </summary>
		private static string Print(Action<PosPrinter> job)
		{
			var output = new StringWriter();
			job(new PosPrinter(output));
			return output.ToString();
		}

		/// <summary>
		/// Adds the entity and every new object it links to, then saves. Saving fills the generated
		/// keys into those same objects. The entity is returned so its ids can be read at once.
		/// </summary>
		private static T Save<T>(T entity) where T : class
		{
			using (var db = new DataModel())
			{
				db.Add(entity);
				db.SaveChanges();
			}
			return entity;
		}

		/// <summary>
		/// Builds an unsaved invoice with a new customer, workload, type and status. A null
		/// reference lets a test see the workload id printed instead.
		/// </summary>
		private static Invoice NewInvoice(string reference)
		{
			return new Invoice
			{
				Customer = new Customer { Name = "Bay Hotel", AddressLine1 = "1 Beach Road", AddressCity = "Cape Town" },
				Workload = new Workload
				{
					Reference = reference,
					DateCreated = DateTime.Now,
					WorkloadType = new WorkloadType { Type = "Hot Wash" },
					WorkloadStatus = new WorkloadStatus { Status = "Open" }
				}
			};
		}

		/// <summary>
		/// Adds an item line of a new item type and size. The category is linked only by id, so it
		/// must be saved first, or the id stays 0. Cost is in cents and defaults to 0.
		/// </summary>
		private static InvoiceItem AddItem(Invoice invoice, InventoryItemTypeCategory category, string itemType, string size, int count, int cost = 0)
		{
			var item = new InvoiceItem
			{
				Invoice = invoice,
				ItemCount = count,
				InventoryItemType = new InventoryItemType
				{
					ItemType = itemType,
					Cost = cost,
					InventoryItemTypeCategoryId = category.InventoryItemTypeCategoryId,
					InventoryItemTypeSize = new InventoryItemTypeSize { Size = size }
				}
			};
			invoice.InvoiceItems.Add(item);
			return item;
		}

		/// <summary>
		/// Saves a dispatch of the invoice with one package for each of its items, holding all of it.
		/// </summary>
		private static Dispatch Pack(Invoice invoice, string bagSeal)
		{
			// Saving the dispatch also inserts the still unsaved invoice and its items. This gives
			// each item the id its package needs below.
			var dispatch = Save(new Dispatch { Invoice = invoice, BagSeal = bagSeal });
			using (var db = new DataModel())
			{
				// One package per item holding the item's full count. For example, items of 3 and
				// 5 give packages of 3 and 5, both on this dispatch.
				db.Packages.AddRange(invoice.InvoiceItems.Select(i => new Package
				{
					InvoiceItemId = i.InvoiceItemId,
					DispatchId = dispatch.DispatchId,
					ItemCount = i.ItemCount
				}));
				db.SaveChanges();
			}
			return dispatch;
		}

		[Fact]
		public void PrintPackagePrintsLabel()
		{
			var category = Save(new InventoryItemTypeCategory { Category = "Laundry" });
			// Saving the package also inserts its item, invoice, customer and workload. The
			// package holds 5 of the item's 12, and the label is expected to show 5.
			var package = Save(new Package { ItemCount = 5, InvoiceItem = AddItem(NewInvoice("WO-77"), category, "Shirt", "Large", 12) });

			var label = Print(p => ReceiptPrinter.PrintPackage(p, package.PackageId));

			Assert.Contains("Bay Hotel\n", label);
			Assert.Contains("1 Beach Road\n", label);
			Assert.Contains("Cape Town\n", label);
			Assert.Contains("PACKAGE\n", label);
			Assert.Contains("WorkOrder Id: WO-77\n", label);
			Assert.Contains("5 x Large Shirt\n", label);
			// The barcode is the package type digit 2 and the id in ten digits, matching
			// BarcodeGenerator.BarcodeValue. Package 7 would print as [Code39 20000000007].
			Assert.Contains("[Code39 2" + package.PackageId.ToString("D10") + "]", label);
			Assert.EndsWith(Cut, label);
		}

		[Fact]
		public void PrintPackageShowsWorkloadIdWithoutReferenceAndNothingForUnknownPackage()
		{
			var category = Save(new InventoryItemTypeCategory { Category = "Laundry" });
			var invoice = NewInvoice(null);
			var package = Save(new Package { ItemCount = 1, InvoiceItem = AddItem(invoice, category, "Towel", "Small", 1) });

			// With no reference, the label shows the workload id, read from the invoice after Save
			// set it.
			Assert.Contains("WorkOrder Id: " + invoice.WorkloadId + "\n", Print(p => ReceiptPrinter.PrintPackage(p, package.PackageId)));
			// An unknown package gives no output, not even the cut.
			Assert.Equal(string.Empty, Print(p => ReceiptPrinter.PrintPackage(p, -1)));
		}

		[Fact]
		public void PrintTrolleyNotesPrintsOneSlipPerCategoryWithItems()
		{
			var laundry = Save(new InventoryItemTypeCategory { Category = "Laundry" });
			var linen = Save(new InventoryItemTypeCategory { Category = "Linen" });
			Save(new InventoryItemTypeCategory { Category = "Food and Bev" });
			var invoice = NewInvoice("WO-80");
			AddItem(invoice, laundry, "Shirt", "Small", 4);
			AddItem(invoice, laundry, "Shirt", "Large", 3);
			AddItem(invoice, linen, "Sheet", "Double", 2);
			Save(invoice);

			// Expects one slip per category that has items, so two cuts leave an empty string
			// after the last one. Food and Bev gets no slip.
			var slips = Print(p => ReceiptPrinter.PrintTrolleyNotes(p, invoice.InvoiceId)).Split(Cut);

			Assert.Equal(new[] { true, true, false }, slips.Select(s => s.Contains("Bay Hotel\n")));
			Assert.Equal(string.Empty, slips[2]);
			var shirts = Assert.Single(slips, s => s.Contains("Laundry\n"));
			// Splitting on Shirt gives two parts, so the item type heads both sizes once. The
			// total is 4 + 3 = 7.
			Assert.Equal(2, shirts.Split("Shirt\n").Length);
			Assert.Matches(@"  Small +x 4\n", shirts);
			Assert.Matches(@"  Large +x 3\n", shirts);
			Assert.Matches(@"Total +7\n", shirts);
			var sheets = Assert.Single(slips, s => s.Contains("Linen\n"));
			Assert.Matches(@"Sheet\n  Double +x 2\n", sheets);
			Assert.Matches(@"Total +2\n", sheets);
		}

		[Fact]
		public void PrintTrolleyNotesPrintsNothingForUnknownInvoice()
		{
			Assert.Equal(string.Empty, Print(p => ReceiptPrinter.PrintTrolleyNotes(p, -1)));
		}

		[Fact]
		public void PrintInvoicePrintsTaxInvoiceOfDelivery()
		{
			var laundry = Save(new InventoryItemTypeCategory { Category = "Laundry" });
			var linen = Save(new InventoryItemTypeCategory { Category = "Linen" });
			var invoice = NewInvoice("WO-90");
			// Costs are in cents: 3 shirts at 1250 make R 37.50, and 2 sheets at 500 make R 10.00.
			AddItem(invoice, laundry, "Shirt", "Large", 3, 1250);
			// One bad sheet is expected on its own condemned line at R 0.00, while the sheet line
			// still charges for both.
			AddItem(invoice, linen, "Sheet", "Double", 2, 500).BadCount = 1;
			var dispatch = Pack(invoice, "S-90");

			var slip = Print(p => ReceiptPrinter.PrintInvoice(p, new OperatorLogin { Username = "Thandi" },
				invoice.CustomerId, invoice.InvoiceId, dispatch.DispatchId));

			Assert.Contains("Thandi\n", slip);
			Assert.Contains("|cATAX INVOICE\n", slip);
			Assert.Contains("|cA" + dispatch.DispatchId + "\n", slip);
			Assert.Contains("Pre List Number: WO-90\n", slip);
			Assert.Contains("Wash Type: Hot Wash\n", slip);
			Assert.Matches(@"  3 x Large +R 37\.50\n", slip);
			Assert.Matches(@"  2 x Double +R 10\.00\n", slip);
			Assert.Matches(@"  1 Condemned x Double +R 0\.00\n", slip);
			Assert.Matches(@"SUB TOTAL +R 47\.50\n", slip);
			// VAT is 14% of the R 47.50 subtotal, which is R 6.65, giving R 54.15. Category totals
			// include VAT: Laundry is 37.50 × 1.14 = R 42.75 and Linen is 10.00 × 1.14 = R 11.40.
			Assert.Matches(@"\+ VAT \(14%\) +R 6\.65\n", slip);
			Assert.Matches(@"\|2CTOTAL +R 54\.15\n", slip);
			Assert.Matches(@"Laundry +R 42\.75\n", slip);
			Assert.Matches(@"Linen +R 11\.40\n", slip);
			// The invoice barcode uses type digit 1 with the dispatch id, not the invoice id.
			Assert.Contains("[Code39 1" + dispatch.DispatchId.ToString("D10") + "]", slip);
			Assert.EndsWith(Cut, slip);
		}

		[Fact]
		public void PrintInvoiceTitlesReprintAsCopyAndPrintsNothingForUnknownCustomerOrInvoice()
		{
			var invoice = NewInvoice("WO-91");
			invoice.Printed = true;
			Save(invoice);
			var login = new OperatorLogin { Username = "Thandi" };

			// A saved Printed flag makes the title COPY TAX INVOICE, and delivery id 0 still
			// prints. An unknown customer or invoice prints nothing.
			Assert.Contains("|cACOPY TAX INVOICE\n", Print(p => ReceiptPrinter.PrintInvoice(p, login, invoice.CustomerId, invoice.InvoiceId, 0)));
			Assert.Equal(string.Empty, Print(p => ReceiptPrinter.PrintInvoice(p, login, -1, invoice.InvoiceId, 0)));
			Assert.Equal(string.Empty, Print(p => ReceiptPrinter.PrintInvoice(p, login, invoice.CustomerId, -1, 0)));
		}

		[Fact]
		public void PrintDispatchPrintsBagSlip()
		{
			var laundry = Save(new InventoryItemTypeCategory { Category = "Laundry" });
			var invoice = NewInvoice("WO-95");
			AddItem(invoice, laundry, "Shirt", "Large", 3);
			AddItem(invoice, laundry, "Towel", "Small", 5);
			var dispatch = Pack(invoice, "SEAL-95");

			var slip = Print(p => ReceiptPrinter.PrintDispatch(p, dispatch.DispatchId));

			Assert.Contains("Bay Hotel\n", slip);
			Assert.Contains("|cABAG\n", slip);
			Assert.Contains("|cASEAL-95\n", slip);
			Assert.Contains("Prelist No: WO-95\n", slip);
			// Each package is numbered in turn with its lines after it. The pattern allows either
			// item order.
			Assert.Matches(@"Package # 1\n\u001B\|N  \d x \w+ \w+\n\u001B\|2CPackage # 2\n\u001B\|N  \d x \w+ \w+\n", slip);
			Assert.Contains("  3 x Large Shirt\n", slip);
			Assert.Contains("  5 x Small Towel\n", slip);
			// Total Items counts all packed items: 3 + 5 = 8.
			Assert.Matches(@"Total Items +8\n", slip);
			Assert.Contains("[Code39 3" + dispatch.DispatchId.ToString("D10") + "]", slip);
			Assert.EndsWith(Cut, slip);
		}

		[Fact]
		public void PrintDispatchPrintsNothingForUnknownDispatch()
		{
			// An unknown dispatch prints nothing, not even the cut.
			Assert.Equal(string.Empty, Print(p => ReceiptPrinter.PrintDispatch(p, -1)));
		}
	}
}
