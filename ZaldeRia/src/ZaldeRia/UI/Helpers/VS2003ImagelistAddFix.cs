/*
 * Redraws an image, scaled to the image list's image size, onto a 32-bit ARGB bitmap filled with a
 * background color, then adds that bitmap. The list must use 32-bit color depth, or an exception
 * is thrown.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace ZaldeRia.UI.Helpers
{
	public sealed class VS2003ImagelistAddFix
	{
		public static void AddToImageList(Image img, ImageList il, Color bck)
		{
			if (il.ColorDepth != ColorDepth.Depth32Bit)
				throw new Exception("Imagelist.ColorDepth != Depth32Bit");

			Bitmap		bmp = new Bitmap(il.ImageSize.Width, il.ImageSize.Height, PixelFormat.Format32bppArgb);
			Graphics	gr = Graphics.FromImage(bmp);
			gr.InterpolationMode = InterpolationMode.High;
			gr.Clear(bck);
			gr.DrawImage(img, 0, 0, bmp.Width, bmp.Height);
			gr.Dispose();

			il.Images.Add(bmp);
		}
	}
}
