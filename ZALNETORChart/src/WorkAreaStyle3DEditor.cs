/*
 * Property-grid editor that shows a WorkAreaStyle3D value in a drop-down WorkArea3DEditorControl
 * and hands it the editor and component-change services taken from the provider.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZALNETOR.Chart {
    internal class WorkAreaStyle3DEditor : UITypeEditor {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
            return UITypeEditorEditStyle.DropDown;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value) {
            IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)provider.GetService(
            typeof(IWindowsFormsEditorService));
            IComponentChangeService changeService = (IComponentChangeService)provider.GetService(
            typeof(IComponentChangeService));
            WorkArea3DEditorControl workAreaStyleEditor = new WorkArea3DEditorControl(value as WorkAreaStyle3D, editorService, changeService);
            // Display drop down
            editorService.DropDownControl(workAreaStyleEditor);
            // DropDownControl returns only once the drop-down closes, so the control can be
            // disposed here; the method then returns null.
            workAreaStyleEditor.Dispose();
          
            return null;
        }
    }
}
