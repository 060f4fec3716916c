using System;
using System.Drawing;
using System.Reflection;
using ZALNETOR.Chart;

// libgdiplus measures text through pango and fontconfig, which crash or hang when two tests draw at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>What the tests share: private members of the samples, and pixels of a chart.</summary>
internal static class TestHelpers
{
	/// <summary>
	/// Reads a private instance field by its exact name. A wrong name makes GetField return null,
	/// so GetValue throws NullReferenceException.
	/// </summary>
	internal static T Field<T>(object o, string name)
	{
		return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	/// <summary>Calls a private method (an event handler) of o.</summary>
	internal static void Call(object o, string name, params object[] args)
	{
		// An exception thrown by the method reaches the caller wrapped in
		// TargetInvocationException.
		o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
	}

	/// <summary>The colour the chart draws now at the value-space point (x, y) of the series' axes, dx pixels to the right.</summary>
	internal static Color Pixel(Series series, float x, float y, int dx = 0)
	{
		// Every call takes and disposes a fresh snapshot, so the colour reflects the chart's
		// current state.
		using (Bitmap snapshot = (Bitmap)series.SeriesCollection.Chart.Snapshot)
		{
			PointF p = BaseRenderer.GetAbsoluteCoordinates(x, y, series);
			// Coordinates are truncated to whole pixels before dx is added.
			return snapshot.GetPixel((int)p.X + dx, (int)p.Y);
		}
	}

	/// <summary>
	/// The image must be a Bitmap; it is not disposed here.
	/// </summary>
	internal static int CountPixels(Image image, Func<Color, bool> match)
	{
		Bitmap bitmap = (Bitmap)image;
		int count = 0;
		for (int x = 0; x < bitmap.Width; x++)
			for (int y = 0; y < bitmap.Height; y++)
				if (match(bitmap.GetPixel(x, y)))
					count++;
		return count;
	}
}
