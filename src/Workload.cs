/*
 * A workload with its reference, creation time, type and status. DataModel stores DateCreated as a
 * timestamp without time zone.
 */
namespace Common
{
    using System;

    public class Workload
    {
        public int WorkloadId { get; set; }
        public string Reference { get; set; }
        public DateTime DateCreated { get; set; }
        public int WorkloadTypeId { get; set; }
        public int WorkloadStatusId { get; set; }

        public virtual WorkloadType WorkloadType { get; set; }
        public virtual WorkloadStatus WorkloadStatus { get; set; }
    }
}
