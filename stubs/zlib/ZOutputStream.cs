// Stand-in for zlib.net (ComponentAce.Compression.Libs.zlib): ZOutputStream deflates (built with a level) or inflates (built without) zlib data written to it into the wrapped stream; runs on SharpZipLib.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    public static class zlibConst
    {
        public const int Z_DEFAULT_COMPRESSION = -1;
    }

    /// <summary>Each Write passes on what it can at once, so the wrapped stream holds it before Flush.</summary>
    public class ZOutputStream : Stream
    {
        readonly Stream output;
        readonly Inflater inflater;
        readonly Deflater deflater;
        readonly byte[] buffer = new byte[4096];

        public ZOutputStream(Stream output)
        {
            this.output = output;
            inflater = new Inflater(false);
        }

        public ZOutputStream(Stream output, int level)
        {
            this.output = output;
            deflater = new Deflater(level, false);
        }

        public override void Write(byte[] b, int o, int c)
        {
            if (deflater != null)
            {
                deflater.SetInput(b, o, c);
                Deflate(false);
                return;
            }
            inflater.SetInput(b, o, c);
            Drain();
        }

        /// <summary>Writes what the deflater gives: until it wants more input, or with all set until it gives nothing more.</summary>
        void Deflate(bool all)
        {
            int n;
            while ((all || !deflater.IsNeedingInput) && (n = deflater.Deflate(buffer)) > 0)
                output.Write(buffer, 0, n);
        }

        void Drain()
        {
            int n;
            while (!inflater.IsFinished && (n = inflater.Inflate(buffer)) > 0)
                output.Write(buffer, 0, n);
        }

        public override void Flush()
        {
            if (deflater != null)
            {
                deflater.Flush();
                Deflate(true);
            }
            else
            {
                Drain();
            }
            output.Flush();
        }

        /// <summary>Writes out what is left: the deflated end of the stream, or the rest of the inflated data.</summary>
        public void finish()
        {
            if (deflater == null)
            {
                Drain();
                return;
            }
            deflater.Finish();
            Deflate(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                finish();
                output.Close();
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new System.NotSupportedException(); } }
        public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
        public override int Read(byte[] b, int o, int c) { throw new System.NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
        public override void SetLength(long value) { throw new System.NotSupportedException(); }
    }
}
