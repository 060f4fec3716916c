/*
 * Composites 3D drawing into a per-pixel colour and depth buffer and turns it into a Bitmap. Reset
 * must run first, because it sizes the arrays and creates two ARGB bitmaps. IncludePoint blends
 * each drawn pixel with the stored one, ordering them by depth. Clear empties the buffer for reuse
 * at the same size. GetBitmap copies the colours into the main bitmap and, in a smoothing mode,
 * filters them into the second bitmap through Smoothing and MulColorKoef.
 */
using System;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// This is the Z-buffer for 3D elements drawing.
	/// </summary>
	internal class ZBuffer
	{
		private Size		size = Size.Empty;

		/// <summary>
		/// Both arrays are indexed [y][x], and Colors holds colours packed by Math3D.Color2Int.
		/// </summary>
		private int[][] Colors;

		private float[][] ZValues;

		private Bitmap		bitmap = null;

		private Bitmap		tempBitmap = null;

		private ZALNETOR.Chart.SmoothMode m_SmoothMode = ZALNETOR.Chart.SmoothMode.None;
		
		public SmoothMode SmoothMode
		{
			get{return m_SmoothMode;}
			set
			{
				if( m_SmoothMode!=value )
				{
					this.m_SmoothMode = value;
				}
			}
		}

		internal Size GetSize()
		{
			return size;
		}

		internal void Reset(float width, float height)
		{
			size.Height = (int)height;
			size.Width = (int)width;

			Colors = new int[size.Height][];
			ZValues = new float[size.Height][];
			for( int index = 0; index < size.Height; index++ )
			{
				Colors[index] = new int[size.Width];
				ZValues[index] = new float[size.Width];
				for( int index1 = 0; index1 < size.Width; index1++ )
				{
					Colors[index][index1] = 0;
					// Starting depth at Single.MinValue makes the first point drawn at each pixel
					// count as nearer than the stored value.
					ZValues[index][index1] = Single.MinValue;
				}				
			}
			bitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			tempBitmap = new Bitmap(size.Width, size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
		}

		internal void Clear()
		{
			for( int index = 0; index < size.Height; index++ )
			{
				for( int index1 = 0; index1 < size.Width; index1++ )
				{
					Colors[index][index1] = 0;
					ZValues[index][index1] = Single.MinValue;
				}				
			}
		}

		/// <summary>
		/// Returns false and changes nothing for pixels outside the buffer. Higher z counts as
		/// nearer, and the nearer colour is blended over the farther one using the nearer colour's
		/// alpha. The kept alpha is the larger of the two, and depth is updated only when the
		/// incoming point is nearer.
		/// </summary>
		internal bool IncludePoint(int x, int y, float z, Color color)
		{
			if( x < 0 || x >= size.Width )
				return false;			
			if( y < 0 || y >= size.Height )
				return false;

			int newAlpha = (int)System.Math.Max(color.A, Math3D.GetA(Colors[y][x]));

			int
				R, G, B, newR, newG, newB, A;
			if( z > ZValues[y][x] )
			{
				R = color.R;
				G = color.G;
				B = color.B;
				newR = Math3D.GetR(Colors[y][x]);
				newG = Math3D.GetG(Colors[y][x]);
				newB = Math3D.GetB(Colors[y][x]);
				A = color.A;

				ZValues[y][x] = z;
			}
			else 
			{
				newR = color.R;
				newG = color.G;
				newB = color.B;
				R = Math3D.GetR(Colors[y][x]);
				G = Math3D.GetG(Colors[y][x]);
				B = Math3D.GetB(Colors[y][x]);
				A = Math3D.GetA(Colors[y][x]);
			}

			// Each channel is far + ((near - far) * alpha >> 8). Example: near red 200 with alpha
			// 128 over a stored red of 0 gives 100.
			int resR = (R-newR)*A;
			resR >>= 8;
			resR += newR;
			
			int resG = (G-newG)*A;
			resG >>= 8;
			resG += newG;

			int resB = (B-newB)*A;
			resB >>= 8;
			resB += newB;

			Colors[y][x] = Math3D.Color2Int((byte)newAlpha, (byte)resR, (byte)resG, (byte)resB);

			return true;
		}

		/// <summary>
		/// Applies a 3x3 filter from pBitmap into pTempBitmap, reading both as rows of Width packed
		/// pixels. Border pixels are copied unchanged. Each interior pixel sums its nine
		/// neighbourhood pixels, skipping any with zero alpha, and weights each by a right shift
		/// taken from mas in row order.
		/// </summary>
		internal unsafe void Smoothing(IntPtr pBitmap, IntPtr pTempBitmap, int Height, int Width, byte[] mas) 
		{	 
			int* bmp = (int*)(void*)pBitmap;
			int* tempBmp = (int*)(void*)pTempBitmap;

			for( int index = 0; index < Height; index++ ) 
			{
				for( int index1 = 0; index1 < Width; index1++ ) 
				{
					if(index == 0 || index1 == 0 || index == Height - 1 || index1 == Width - 1) 
					{
						(tempBmp + index*Width)[index1] = (bmp + index*Width)[index1];
					} 
					else 
					{	
						byte A, R, G, B;
						A = R = G = B = 0;
						if((((bmp + (index-1)*Width)[index1-1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index-1)*Width)[index1-1], mas[0], ref A, ref R, ref G, ref B);
						if((((bmp + (index-1)*Width)[index1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index-1)*Width)[index1], mas[1], ref A, ref R, ref G, ref B);
						if((((bmp + (index-1)*Width)[index1+1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index-1)*Width)[index1+1], mas[2], ref A, ref R, ref G, ref B);
						if((((bmp + (index)*Width)[index1-1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index)*Width)[index1-1], mas[3], ref A, ref R, ref G, ref B);
						if((((bmp + (index)*Width)[index1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index)*Width)[index1], mas[4], ref A, ref R, ref G, ref B);
						if((((bmp + (index)*Width)[index1+1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index)*Width)[index1+1], mas[5], ref A, ref R, ref G, ref B);
						if((((bmp + (index+1)*Width)[index1-1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index+1)*Width)[index1-1], mas[6], ref A, ref R, ref G, ref B);
						if((((bmp + (index+1)*Width)[index1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index+1)*Width)[index1], mas[7], ref A, ref R, ref G, ref B);
						if((((bmp + (index+1)*Width)[index1+1]) & 0xFF000000) != 0) 
							MulColorKoef((bmp + (index+1)*Width)[index1+1], mas[8], ref A, ref R, ref G, ref B);
					 
						(tempBmp + index*Width)[index1] = Math3D.Color2Int(A, R, G, B);
					}
				}
			}
		}

		/// <summary>
		/// Shifts each channel of color right by koef and adds it to the running sums, which are
		/// kept in bytes.
		/// </summary>
		internal void MulColorKoef(int color, byte koef, ref byte A, ref byte R, ref byte G, ref byte B ) 
		{
			// split the colour into its components
			byte a = (byte)((color & 0xFF000000) >> 24);
			byte r = (byte)((color & 0x00FF0000) >> 16);
			byte g = (byte)((color & 0x0000FF00) >> 8);
			byte b = (byte)((color & 0x000000FF));
		
			a >>= koef;
			r >>= koef;
			g >>= koef;
			b >>= koef;
		
			A = (byte)(A + a);
			R = (byte)(R + r);
			G = (byte)(G + g);
			B = (byte)(B + b);
		}	

		unsafe internal Bitmap GetBitmap()
		{	
			System.Drawing.Imaging.BitmapData bitmapData = bitmap.LockBits(new Rectangle(new Point(0,0), new Size(bitmap.Width, bitmap.Height)), System.Drawing.Imaging.ImageLockMode.ReadWrite,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			System.Drawing.Imaging.BitmapData tempBitmapData = tempBitmap.LockBits(new Rectangle(new Point(0,0), new Size(tempBitmap.Width, tempBitmap.Height)), System.Drawing.Imaging.ImageLockMode.ReadWrite,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			IntPtr lockedBitmap = bitmapData.Scan0;
			IntPtr lockedTempBitmap = tempBitmapData.Scan0;

			int* pSrc = (int*)(void*)lockedBitmap;

			// Colors is copied row by row into the locked main bitmap through a moving pointer.
			for( int index = 0; index < size.Height; index++ )
			{
				for( int index1 = 0; index1 < size.Width; index1++ )
				{
					*pSrc++ = (int)Colors[index][index1];
				}
			}

			if( this.SmoothMode == SmoothMode.SmoothOne)
			{
				// A shift of 1 halves a channel and a shift of 4 takes a sixteenth. This mask
				// therefore weights the centre 1/2 and each of the eight neighbours 1/16, which
				// adds up to one.
				byte[] mas = new byte[]{4, 4, 4, 4, 1, 4, 4, 4, 4};
				Smoothing(lockedBitmap, lockedTempBitmap, size.Height, size.Width, mas);
			}
			if( this.SmoothMode == SmoothMode.SmoothTwo)
			{
				// Corners weigh 1/16, edge neighbours 1/8 and the centre 1/4, which adds up to
				// one.
				byte[] mas2 =new byte[]{4, 3, 4, 3, 2, 3, 4, 3, 4};
				Smoothing(lockedBitmap, lockedTempBitmap, size.Height, size.Width, mas2);
			}
			if( this.SmoothMode == SmoothMode.NeoNFilter )
			{
				byte[] mas3 = new byte[]{0, 0, 0, 0, 2, 2, 0, 2, 2};
				Smoothing(lockedBitmap, lockedTempBitmap, size.Height, size.Width, mas3);
			}

			bitmap.UnlockBits(bitmapData);
			tempBitmap.UnlockBits(tempBitmapData);
			// Any mode other than None returns the second bitmap. The returned object is the
			// buffer's own, so a later GetBitmap call writes into it again.
			return (this.SmoothMode == ZALNETOR.Chart.SmoothMode.None ? bitmap : tempBitmap);
		}
	}
}
