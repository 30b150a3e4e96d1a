/*
 * An audit row holding a workload's type and status by id, with lazy links to both but not to the
 * workload.
 */
namespace Common
{
    public class WorkloadsAudit
    {
        public int WorkloadsAuditId { get; set; }
        public int WorkloadId { get; set; }
        public int WorkloadTypeId { get; set; }
        public int WorkloadStatusId { get; set; }

        public virtual WorkloadType WorkloadType { get; set; }
        public virtual WorkloadStatus WorkloadStatus { get; set; }
    }
}
