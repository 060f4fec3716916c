namespace SamplesViewerEngine
{
	/// <summary>
	/// Marks a gallery sample that the viewer lists; it gives its SampleInfo from a public static GetSampleInfo().
	/// </summary>
	public interface IChartGallerySample
	{
	}
}
