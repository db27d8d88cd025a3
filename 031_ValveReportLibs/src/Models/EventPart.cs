/*
 * Holds one part recorded for a history event, with per-area condition values, a replacement flag,
 * defect and work notes, and audit fields.
 */
namespace ValveReportLibs.Models
{
    /// <summary>
    /// 历史记录零件实体类
    /// </summary>
    public class EventPart
    {
        public int? event_part_id { get; set; }
        public int? event_id { get; set; }
        public string? part_number { get; set; }
        public string? part_name { get; set; }
        public int? part_condition_general { get; set; }
        public int? part_condition_external { get; set; }
        public int? part_condition_inlet { get; set; }
        public int? part_condition_outlet { get; set; }
        public int? part_sequence_number { get; set; }
        /// <summary>
        /// Marked obsolete with an empty message, so any use compiles with a warning; the general,
        /// external, inlet and outlet condition values sit beside it.
        /// </summary>
        [Obsolete("")]
        public int? part_condition { get; set; }
        public bool? replace_next_service { get; set; }
        public string? bom_defect { get; set; }
        public string? work_performed { get; set; }

        public string? created_by { get; set; }
        public DateTime created_on { get; set; } = DateTime.UtcNow;
        public string? updated_by { get; set; }
        public DateTime updated_on { get; set; } = DateTime.UtcNow;
    }
}
