/*
 * Property-grid editor that edits an opacity with a drop-down track bar.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Drop-down editor for opacity values.
	/// </summary>
	internal class OpacityEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			IWindowsFormsEditorService edSvc = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
			// The value is unboxed as a double, so the edited property must be a double; ctl.Value
			// is returned once the drop-down closes.
			OpacityEditorControl ctl = new OpacityEditorControl((double)value, edSvc);
			edSvc.DropDownControl(ctl);
			return ctl.Value;
		}
	}
}
