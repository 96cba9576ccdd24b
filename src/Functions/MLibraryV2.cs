/*
 * Reads and writes a library of offset images. The header holds a version, a count and one
 * absolute file position per record. Each record holds a size, draw offsets, shadow values and
 * gzip-packed 32-bit pixels, and, when bit 0x80 of Shadow is set, a mask block kept as raw bytes.
 * The constructor loads every record through MImage's reader, and Save writes them back in list
 * order with a new index, so a change made to Images reaches disk only through Save.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;

namespace MirLibraryManipulator.Functions
{
    /// <summary>
    /// A version 2 .Lib file, read whole into memory so Save can write over the file it came from.
    /// </summary>
    public class MLibraryV2
    {
        public const int LibVersion = 2;

        public readonly string FileName;
        public readonly List<MImage> Images = new List<MImage>();

        public MLibraryV2(string fileName)
        {
            FileName = fileName;
            // A name with no file yet is a new, empty library.
            if (!File.Exists(FileName))
                return;

            using (BinaryReader reader = new BinaryReader(File.OpenRead(FileName)))
            {
                // The stored version is read past and not checked.
                reader.ReadInt32();
                // The record count sizes the index; each entry is an absolute byte position from
                // the start of the file.
                int[] index = new int[reader.ReadInt32()];
                for (int i = 0; i < index.Length; i++)
                    index[i] = reader.ReadInt32();
                for (int i = 0; i < index.Length; i++)
                {
                    // Each record is reached by seeking to its index position, so records need not
                    // lie on disk in index order.
                    reader.BaseStream.Seek(index[i], SeekOrigin.Begin);
                    Images.Add(new MImage(reader));
                }
            }
        }

        public MImage GetMImage(int index)
        {
            // Gives null rather than throwing for an index outside the list, which lets callers
            // pair up libraries of different lengths.
            return index < 0 || index >= Images.Count ? null : Images[index];
        }

        /// <summary>
        /// The image scaled down, never up, to fit 48x48 and centred on a transparent square.
        /// </summary>
        public Bitmap GetPreview(int index)
        {
            Bitmap preview = new Bitmap(48, 48);
            // Unlike GetMImage, an index outside the list is not caught here.
            Image image = Images[index].Image;
            if (image == null)
                return preview;

            // For example, a 96x24 image gets scale min(1, 0.5, 2) = 0.5 and is drawn 48x12 at (0,
            // 18); a 20x10 image keeps scale 1 and is drawn at (14, 19).
            float scale = Math.Min(1F, Math.Min(48F / image.Width, 48F / image.Height));
            int width = (int)(image.Width * scale), height = (int)(image.Height * scale);
            using (Graphics g = Graphics.FromImage(preview))
                g.DrawImage(image, (48 - width) / 2, (48 - height) / 2, width, height);
            return preview;
        }

        public void AddImage(Bitmap image, short x, short y)
        {
            // Because of the copy, later changes to the passed bitmap, or its disposal, do not
            // reach the library.
            Images.Add(new MImage(image, true) { X = x, Y = y });
        }

        public void Save()
        {
            // File.Create can truncate the source file because the constructor closed its reader
            // once everything was loaded.
            using (BinaryWriter writer = new BinaryWriter(File.Create(FileName)))
            {
                writer.Write(LibVersion);
                writer.Write(Images.Count);
                // The index is written once the positions of the records are known.
                writer.Seek(4 * Images.Count, SeekOrigin.Current);
                int[] index = new int[Images.Count];
                for (int i = 0; i < Images.Count; i++)
                {
                    // Each position is taken before its record is written, which is the value the
                    // constructor later seeks to.
                    index[i] = (int)writer.BaseStream.Position;
                    Images[i].Save(writer);
                }
                // Offset 8 is just past the version and count ints, where the reserved index space
                // begins.
                writer.Seek(8, SeekOrigin.Begin);
                foreach (int position in index)
                    writer.Write(position);
            }
        }

        public void Close()
        {
            // Every held bitmap is disposed, including one belonging to an MImage that another
            // library's list also holds.
            foreach (MImage image in Images)
            {
                if (image.Image != null)
                    image.Image.Dispose();
            }
            Images.Clear();
        }

        public class MImage
        {
            // Null for a record of no width or height.
            public Image Image;
            public short X, Y, ShadowX, ShadowY;
            public byte Shadow;

            // Kept as read, so a mask layer is written back unchanged.
            private short MaskWidth, MaskHeight, MaskX, MaskY;
            private byte[] MaskData;

            /// <summary>
            /// With copy set the image takes its own copy of the bitmap, so the caller may dispose
            /// the one it passed.
            /// </summary>
            public MImage(Bitmap image, bool copy)
            {
                // Without copy the MImage keeps the passed bitmap itself, so disposing it
                // elsewhere also spoils this image.
                Image = copy ? new Bitmap(image) : image;
            }

            public MImage(BinaryReader reader)
            {
                // The field order must match Save exactly: width, height, X, Y, ShadowX, ShadowY,
                // Shadow, then the data length and the data.
                short width = reader.ReadInt16(), height = reader.ReadInt16();
                X = reader.ReadInt16();
                Y = reader.ReadInt16();
                ShadowX = reader.ReadInt16();
                ShadowY = reader.ReadInt16();
                Shadow = reader.ReadByte();
                // The data is read even for a zero-size record, which leaves the reader at the
                // next field.
                byte[] data = reader.ReadBytes(reader.ReadInt32());
                if (width > 0 && height > 0)
                    Image = Decode(data, width, height);

                // Bit 0x80 of Shadow marks a mask block after the pixels, read in the same order
                // Save writes it.
                if ((Shadow & 0x80) != 0)
                {
                    MaskWidth = reader.ReadInt16();
                    MaskHeight = reader.ReadInt16();
                    MaskX = reader.ReadInt16();
                    MaskY = reader.ReadInt16();
                    MaskData = reader.ReadBytes(reader.ReadInt32());
                }
            }

            public void Save(BinaryWriter writer)
            {
                // A null Image is written as a 0x0 record with empty data, which the reader turns
                // back into a null Image.
                byte[] data = Image == null ? new byte[0] : Encode((Bitmap)Image);
                writer.Write((short)(Image == null ? 0 : Image.Width));
                writer.Write((short)(Image == null ? 0 : Image.Height));
                writer.Write(X);
                writer.Write(Y);
                writer.Write(ShadowX);
                writer.Write(ShadowY);
                writer.Write(Shadow);
                writer.Write(data.Length);
                writer.Write(data);

                if ((Shadow & 0x80) != 0)
                {
                    writer.Write(MaskWidth);
                    writer.Write(MaskHeight);
                    writer.Write(MaskX);
                    writer.Write(MaskY);
                    writer.Write(MaskData.Length);
                    writer.Write(MaskData);
                }
            }

            // The stored pixels cover the image padded to whole multiples of 4 each way.
            private static int Padded(int length)
            {
                // For example, 5 becomes 5 + 3 = 8, while 8 stays 8 because (4 - 0) % 4 is 0.
                return length + (4 - length % 4) % 4;
            }

            private static Bitmap Decode(byte[] data, int width, int height)
            {
                // For width 5 and height 5 this gives a 32-byte stride and a 256-byte buffer, of
                // which only the first 20 bytes of each of the first 5 rows are used.
                int stride = Padded(width) * 4;
                byte[] pixels = new byte[stride * Padded(height)];
                using (GZipStream stream = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
                {
                    int read, total = 0;
                    // A GZipStream read can return fewer bytes than asked, so this loops until the
                    // buffer is full or the stream ends; a short stream leaves the rest zero.
                    while (total < pixels.Length && (read = stream.Read(pixels, total, pixels.Length - total)) > 0)
                        total += read;
                }

                Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
                BitmapData bits = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
                // Rows are copied one at a time because the file's stride and the bitmap's Stride
                // can differ; the bytes go in unchanged, so the stored layout is the in-memory
                // order of GDI+ 32bppArgb.
                for (int y = 0; y < height; y++)
                    Marshal.Copy(pixels, y * stride, bits.Scan0 + y * bits.Stride, width * 4);
                image.UnlockBits(bits);
                return image;
            }

            private static byte[] Encode(Bitmap image)
            {
                int stride = Padded(image.Width) * 4;
                byte[] pixels = new byte[stride * Padded(image.Height)];
                BitmapData bits = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                // Only the visible width of each row is copied, so the padding columns and rows
                // stay zero in the output.
                for (int y = 0; y < image.Height; y++)
                    Marshal.Copy(bits.Scan0 + y * bits.Stride, pixels, y * stride, image.Width * 4);
                image.UnlockBits(bits);

                // The GZipStream has to be disposed before ToArray so its last block is flushed,
                // and MemoryStream.ToArray still works once the stream is closed.
                MemoryStream output = new MemoryStream();
                using (GZipStream stream = new GZipStream(output, CompressionMode.Compress))
                    stream.Write(pixels, 0, pixels.Length);
                return output.ToArray();
            }
        }
    }
}
