// Stand-in for the zlib port's ZOutputStream that LabelForm.LfnImport/LabelForm.Open call (not served): a write-only
// stream over another stream. Made with a level it deflates what is written (zlib format, RFC 1950);
// made without one it inflates what is written. finish() ends the data, Close() also closes the
// stream beneath. The work is done by SharpZipLib's Deflater and Inflater.
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace zlib
{
    public class ZOutputStream : Stream
    {
        private readonly Stream output;
        private readonly Deflater deflater;
        private readonly Inflater inflater;
        private readonly byte[] buffer = new byte[4096];
        private bool finished;

        /// <summary>Inflates what is written.</summary>
        public ZOutputStream(Stream output)
        {
            this.output = output;
            inflater = new Inflater(false);
        }

        /// <summary>Deflates what is written at the given level (-1 the default).</summary>
        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            deflater = new Deflater(level < 0 ? Deflater.DEFAULT_COMPRESSION : level, false);
        }

        public override void Write(byte[] b, int off, int len)
        {
            if (len == 0)
            {
                return;
            }
            if (deflater != null)
            {
                deflater.SetInput(b, off, len);
                while (!deflater.IsNeedingInput)
                {
                    int n = deflater.Deflate(buffer);
                    if (n <= 0)
                    {
                        break;
                    }
                    output.Write(buffer, 0, n);
                }
            }
            else
            {
                inflater.SetInput(b, off, len);
                int n;
                while ((n = inflater.Inflate(buffer)) > 0)
                {
                    output.Write(buffer, 0, n);
                }
            }
        }

        public void finish()
        {
            if (finished)
            {
                return;
            }
            finished = true;
            if (deflater != null)
            {
                deflater.Finish();
                while (!deflater.IsFinished)
                {
                    int n = deflater.Deflate(buffer);
                    if (n <= 0)
                    {
                        break;
                    }
                    output.Write(buffer, 0, n);
                }
            }
            output.Flush();
        }

        public override void Flush()
        {
            output.Flush();
        }

        public override void Close()
        {
            finish();
            output.Close();
            base.Close();
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int Read(byte[] b, int off, int len) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
