// Prints one slip on the stand-in receipt printer, which writes to standard output:
//   dotnet run --project example -- package <packageId>
//   dotnet run --project example -- trolley <invoiceId>
//   dotnet run --project example -- invoice <operator> <customerId> <invoiceId> <deliveryId>
//   dotnet run --project example -- dispatch <dispatchId>
// The database comes from the DATAMODEL environment variable, as an Npgsql connection string.
using Common;
using Microsoft.PointOfService;
using System;

Settings.ConnectionString = Environment.GetEnvironmentVariable("DATAMODEL") ?? "Host=localhost;Username=postgres;Database=common";
Settings.CompanyName = "Example Laundry";
Settings.CompanyAddress = "1 Main Road, Cape Town";
Settings.CompanyPhone = "021 555 0100";
Settings.CompanyEmail = "info@example.com";
Settings.CompanyVatNumber = "4000000000";

var posPrinter = new PosPrinter(Console.Out);
int id, customerId, invoiceId, deliveryId;

switch (args.Length > 0 ? args[0] : string.Empty)
{
	case "package" when args.Length == 2 && int.TryParse(args[1], out id):
		ReceiptPrinter.PrintPackage(posPrinter, id);
		return 0;
	case "trolley" when args.Length == 2 && int.TryParse(args[1], out id):
		ReceiptPrinter.PrintTrolleyNotes(posPrinter, id);
		return 0;
	case "invoice" when args.Length == 5 && int.TryParse(args[2], out customerId)
			&& int.TryParse(args[3], out invoiceId) && int.TryParse(args[4], out deliveryId):
		ReceiptPrinter.PrintInvoice(posPrinter, new OperatorLogin { Username = args[1] }, customerId, invoiceId, deliveryId);
		return 0;
	case "dispatch" when args.Length == 2 && int.TryParse(args[1], out id):
		ReceiptPrinter.PrintDispatch(posPrinter, id);
		return 0;
}

Console.Error.WriteLine("usage: example package <packageId> | trolley <invoiceId> | dispatch <dispatchId>\n       example invoice <operator> <customerId> <invoiceId> <deliveryId>");
return 1;
