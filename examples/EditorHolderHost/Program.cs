using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Utilities.Controls;

namespace EditorHolderHost
{
    /// <summary>The object the grid edits: its pressure unit is chosen from a drop-down list.</summary>
    public class ValveSettings
    {
        [Editor(typeof(UnitEditor), typeof(UITypeEditor))]
        public string PressureUnit { get; set; } = "psi";

        public string Tag { get; set; } = "FV-4711";
    }

    /// <summary>
    /// The editor service of the drop-down: shows the editor's control in an EditorHolder under the grid's value
    /// column and runs the holder's modal loop until the choice (or a click elsewhere) closes it.
    /// </summary>
    public class HolderEditorService : IWindowsFormsEditorService
    {
        private readonly Control m_owner;
        private EditorHolder m_holder;

        public HolderEditorService(Control owner)
        {
            m_owner = owner;
        }

        /// <summary>Raised when the holder is up, before its modal loop.</summary>
        public static event Action<HolderEditorService, EditorHolder> Opened;

        public void DropDownControl(Control control)
        {
            using (m_holder = new EditorHolder(m_owner, this))
            {
                m_holder.HostedControl = control;
                Point corner = m_owner.PointToScreen(new Point(m_owner.Width - m_holder.Width, m_owner.Height / 3));
                m_holder.Location = corner;
                m_holder.Show();
                m_holder.FocusComponent();
                if (Opened != null) Opened(this, m_holder);
                m_holder.DoModalLoop();
                m_holder.HostedControl = null;
            }
            m_holder = null;
        }

        public void CloseDropDown()
        {
            if (m_holder != null) m_holder.Hide();
        }

        public DialogResult ShowDialog(Form dialog)
        {
            return dialog.ShowDialog(m_owner);
        }
    }

    /// <summary>The pressure units as a list; a click on one takes it and closes the drop-down.</summary>
    public class UnitEditor : UITypeEditor
    {
        public static Control Grid;

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            var service = new HolderEditorService(Grid);
            var list = new ListBox { Width = 120, Height = 60 };
            list.Items.AddRange(new object[] { "psi", "bar", "kPa" });
            list.SelectedItem = value;
            list.Click += (sender, e) => service.CloseDropDown();
            service.DropDownControl(list);
            return list.SelectedItem ?? value;
        }
    }

    /// <summary>
    /// A Form with a PropertyGrid over ValveSettings. The user opens the pressure unit's drop-down (its arrow button,
    /// or Alt+Down in the value) and clicks a unit. With --pick UNIT the program clicks the arrow itself, takes
    /// that unit as a click in the list does, prints the result and ends.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string pick = args.Length == 2 && args[0] == "--pick" ? args[1] : null;
            var settings = new ValveSettings();
            var form = new Form { Text = "EditorHolderHost", ClientSize = new Size(360, 240) };
            var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = settings };
            form.Controls.Add(grid);
            UnitEditor.Grid = grid;

            HolderEditorService.Opened += (service, holder) =>
            {
                var list = (ListBox)holder.HostedControl;
                Console.WriteLine("Drop-down open in {0}: {1}x{2} at {3}, list [{4}], chosen {5}", holder.GetType().Name,
                    holder.Width, holder.Height, holder.Location, string.Join(", ", list.Items.Cast<string>()), list.SelectedItem);
                if (pick != null)
                {
                    var timer = new Timer { Interval = 500 };
                    timer.Tick += (sender, e) =>
                    {
                        timer.Dispose();
                        list.SelectedItem = pick;
                        service.CloseDropDown();
                    };
                    timer.Start();
                }
            };
            grid.PropertyValueChanged += (sender, e) =>
            {
                Console.WriteLine("{0} set to {1}", e.ChangedItem.Label, e.ChangedItem.Value);
            };
            if (pick != null)
            {
                form.Shown += (sender, e) =>
                {
                    // Select the row and click its drop-down arrow, the one visible button in the grid's view.
                    grid.SelectedGridItem = grid.SelectedGridItem.Parent.GridItems["PressureUnit"];
                    Descendants(grid).OfType<Button>().First(button => button.Visible).PerformClick();
                    // The click returns once the pick is taken, whether or not it changed the value.
                    form.Close();
                };
            }
            Application.Run(form);
            Console.WriteLine("PressureUnit = {0}", settings.PressureUnit);
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control)
        {
            foreach (Control child in control.Controls)
            {
                yield return child;
                foreach (Control descendant in Descendants(child)) yield return descendant;
            }
        }
    }
}
