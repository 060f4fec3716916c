using System;
using System.Drawing.Design;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Editor of the series collection.
	/// </summary>
	internal class SeriesCollectionEditor : UITypeEditor
	{

		#region Methods

		/// <summary>
		/// Modal style makes the property grid show a button that opens the dialog below instead of
		/// editing inline.
		/// </summary>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.Modal;
		}

		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			try
			{
				// The context is stored in the static ZALNETORChart.Context only when the edited
				// instance is a chart. For other instances the previous context stays.
				if (context != null && context.Instance != null)
				{
					if (context.Instance is ZALNETORChart)
						ZALNETORChart.Context = context;
				}


				FormSeriesCollectionEditor form = new FormSeriesCollectionEditor();

				form.SeriesObject = value;

				form.DesignerHost = ((IDesignerHost)(provider.GetService(typeof(IDesignerHost))));

				IWindowsFormsEditorService editorService = provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService;
				// Notice that ShowDialog is used here. This causes the editor form to have a modal window.
				editorService.ShowDialog(form);
			}
			catch
			{
			}
			// The same reference is always returned, even when an exception in the try block was
			// discarded, so edits must be made on that object itself.
			return value;
		}
		#endregion Methods

	}
}
