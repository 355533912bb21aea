// Stand-in for ComponentAce.Compression.Libs.zlib.ZOutputStream in inflate mode (the only one used): zlib data
// written to it comes out inflated into the given stream on Flush and Close. The work is handed to
// System.IO.Compression: the 2-byte zlib header is skipped and the deflate data read by DeflateStream.
using System;
using System.IO;
using System.IO.Compression;

namespace ComponentAce.Compression.Libs.zlib
{
    public class ZOutputStream : Stream
    {
        Stream m_output;
        readonly MemoryStream m_input = new MemoryStream();
        long m_inflated;  // bytes already handed to the output

        public ZOutputStream(Stream output)
        {
            m_output = output;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            m_input.Write(buffer, offset, count);
        }

        // Inflates all that was written and hands on the bytes not handed on before.
        public override void Flush()
        {
            if (m_input.Length <= 2) return;
            using (var inflater = new DeflateStream(new MemoryStream(m_input.GetBuffer(), 2, (int)m_input.Length - 2), CompressionMode.Decompress))
            {
                var buffer = new byte[8192];
                long position = 0;
                int read;
                while ((read = inflater.Read(buffer, 0, buffer.Length)) > 0)
                {
                    int skip = (int)Math.Max(0, Math.Min(read, m_inflated - position));
                    position += read;
                    if (read > skip) m_output.Write(buffer, skip, read - skip);
                }
                m_inflated = Math.Max(m_inflated, position);
            }
            m_output.Flush();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_output != null)
            {
                Flush();
                m_output.Close();
                m_output = null;
            }
            base.Dispose(disposing);
        }

        public override bool CanRead { get { return false; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return true; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
        public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
        public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
        public override void SetLength(long value) { throw new NotSupportedException(); }
    }
}
