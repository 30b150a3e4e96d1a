/*
 * Holds a workload type name, its CanStartCycle flag, and the workloads and audit records linked
 * to it.
 */
namespace Common
{
    using System;
    using System.Collections.Generic;
    
    public class WorkloadType
    {
        public WorkloadType()
        {
            // Both collections start empty, so they stay non-null until a setter replaces them.
            this.Workloads = new HashSet<Workload>();
            this.WorkloadsAudits = new HashSet<WorkloadsAudit>();
        }
    
        public int WorkloadTypeId { get; set; }
        public string Type { get; set; }
        public bool CanStartCycle { get; set; }
    
        public virtual ICollection<Workload> Workloads { get; set; }
        public virtual ICollection<WorkloadsAudit> WorkloadsAudits { get; set; }
    }
}
