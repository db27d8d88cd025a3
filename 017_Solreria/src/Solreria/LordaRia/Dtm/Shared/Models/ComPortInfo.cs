/*
 * Pairs a port's display name with its value, both as strings.
 */
namespace Solreria.LordaRia.Dtm.Shared.Models {
    public class ComPortInfo {
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
