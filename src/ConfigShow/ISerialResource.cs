/*
 * Abstracts a serial port for raw byte exchange. In CommPortAdapter, SerialAcceptData delivers the
 * reply bytes and SerialDelay signals that no reply arrived within AcceptDelay.
 */
namespace BizDraw.ConfigShow
{
    public delegate void DelayEvent();
    public delegate void AcceptData(byte[] bt);
    public interface ISerialResource
    {
        void Write(byte[] buffer, int offset, int count);
        int Read(byte[] buffer, int offset, int count);
        void DiscardInBuffer();
        int ReadTimeout { get; set; }
        int WriteTimeout { get; set; }
        string NewLine { get; set; }
        int InfiniteTimeout { get; }

        int AcceptDelay { get; set; }

        event DelayEvent SerialDelay;
        event AcceptData SerialAcceptData;
    }
}
