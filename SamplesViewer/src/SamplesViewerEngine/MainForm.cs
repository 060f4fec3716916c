/*
 * Builds the viewer window: a sorted tree of samples, a title strip, and a scrolling panel for the
 * chosen sample. FillTree finds sample types by reflection and hangs each one on the node named by
 * its path. Selecting such a node creates that type as a control in place of the previous sample
 * and shows its title.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace SamplesViewerEngine
{
	/// <summary>
	/// The main window of SamplesViewer.exe: a tree of the samples and the chosen sample beside it.
	/// </summary>
	public class MainForm : Form
	{
		private const string ROOT_NAME = "ZALNETORChart Samples";

		internal TreeView treeView;
		internal Panel panelSample;
		internal System.Windows.Forms.Label labelTitle;
		internal Control currentSample;

		public MainForm()
		{
			treeView = new TreeView();
			panelSample = new Panel();
			labelTitle = new System.Windows.Forms.Label();
			SuspendLayout();

			treeView.Dock = DockStyle.Left;
			treeView.Width = 240;
			treeView.Sorted = true;
			treeView.HideSelection = false;
			treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);

			labelTitle.Dock = DockStyle.Top;
			labelTitle.Height = 28;
			labelTitle.Font = new Font(Font.FontFamily, 12F, FontStyle.Bold);
			labelTitle.TextAlign = ContentAlignment.MiddleLeft;

			panelSample.Dock = DockStyle.Fill;
			panelSample.AutoScroll = true;

			// Docking is laid out from the last added control back. The tree therefore takes the
			// full-height left strip first, the title takes the top of what remains, and the panel
			// fills the rest.
			Controls.Add(panelSample);
			Controls.Add(labelTitle);
			Controls.Add(treeView);
			Text = "ZALNETORChart Samples Viewer";
			ClientSize = new Size(960, 620);
			ResumeLayout(false);

			FillTree();
		}

		/// <summary>
		/// Puts every sample of this assembly in the tree, at the place its TreeViewPath names.
		/// </summary>
		private void FillTree()
		{
			TreeNode root = treeView.Nodes.Add(ROOT_NAME);
			foreach (Type type in typeof(MainForm).Assembly.GetTypes())
			{
				if (type.IsAbstract || !(typeof(IChartSample).IsAssignableFrom(type) || typeof(IChartGallerySample).IsAssignableFrom(type)))
				{
					continue;
				}
				MethodInfo method = type.GetMethod("GetSampleInfo", BindingFlags.Public | BindingFlags.Static);
				SampleInfo info = method == null ? null : method.Invoke(null, null) as SampleInfo;
				if (info == null)
				{
					continue;
				}
				TreeNode node = root;
				// This walks or creates one node per segment. For example, "ZALNETORChart
				// Samples\Area\Stacked" gives root > Area > Stacked, because the root's own name
				// is skipped. Samples with the same path share one node, and the later type and
				// title replace the earlier ones.
				foreach (string part in info.TreeViewPath.Split('\\'))
				{
					if (part == ROOT_NAME)
					{
						continue;
					}
					TreeNode child = null;
					foreach (TreeNode n in node.Nodes)
					{
						if (n.Text == part)
						{
							child = n;
						}
					}
					node = child != null ? child : node.Nodes.Add(part);
				}
				node.Tag = type;
				node.ToolTipText = info.Title;
			}
			root.ExpandAll();
		}

		private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Category nodes and the root carry no Tag, so selecting them leaves the current
			// sample in place.
			Type type = e.Node.Tag as Type;
			if (type == null)
			{
				return;
			}
			if (currentSample != null)
			{
				// The old sample is removed and disposed before the new one is made. The type must
				// derive from Control and have a public parameterless constructor, or the next
				// line throws.
				panelSample.Controls.Remove(currentSample);
				currentSample.Dispose();
			}
			currentSample = (Control)Activator.CreateInstance(type);
			currentSample.Dock = DockStyle.Fill;
			panelSample.Controls.Add(currentSample);
			labelTitle.Text = e.Node.ToolTipText;
		}
	}
}
