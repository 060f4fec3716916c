/*
 * Opens the main form and checks its sample tree: the root caption, and that the node at
 * Nodes[1].Nodes[0].Nodes[0] is the Area chart. Selecting a node sets currentSample and the title,
 * and choosing another node disposes the previous sample.
 */
using System.Windows.Forms;
using SamplesViewer;
using SamplesViewerEngine;
using Xunit;

public class ViewerTests
{
	[Fact]
	public void MainFormListsTheSamplesAndShowsTheChosenOne()
	{
		using (MainForm form = new MainForm())
		{
			TreeNode root = form.treeView.Nodes[0];
			Assert.Equal("ZALNETORChart Samples", root.Text);
			TreeNode area = root.Nodes[1].Nodes[0].Nodes[0];
			Assert.Equal("Area Chart", area.Text);

			form.treeView.SelectedNode = area;
			Assert.IsType<AreaSample>(form.currentSample);
			Assert.Equal("Area chart type Sample", form.labelTitle.Text);

			AreaSample first = (AreaSample)form.currentSample;
			form.treeView.SelectedNode = root.Nodes[1].Nodes[0].Nodes[1];
			Assert.IsType<BarSample>(form.currentSample);
			Assert.True(first.IsDisposed);
		}
	}
}
