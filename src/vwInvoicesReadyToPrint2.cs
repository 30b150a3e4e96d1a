namespace Common
{
    using System;

    /// <summary>
    /// A keyless row of the second ready-to-print view, by workload, with its Printed flag.
    /// </summary>
    public class vwInvoicesReadyToPrint2
    {
        public int Id { get; set; }
        public bool Printed { get; set; }
        public int WorkloadId { get; set; }
        public DateTime DateCreated { get; set; }
    }
}
