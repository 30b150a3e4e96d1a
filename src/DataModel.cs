using Microsoft.EntityFrameworkCore;
using System.Linq;

namespace Common
{
	/// <summary>
	/// The laundry database on PostgreSQL, as made by DataModel.sql. Links between rows are
	/// lazy-loaded on first access.
	/// </summary>
	public class DataModel : DbContext
	{
		public DbSet<Customer> Customers { get; set; }
		public DbSet<Invoice> Invoices { get; set; }
		public DbSet<InvoiceItem> InvoiceItems { get; set; }
		public DbSet<InventoryItemType> InventoryItemTypes { get; set; }
		public DbSet<InventoryItemTypeCategory> InventoryItemTypeCategories { get; set; }
		public DbSet<InventoryItemTypeSize> InventoryItemTypeSizes { get; set; }
		public DbSet<Package> Packages { get; set; }
		public DbSet<Dispatch> Dispatches { get; set; }
		public DbSet<Workload> Workloads { get; set; }
		public DbSet<WorkloadsAudit> WorkloadsAudits { get; set; }
		public DbSet<WorkloadStatus> WorkloadStatuses { get; set; }
		public DbSet<WorkloadType> WorkloadTypes { get; set; }
		public DbSet<vwInvoicesReadyToPrint> vwInvoicesReadyToPrints { get; set; }
		public DbSet<vwInvoicesReadyToPrint2> vwInvoicesReadyToPrint2 { get; set; }
		public DbSet<vwDispatchBagPackageContent> vwDispatchBagPackageContents { get; set; }

		protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
		{
			optionsBuilder.UseLazyLoadingProxies().UseNpgsql(Settings.ConnectionString);
		}

		protected override void OnModelCreating(ModelBuilder modelBuilder)
		{
			modelBuilder.Entity<vwInvoicesReadyToPrint>().HasNoKey().ToView("vwInvoicesReadyToPrint");
			modelBuilder.Entity<vwInvoicesReadyToPrint2>().HasNoKey().ToView("vwInvoicesReadyToPrint2");
			modelBuilder.Entity<vwDispatchBagPackageContent>().HasNoKey().ToView("vwDispatchBagPackageContents");

			// Npgsql maps DateTime to timestamptz, which takes only UTC values; the columns hold
			// local times such as DateTime.Now.
			modelBuilder.Entity<Workload>().Property(w => w.DateCreated).HasColumnType("timestamp without time zone");
			modelBuilder.Entity<vwInvoicesReadyToPrint>().Property(v => v.DateCreated).HasColumnType("timestamp without time zone");
			modelBuilder.Entity<vwInvoicesReadyToPrint2>().Property(v => v.DateCreated).HasColumnType("timestamp without time zone");
		}

		/// <summary>
		/// The stored function: the dispatch's invoice items with what its packages hold, ordered by
		/// category, item type and size.
		/// </summary>
		public IQueryable<GetWorkloadInventoryForDispatches_Result> GetWorkloadInventoryForDispatches(int? deliveryId)
		{
			return Database.SqlQuery<GetWorkloadInventoryForDispatches_Result>($"SELECT * FROM \"GetWorkloadInventoryForDispatches\"({deliveryId})");
		}
	}
}
