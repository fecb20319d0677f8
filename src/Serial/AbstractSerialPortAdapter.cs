/*
 * Declares delegate types for a received byte buffer and for a parameterless delay signal, plus a
 * minimal port contract of ReadLine, Read and Write.
 */
namespace BizDraw.Serial
{
using System;
using System.Windows.Forms;
	public delegate void AcceptData(Byte[] Buffer);
	public delegate void DelayEvent();
	public interface ISerialPortAdapter
	{
		string ReadLine();
		int Read(byte[] buffer, int offset, int count);
		void Write(byte[] buffer, int offset, int count);

	}
}
