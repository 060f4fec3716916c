/*
 * Shows a modal FormDataSource dialog for the static ZALNETORChart.TempSeries and, when the user
 * confirms, appends one designer-created ChartPoint per table row to that series; the edited value
 * itself is returned unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;

namespace ZALNETOR.Chart
{
	 internal class DataSourceEditor : System.Drawing.Design.UITypeEditor
		{
			public override System.Drawing.Design.UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) 
			{ 
				return System.Drawing.Design.UITypeEditorEditStyle.Modal;
			} 
			public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value) 
			{
				FormDataSource fds = new FormDataSource();
				fds.Series = ZALNETORChart.TempSeries;
				fds.Init();
				IDesignerHost Host =(IDesignerHost)fds.Series.Site.GetService(typeof(IDesignerHost));
				
				if(Host==null)
				{
					System.Windows.Forms.MessageBox.Show("NULl");
					return value;
				}

				if(fds.ShowDialog()== System.Windows.Forms.DialogResult.OK)
				{
					
					foreach(DataRow r in fds.DataTable.Rows)
					{
						// Creating the point through the designer host registers it as a component
						// of the design surface.
						ChartPoint point = (ChartPoint)Host.CreateComponent(typeof(ChartPoint));
						
						// Column 0 gives x and column 1 the first y value, with DBNull read as 0;
						// the unboxing cast needs each cell to hold a float.
						point.xValue = r[0]!=DBNull.Value ? (float)r[0] : 0;
						point.yValues[0] = r[1]!=DBNull.Value ? (float)r[1] : 0;

						if(r[2] as string!= string.Empty)
						{
							point.Label.Text = (r[2] as string);
						}
						
						ZALNETORChart.TempSeries.ChartPoints.Add(point);
					}
				}
				return value;
				
				
			} 


		} 
  



}
