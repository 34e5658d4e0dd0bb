// Stand-ins for UnityEngine's textures. Nothing renders here, so ReadPixels reads a blank screen;
// EncodeToPNG writes a real PNG of the pixels.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	public enum TextureFormat
	{
		RGB24
	}

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
	}

	public class Texture2D : Texture
	{
		readonly Color32[] pixels;

		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixels = new Color32[width * height];
		}

		/// <summary>
		/// The format and mipmap arguments are ignored here, so the pixels are always RGBA, unlike
		/// Unity, which honours them.
		/// </summary>
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height)
		{
		}

		/// <summary>
		/// Copies the screen's region into the texture; the screen is blank here.
		/// </summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			// The source rect's x and y are ignored here, unlike Unity, which reads from that
			// screen position.
			for (int y = destY; y < Math.Min(height, destY + (int)source.height); y++)
			{
				for (int x = destX; x < Math.Min(width, destX + (int)source.width); x++)
				{
					pixels[y * width + x] = new Color32(0, 0, 0, 255);
				}
			}
		}

		/// <summary>
		/// Does nothing here, unlike Unity, which uploads the pixels to the GPU.
		/// </summary>
		public void Apply()
		{
		}

		public byte[] EncodeToPNG()
		{
			MemoryStream rows = new MemoryStream();
			using (ZLibStream zlib = new ZLibStream(rows, CompressionLevel.Optimal, true))
			{
				for (int y = height - 1; y >= 0; y--)
				{
					zlib.WriteByte(0);
					for (int x = 0; x < width; x++)
					{
						Color32 pixel = pixels[y * width + x];
						zlib.Write(new byte[] { pixel.r, pixel.g, pixel.b, pixel.a });
					}
				}
			}
			MemoryStream png = new MemoryStream();
			png.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
			byte[] header = new byte[13];
			WriteBigEndian(header, 0, (uint)width);
			WriteBigEndian(header, 4, (uint)height);
			header[8] = 8;
			header[9] = 6;
			WriteChunk(png, "IHDR", header);
			WriteChunk(png, "IDAT", rows.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		static void WriteChunk(Stream png, string type, byte[] data)
		{
			byte[] chunk = new byte[data.Length + 12];
			WriteBigEndian(chunk, 0, (uint)data.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, chunk, 4);
			data.CopyTo(chunk, 8);
			uint crc = 0xFFFFFFFF;
			for (int i = 4; i < data.Length + 8; i++)
			{
				crc ^= chunk[i];
				for (int bit = 0; bit < 8; bit++)
				{
					crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
				}
			}
			WriteBigEndian(chunk, data.Length + 8, ~crc);
			png.Write(chunk);
		}

		static void WriteBigEndian(byte[] buffer, int offset, uint value)
		{
			buffer[offset] = (byte)(value >> 24);
			buffer[offset + 1] = (byte)(value >> 16);
			buffer[offset + 2] = (byte)(value >> 8);
			buffer[offset + 3] = (byte)value;
		}
	}
}
