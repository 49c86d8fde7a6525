// Stand-in for the host's print object (on Windows the host's print proxy, which hands a print handler a
// printer's device context and the page area through INoahPrint). Here each page is a bitmap, A4 at 100 dpi
// (so a pixel is the 1/100 inch a printer's Graphics measures in), saved as PNG in the folder named by
// QM_HOST_PRINT (default beside this dll); the area is the page less half-inch margins, in pixels.
// The device context: the interface hands it as a 32-bit int, while Mono's are
// 64-bit pointers. Under Mono, Graphics.GetHdc() of a bitmap's Graphics gives the address of libgdiplus'
// native graphics object, and Graphics.FromHdc (GdipCreateFromHDC) reads that object's type and image to
// make a new Graphics drawing on the same bitmap. So GetDCAndArea hands out the address of a copy of the
// page Graphics' native object placed below 2 GiB (libc mmap with MAP_32BIT), which fits in an int.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace HostPrint
{
	public class PrintObject : OSPRINTPROXYLib.INoahPrint
	{
		// sizeof(GpGraphics) of libgdiplus 6.1 on x86_64; GdipCreateFromHDC reads type (offset 96) and,
		// for a bitmap's graphics, image (offset 88).
		const int NativeGraphicsSize = 288;
		const int Width = 827, Height = 1169, Dpi = 100, Margin = 50;

		readonly string folder;
		readonly IntPtr copy;
		readonly List<string> files = new List<string>();
		Bitmap page;
		Graphics graphics;

		public PrintObject()
		{
			folder = Environment.GetEnvironmentVariable("QM_HOST_PRINT")
				?? Path.GetDirectoryName(typeof(PrintObject).Assembly.Location);
			Directory.CreateDirectory(folder);
			copy = mmap(IntPtr.Zero, (UIntPtr)4096, PROT_READ | PROT_WRITE, MAP_PRIVATE | MAP_ANONYMOUS | MAP_32BIT, -1, IntPtr.Zero);
			StartPage();
		}

		public void GetDCAndArea(ref int hdc, ref int left, ref int top, ref int right, ref int bottom)
		{
			IntPtr native = graphics.GetHdc();
			byte[] bytes = new byte[NativeGraphicsSize];
			Marshal.Copy(native, bytes, 0, bytes.Length);
			graphics.ReleaseHdc(native);
			Marshal.Copy(bytes, 0, copy, bytes.Length);
			hdc = (int)copy;
			left = Margin;
			top = Margin;
			right = Width - Margin;
			bottom = Height - Margin;
		}

		public void NewPage()
		{
			SavePage();
			StartPage();
		}

		/// <summary>Saves the last page and returns the page files' paths.</summary>
		public string[] EndDoc()
		{
			SavePage();
			return files.ToArray();
		}

		void StartPage()
		{
			page = new Bitmap(Width, Height);
			page.SetResolution(Dpi, Dpi);
			graphics = Graphics.FromImage(page);
			graphics.Clear(Color.White);
		}

		void SavePage()
		{
			string file = Path.Combine(folder, "page" + (files.Count + 1) + ".png");
			graphics.Dispose();
			page.Save(file, ImageFormat.Png);
			page.Dispose();
			files.Add(file);
		}

		const int PROT_READ = 1, PROT_WRITE = 2, MAP_PRIVATE = 2, MAP_ANONYMOUS = 0x20, MAP_32BIT = 0x40;

		[DllImport("libc")]
		static extern IntPtr mmap(IntPtr addr, UIntPtr length, int prot, int flags, int fd, IntPtr offset);
	}
}
