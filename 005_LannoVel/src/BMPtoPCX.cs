/*
 * Converts a System.Drawing bitmap into PCX bytes: a 128-byte header, then run-length-encoded
 * pixel rows, plus a palette section for the 8-bit paths. GetPcxByte and Save share one encoding
 * flow and differ only in where the result goes. Each first fills the shared header from the
 * bitmap, then branches on pixel format. 1-bit and 8-bit indexed images are encoded as one buffer.
 * Every other format is redrawn as 24-bit RGB and encoded row by row through RLEncodePerPlane,
 * which uses the m_iCurrentIndex field as its read position.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LannoVel
{
	public class BMPtoPCX
	{
		/// <summary>
		/// Source image; both output methods return or write nothing while it is null.
		/// </summary>
		System.Drawing.Bitmap m_bmpImage;
		/// <summary>
		/// One header per instance, reused by every call; Version and ColorMap set by an 8-bit call
		/// stay in place for a later 1-bit call, since that path does not set them.
		/// </summary>
		PcxHeader m_Header;
		/// <summary>
		/// Byte offset into the 24-bit pixel buffer where RLEncodePerPlane reads the next row; it
		/// advances by 3 per pixel.
		/// </summary>
		int m_iCurrentIndex;

		/// <summary>
		/// Typed view over the 128-byte PCX header; each property reads or writes a fixed offset in
		/// Header.
		/// </summary>
		private class PcxHeader
		{
			/// <summary>
			/// Raw header bytes, copied as-is to the front of the output.
			/// </summary>
			public byte[] Header;

			/// <summary>
			/// Read-only here; the constructor writes byte 0 directly.
			/// </summary>
			public byte Manufacturer
			{
				get {return Header[0];}
			}
			public byte Version
			{
				get {return Header[1];}
				set {Header[1] = value;}
			}
			public byte Encoding
			{
				get {return Header[2];}
				set {Header[2] = value;}
			}
			public byte BitsPerPixel
			{
				get {return Header[3];}
				set {Header[3] = value;}
			}
			/// <summary>
			/// 16-bit fields are stored in BitConverter's byte order by both the getter and SetVal,
			/// which is little-endian on common platforms as PCX expects.
			/// </summary>
			public UInt16 Xmin
			{
				get {return BitConverter.ToUInt16(Header, 4);}
				set {SetVal(4, value);}
			}
			public UInt16 Ymin
			{
				get {return BitConverter.ToUInt16(Header, 6);}
				set {SetVal(6, value);}
			}
			public UInt16 Xmax
			{
				get {return BitConverter.ToUInt16(Header, 8);}
				set {SetVal(8, value);}
			}
			public UInt16 Ymax
			{
				get {return BitConverter.ToUInt16(Header, 10);}
				set {SetVal(10, value);}
			}
			public UInt16 HRes
			{
				get {return BitConverter.ToUInt16(Header, 12);}
				set {SetVal(12, value);}
			}
			public UInt16 VRes
			{
				get {return BitConverter.ToUInt16(Header, 14);}
				set {SetVal(14, value);}
			}
			/// <summary>
			/// Bytes 16 to 63; the getter returns a fresh copy, so changing it leaves the header
			/// untouched, and the setter rejects any length other than 48.
			/// </summary>
			public byte[] ColorMap
			{
				get 
				{
					byte[] rez = new byte[48];
					Array.Copy(Header, 16, rez, 0, 48);
					return rez;
				}
				set
				{
					if (value.Length != 48)
						throw new Exception("Field is not 48 bytes");
					Array.Copy(value, 0, Header, 16, 48);
				}
			}
			public byte Reserved
			{
				get {return Header[64];}
				set {Header[64] = value;}
			}
			public byte NPlanes
			{
				get {return Header[65];}
				set {Header[65] = value;}
			}
			public UInt16 BytesPerLine
			{
				get {return BitConverter.ToUInt16(Header, 66);}
				set {SetVal(66, value);}
			}
			public UInt16 PalType
			{
				get {return BitConverter.ToUInt16(Header, 68);}
				set {SetVal(68, value);}
			}
			/// <summary>
			/// Bytes 70 to 127 are never written, so they stay zero.
			/// </summary>
			public byte[] RFU
			{
				get
				{
					byte[] b = new byte[58];
					Array.Copy(Header, 70, b, 0, 58);
					return b;
				}
			}
			/// <summary>
			/// Splits a 16-bit value into two bytes at pos and pos+1.
			/// </summary>
			private void SetVal(int pos, UInt16 Val)
			{
				byte[] b = BitConverter.GetBytes(Val);
				Header[pos] = b[0];
				Header[pos + 1] = b[1];
			}

			/// <summary>
			/// Defaults describe a 1-bit, single-plane, RLE-encoded image with an all-zero color
			/// map; GetPcxByte and Save overwrite most of these per image.
			/// </summary>
			public PcxHeader()
			{
				Header = new byte[128];

				Header[0] = 0x0A;
				Version = (byte) 2;
				Encoding = (byte) 1;
				BitsPerPixel = (byte) 1;
				ColorMap = new byte[48];
				Reserved = (byte) 0;
				NPlanes = (byte) 1;
				PalType = (ushort) 1;
			}
			
			/// <summary>
			/// Inclusive bounds, so Xmin 0 and Xmax 639 give 640.
			/// </summary>
			public Int32 Width
			{
				get {return Xmax - Xmin + 1;}
			}
			public Int32 Height
			{
				get {return Ymax - Ymin + 1;}
			}
		}

		public Bitmap BmpImage
		{
			get
			{
				return m_bmpImage;
			}
			set 
			{
				m_bmpImage = value;
			}
		}

		public BMPtoPCX()
		{
			m_Header = new PcxHeader();
		}


		/// <summary>
		/// Returns header plus encoded body in one array, or null when no bitmap is set.
		/// </summary>
		public byte[] GetPcxByte()
		{
			if (m_bmpImage == null)
				return null;
			m_Header.Xmin = 0; 
			m_Header.Ymin = 0;
			// Stores the last pixel index, so a 640-pixel-wide image gives 639.
			m_Header.Xmax = (UInt16) (m_bmpImage.Width -1);
			m_Header.Ymax = (UInt16) (m_bmpImage.Height -1);
			// DPI is a float and is truncated, so 96.0 becomes 96.
			m_Header.HRes = (UInt16) m_bmpImage.HorizontalResolution;
			m_Header.VRes = (UInt16) m_bmpImage.VerticalResolution;

			MemoryStream ms = new MemoryStream();
			switch (m_bmpImage.PixelFormat)
			{
				case PixelFormat.Format1bppIndexed:
				{
					m_Header.BitsPerPixel = (byte) 1;
					m_Header.NPlanes = (byte) 1;
					// Stride is the row length rounded up to 4 bytes; a 10-pixel 1-bit row needs 2
					// bytes but has stride 4, and BytesPerLine records that padded length.
					BitmapData bd = m_bmpImage.LockBits(new Rectangle(0, 0, m_bmpImage.Width, m_bmpImage.Height), ImageLockMode.ReadOnly, m_bmpImage.PixelFormat);
					m_Header.BytesPerLine = (UInt16) bd.Stride;
					byte[] data = new byte[bd.Stride * bd.Height];
					Marshal.Copy(bd.Scan0, data, 0, data.Length);
					m_bmpImage.UnlockBits(bd);
					m_iCurrentIndex = 0;
					// The whole image is encoded in one call; RLEncode uses BytesPerLine to stop
					// runs at row starts.
					byte[] raw=RLEncode(data);
					ms.Write(raw, 0, raw.Length);
					break;
				}
				case PixelFormat.Format8bppIndexed:
				{
					m_Header.BitsPerPixel = (byte) 8;
					m_Header.NPlanes = (byte) 1;
					m_Header.Version = (byte) 5;
					// Fixed 48-byte table written into the header's 16-entry color map field.
					m_Header.ColorMap = new byte[] {0, 0, 0xcd, 0, 0x90, 0xe7, 0x37, 0x01,
													   0x80, 0xF6, 0x95, 0x7c, 0x28, 0xFB, 0x95, 0x7c,

													   0xFF,0xFF,0xFF,0xFF, 0x23, 0xfb, 0x95, 0x7c,
													   0xb3, 0x16, 0x34, 0x7c, 0x00, 0x00, 0xcd, 0x00,

													   0x00, 0x00, 0x00, 0x00, 0xb8, 0x16, 0x34, 0x7c, 
													   0x64, 0xf3, 0x37, 0x01, 0xd8, 0x54, 0xb8, 0x00};
					BitmapData bd = m_bmpImage.LockBits(new Rectangle(0, 0, m_Header.Xmax - m_Header.Xmin + 1, m_Header.Ymax - m_Header.Ymin + 1), ImageLockMode.ReadOnly, m_bmpImage.PixelFormat);
					m_Header.BytesPerLine = (UInt16) bd.Stride;
					byte[] data = new byte[bd.Stride * bd.Height];
					Marshal.Copy(bd.Scan0, data, 0, data.Length);
					m_bmpImage.UnlockBits(bd);
					m_iCurrentIndex = 0;
					byte[] raw=RLEncode(data);
					ms.Write(raw, 0, raw.Length);

					// After the pixel data come a 0x0C marker and 256 RGB triples, 769 bytes in
					// all; indexing up to 255 expects a palette with at least 256 entries.
					ms.WriteByte(0x0C);
					for (int i=0;i!=256;i++)
					{
						ms.WriteByte(m_bmpImage.Palette.Entries[i].R);
						ms.WriteByte(m_bmpImage.Palette.Entries[i].G);
						ms.WriteByte(m_bmpImage.Palette.Entries[i].B);
					}
					break;
				}
				default:
					// Any other format becomes three 8-bit planes (R, G, B) per row.
					m_Header.BitsPerPixel = (byte) 8;
					m_Header.NPlanes = (byte) 3;
					m_Header.Version = (byte) 5;
					m_Header.ColorMap = new byte[] {0, 0, 0xcd, 0, 0x90, 0xe7, 0x37, 0x01,
													   0x80, 0xF6, 0x95, 0x7c, 0x28, 0xFB, 0x95, 0x7c,

													   0xFF,0xFF,0xFF,0xFF, 0x23, 0xfb, 0x95, 0x7c,
													   0xb3, 0x16, 0x34, 0x7c, 0x00, 0x00, 0xcd, 0x00,

													   0x00, 0x00, 0x00, 0x00, 0xb8, 0x16, 0x34, 0x7c, 
													   0x64, 0xf3, 0x37, 0x01, 0xd8, 0x54, 0xb8, 0x00};
					// Redrawing onto a 24bppRgb bitmap normalizes the pixel layout to three bytes
					// per pixel.
					Bitmap bTrueColor = new Bitmap(m_Header.Width, m_Header.Height, PixelFormat.Format24bppRgb);
					Graphics g = Graphics.FromImage(bTrueColor);
					g.DrawImage(m_bmpImage, 0, 0, m_Header.Width, m_Header.Height);
					g.Dispose();
					BitmapData btcBitmapData = bTrueColor.LockBits(new Rectangle(0, 0, m_Header.Width, m_Header.Height), ImageLockMode.ReadOnly, bTrueColor.PixelFormat);
					// Each plane holds one byte per pixel, so a plane row is Width bytes with no
					// padding.
					m_Header.BytesPerLine = (UInt16) m_Header.Width;
					byte[] trueColordata = new byte[btcBitmapData.Stride * btcBitmapData.Height];
					Marshal.Copy(btcBitmapData.Scan0, trueColordata, 0, trueColordata.Length);
					bTrueColor.UnlockBits(btcBitmapData);
					m_iCurrentIndex = 0;
					for (int i = 0; i != btcBitmapData.Height; i++)
					{
						// Starting each row at i times Stride skips padding; width 5 gives 15 data
						// bytes in a 16-byte stride.
						m_iCurrentIndex = i * btcBitmapData.Stride;
						byte[] raw=RLEncodePerPlane(trueColordata);
						ms.Write(raw, 0, raw.Length);
					}
					ms.WriteByte(0x0C);
					// The palette section is written as 768 zero bytes.
					ms.Write(new byte[3*256], 0, 3*256);
					break;
			}

			// The 128 header bytes are copied last because the switch above still fills header
			// fields.
			byte[] data2= ms.ToArray();
			byte[] ImageData=new byte[128 + data2.Length];
			Array.Copy(m_Header.Header, 0, ImageData, 0, 128);
			Array.Copy(data2, 0, ImageData, 128, data2.Length);
			return ImageData;
		}


		/// <summary>
		/// Encodes exactly as GetPcxByte does and writes header then body to the file;
		/// FileMode.Create replaces an existing file.
		/// </summary>
		public void Save(string p_FileFullName)
		{
			if (m_bmpImage==null)
				return;
			m_Header.Xmin = 0; 
			m_Header.Ymin = 0;
			m_Header.Xmax = (UInt16) (m_bmpImage.Width -1);
			m_Header.Ymax = (UInt16) (m_bmpImage.Height -1);
			m_Header.HRes = (UInt16) m_bmpImage.HorizontalResolution;
			m_Header.VRes = (UInt16) m_bmpImage.VerticalResolution;

			MemoryStream ms = new MemoryStream();
			switch (m_bmpImage.PixelFormat)
			{
				case PixelFormat.Format1bppIndexed:
				{
					m_Header.BitsPerPixel = (byte) 1;
					m_Header.NPlanes = (byte) 1;
					BitmapData bd = m_bmpImage.LockBits(new Rectangle(0, 0, m_Header.Width, m_Header.Height), ImageLockMode.ReadOnly, m_bmpImage.PixelFormat);
					m_Header.BytesPerLine = (UInt16) bd.Stride;
					byte[] data = new byte[bd.Stride * bd.Height];
					Marshal.Copy(bd.Scan0, data, 0, data.Length);
					m_bmpImage.UnlockBits(bd);
					m_iCurrentIndex = 0;
					byte[] raw=RLEncode(data);
					ms.Write(raw, 0, raw.Length);
					break;
				}
				case PixelFormat.Format8bppIndexed:
				{
					m_Header.BitsPerPixel = (byte) 8;
					m_Header.NPlanes = (byte) 1;
					m_Header.Version = (byte) 5;
					m_Header.ColorMap = new byte[] {0, 0, 0xcd, 0, 0x90, 0xe7, 0x37, 0x01,
													   0x80, 0xF6, 0x95, 0x7c, 0x28, 0xFB, 0x95, 0x7c,

													   0xFF,0xFF,0xFF,0xFF, 0x23, 0xfb, 0x95, 0x7c,
													   0xb3, 0x16, 0x34, 0x7c, 0x00, 0x00, 0xcd, 0x00,

													   0x00, 0x00, 0x00, 0x00, 0xb8, 0x16, 0x34, 0x7c, 
													   0x64, 0xf3, 0x37, 0x01, 0xd8, 0x54, 0xb8, 0x00};
					BitmapData bd = m_bmpImage.LockBits(new Rectangle(0, 0, m_Header.Width, m_Header.Height), ImageLockMode.ReadOnly, m_bmpImage.PixelFormat);
					m_Header.BytesPerLine = (UInt16) bd.Stride;
					byte[] data = new byte[bd.Stride * bd.Height];
					Marshal.Copy(bd.Scan0, data, 0, data.Length);
					m_bmpImage.UnlockBits(bd);
					m_iCurrentIndex = 0;
					byte[] raw=RLEncode(data);
					ms.Write(raw, 0, raw.Length);

					ms.WriteByte(0x0C);
					for (int i=0;i!=256;i++)
					{
						ms.WriteByte(m_bmpImage.Palette.Entries[i].R);
						ms.WriteByte(m_bmpImage.Palette.Entries[i].G);
						ms.WriteByte(m_bmpImage.Palette.Entries[i].B);
					}
					break;
				}
				default:
					m_Header.BitsPerPixel = (byte) 8;
					m_Header.NPlanes = (byte) 3;
					m_Header.Version = (byte) 5;
					m_Header.ColorMap = new byte[] {0, 0, 0xcd, 0, 0x90, 0xe7, 0x37, 0x01,
													   0x80, 0xF6, 0x95, 0x7c, 0x28, 0xFB, 0x95, 0x7c,

													   0xFF,0xFF,0xFF,0xFF, 0x23, 0xfb, 0x95, 0x7c,
													   0xb3, 0x16, 0x34, 0x7c, 0x00, 0x00, 0xcd, 0x00,

													   0x00, 0x00, 0x00, 0x00, 0xb8, 0x16, 0x34, 0x7c, 
													   0x64, 0xf3, 0x37, 0x01, 0xd8, 0x54, 0xb8, 0x00};
					Bitmap bTrueColor = new Bitmap(m_Header.Width, m_Header.Height, PixelFormat.Format24bppRgb);
					Graphics g = Graphics.FromImage(bTrueColor);
					g.DrawImage(m_bmpImage, 0, 0, m_Header.Width, m_Header.Height);
					g.Dispose();
					BitmapData btcBitmapData = bTrueColor.LockBits(new Rectangle(0, 0, m_Header.Width, m_Header.Height), ImageLockMode.ReadOnly, bTrueColor.PixelFormat);
					m_Header.BytesPerLine = (UInt16) m_Header.Width;
					byte[] trueColordata = new byte[btcBitmapData.Stride * btcBitmapData.Height];
					Marshal.Copy(btcBitmapData.Scan0, trueColordata, 0, trueColordata.Length);
					bTrueColor.UnlockBits(btcBitmapData);
					m_iCurrentIndex = 0;
					for (int i = 0; i != btcBitmapData.Height; i++)
					{
						m_iCurrentIndex = i * btcBitmapData.Stride;
						byte[] raw=RLEncodePerPlane(trueColordata);
						ms.Write(raw, 0, raw.Length);
					}
					ms.WriteByte(0x0C);
					ms.Write(new byte[3*256], 0, 3*256);
					break;
			}

			FileStream fs = new FileStream(p_FileFullName, FileMode.Create, FileAccess.Write);
			fs.Write(m_Header.Header, 0, 128);
			byte[] data2=ms.ToArray();
			fs.Write(data2, 0, data2.Length);
			fs.Close();
		}

		/// <summary>
		/// PCX run-length encoding: a run of n equal bytes becomes 0xC0+n followed by the byte,
		/// with n at most 63, and a lone byte below 0xC0 is written bare. For example, [5,5,5,7]
		/// gives C3 05 07, and a lone 0xC5 gives C1 C5. The input needs at least one byte, because
		/// b[0] is read first.
		/// </summary>
		private byte[] RLEncode(byte[] b)
		{
			System.IO.MemoryStream ms=new System.IO.MemoryStream();
			byte PrevByte=b[0];
			byte counter=1;
			byte nextbyte=0;
			bool lastWritten=false;
			for(int i=1;i<b.Length;i++)
			{
				// A full run of 63 is flushed as 0xFF then the byte, and b[i] starts a new run.
				if(counter==63)
				{
					nextbyte=0xFF; 
					ms.WriteByte(nextbyte);
					ms.WriteByte(PrevByte);
					counter=1;
					PrevByte=b[i];
				}
				else if(b[i]==PrevByte)
				{
					// When the final byte extends the run, it is written here, and lastWritten
					// stops the tail code from writing it again.
					if(i==b.Length-1)
					{
						counter++;
						nextbyte=(byte)(0xC0+counter);
						ms.WriteByte(nextbyte);
						ms.WriteByte(PrevByte);
						lastWritten=true;
					}
					else if(i % m_Header.BytesPerLine == 0)
					{
						// At a row start, the run is flushed even though the byte repeats, so no
						// run crosses rows.
						nextbyte=(byte)(0xC0+counter);
						ms.WriteByte(nextbyte);
						ms.WriteByte(PrevByte);
						counter=1;
						PrevByte=b[i];
					}
					else
					{
						counter++;
					}
				}
				else if(counter<2)
				{
					// Bytes from 0xC0 up would be read as counts, so a single one gets a 0xC1
					// prefix.
					if(PrevByte>=0xC0)
					{
						nextbyte=0xC1; 
						ms.WriteByte(nextbyte);
					}
					ms.WriteByte(PrevByte);
					counter=1;
					PrevByte=b[i];

				}
				else if(counter>=2)
				{
					// A run of 2 or more ends at a differing byte and is written as count and
					// value.
					nextbyte=(byte)(0xC0+counter);
					ms.WriteByte(nextbyte);
					ms.WriteByte(PrevByte);
					counter=1;
					PrevByte=b[i];
				}
			}
			// Writes the pending run or single byte; it uses the same 0xC0 rule as the loop.
			if(!lastWritten)
			{
				if(counter>=2 || PrevByte>=0xC0)
					ms.WriteByte((byte)(0xC0+counter));
				ms.WriteByte(PrevByte);
			}
			return ms.ToArray();
		}

		/// <summary>
		/// Splits one row of B,G,R memory order into separate R, G and B arrays of Width bytes
		/// each, encodes each one, and returns them joined in R, G, B order.
		/// </summary>
		private byte[] RLEncodePerPlane(byte[] data)
		{
			System.IO.MemoryStream R=new System.IO.MemoryStream();
			System.IO.MemoryStream G=new System.IO.MemoryStream();
			System.IO.MemoryStream B=new System.IO.MemoryStream();

			//build RGB planes
			for(int i=0;i !=m_Header.Width ;i++)
			{
				R.WriteByte(data[m_iCurrentIndex + 2]);
				G.WriteByte(data[m_iCurrentIndex + 1]);
				B.WriteByte(data[m_iCurrentIndex]);
				m_iCurrentIndex+=3;
			}

			//compute RLE per plane
			System.IO.MemoryStream ms = new System.IO.MemoryStream();
			// The advanced position is saved and restored around the three encodings, so the field
			// ends just past this row.
			int iTmp = m_iCurrentIndex;
			m_iCurrentIndex = 0;
			byte[] b=RLEncode(R.ToArray());
			ms.Write(b, 0, b.Length);
			m_iCurrentIndex = 0;
			b = RLEncode(G.ToArray());
			ms.Write(b, 0, b.Length);
			m_iCurrentIndex = 0;
			b = RLEncode(B.ToArray());
			ms.Write(b, 0, b.Length);
			m_iCurrentIndex = iTmp;

			return ms.ToArray();
		}
	}
}
