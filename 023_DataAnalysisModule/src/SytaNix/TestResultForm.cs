/*
 * Fills a details list from signature result entries and takes its number columns, by reflection,
 * from the first entry whose Results is not null. Every public property of type float or float?
 * becomes a column. Each later row reads the same properties by name through ReflectUtil. With no
 * usable entry, only the Signature column is shown.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DataAnalysisModule;

namespace SytaNix
{
    /// <summary>
    /// Shows the results of signature entries in a table: one row an entry, one column a number
    /// property of its result.
    /// </summary>
    public class TestResultForm : Form
    {
        private readonly ListView listViewResults = new ListView();

        public TestResultForm(string title, List<SignatureResultEntry> entries)
        {
            Text = title;
            Size = new Size(800, 400);
            StartPosition = FormStartPosition.CenterParent;
            listViewResults.View = View.Details;
            listViewResults.FullRowSelect = true;
            listViewResults.Dock = DockStyle.Fill;
            Controls.Add(listViewResults);
            listViewResults.Columns.Add("Signature", 200);
            List<PropertyInfo> properties = null;
            foreach (SignatureResultEntry entry in entries)
            {
                // Entries without results get no row at all.
                if (entry.Results == null)
                {
                    continue;
                }
                // Columns are fixed by the first result object only, in the order reflection
                // returns them. For example, a Results type with float MaxError, float? T63 and
                // string Name gives the columns Signature, MaxError and T63, and later entries are
                // read by those same names.
                if (properties == null)
                {
                    properties = new List<PropertyInfo>();
                    foreach (PropertyInfo property in entry.Results.GetType().GetProperties())
                    {
                        if (property.PropertyType == typeof(float) || property.PropertyType == typeof(float?))
                        {
                            properties.Add(property);
                            listViewResults.Columns.Add(property.Name, 100);
                        }
                    }
                }
                // The entry's label fills the Signature column, and the property values follow as
                // subitems in column order.
                ListViewItem item = new ListViewItem(entry.Label);
                foreach (PropertyInfo property in properties)
                {
                    item.SubItems.Add(ReflectUtil.GetFloatObjectProperty(entry.Results, property.Name));
                }
                listViewResults.Items.Add(item);
            }
        }
    }
}
