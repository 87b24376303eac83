// Stand-in for zlib.net (ComponentAce.Compression.Libs.zlib): ZOutputStream, whose one-argument form inflates zlib data written to it into the wrapped stream; runs on SharpZipLib's Inflater.
using System.IO;
using ICSharpCode.SharpZipLib.Zip.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    /// <summary>Each Write inflates what it can at once, so the output stream holds it before Flush.</summary>
    public class ZOutputStream : Stream
    {
        readonly Stream output;
        readonly Inflater inflater = new Inflater(false);
        readonly byte[] buffer = new byte[4096];

        public ZOutputStream(Stream output)
        {
            this.output = output;
        }

        public override void Write(byte[] b, int o, int c)
        {
            inflater.SetInput(b, o, c);
            Drain();
        }

        void Drain()
        {
            int n;
            while (!inflater.IsFinished && (n = inflater.Inflate(buffer)) > 0)
                output.Write(buffer, 0, n);
        }

        public override void Flush()
        {
            Drain();
            output.Flush();
        }

        /// <summary>Writes out whatever inflated data is left.</summary>
        public void finish()
        {
            Drain();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) output.Close();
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
