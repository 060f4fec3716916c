namespace SamplesViewerEngine
{
	/// <summary>
	/// What the viewer shows of a sample: its place in the tree and its title.
	/// </summary>
	public class SampleInfo
	{
		public string SampleName;
		/// <summary>
		/// The path of the sample's node in the tree, its parts separated by '\'.
		/// </summary>
		public string TreeViewPath;
		public string[] KeyWords;
		/// <summary>
		/// Names of the .rtf resources with the sample's code (not part of this project).
		/// </summary>
		public string CSCode;
		public string VBCode;
		/// <summary>
		/// Shown as the node's tooltip and, once the node is selected, in the title label.
		/// </summary>
		public string Title;
		public int Index;
	}
}
