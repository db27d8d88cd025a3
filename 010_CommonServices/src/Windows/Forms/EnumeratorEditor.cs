using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace System.Windows.Forms
{
	/// <summary>
	/// Drop-down editor of an enumeration value: lists the enumeration's names and returns the one
	/// picked, or the value unchanged when nothing is picked.
	/// </summary>
	public class EnumeratorEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider == null || value == null || !value.GetType().IsEnum)
				return value;

			IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			if (editorService == null)
				return value;

			ListBox list = new ListBox();
			list.BorderStyle = BorderStyle.None;
			list.Items.AddRange(Enum.GetNames(value.GetType()));
			list.SelectedItem = value.ToString();
			list.Click += delegate { editorService.CloseDropDown(); };

			editorService.DropDownControl(list);

			if (list.SelectedItem == null)
				return value;
			return Enum.Parse(value.GetType(), (string)list.SelectedItem);
		}
	}
}
