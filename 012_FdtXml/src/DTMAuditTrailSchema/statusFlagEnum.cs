/*
 * Status flag values; the XML text is each member's own name.
 */
namespace Fdt.Xml.DTMAuditTrailSchema {
    
    public enum statusFlagEnum {
        
        ok,
        
        warning,
        
        error,
        
        invalid,
    }
}
