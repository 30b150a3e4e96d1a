/*
 * Holds a status value and the workloads and audit records linked to it, as a plain entity with
 * settable properties.
 */
namespace Common
{
    using System.Collections.Generic;
    
    public class WorkloadStatus
    {
        public WorkloadStatus()
        {
            // Empty sets let a new status accept related items without a null check.
            this.Workloads = new HashSet<Workload>();
            this.WorkloadsAudits = new HashSet<WorkloadsAudit>();
        }
    
        public int WorkloadStatusId { get; set; }
        public string Status { get; set; }
    
        public virtual ICollection<Workload> Workloads { get; set; }
        public virtual ICollection<WorkloadsAudit> WorkloadsAudits { get; set; }
    }
}
