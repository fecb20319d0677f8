/*
 * Defines a port contract whose members match System.IO.Ports.SerialPort: timeouts, NewLine,
 * DiscardInBuffer, Read, ReadLine and Write. It adds SerialAcceptData and SerialDelay events for
 * received bytes and delay signals.
 */
namespace BizDraw.Serial
{
using System.IO.Ports;
	public  interface ISerialResource
	{
		int InfiniteTimeout{get;}
		int ReadTimeout{set;get;}
		int WriteTimeout{set;get;}
		string NewLine{set;get;}
		event DelayEvent SerialDelay;
		event AcceptData SerialAcceptData; 
		void DiscardInBuffer(); 
		int Read(byte[] buffer, int offset, int count); 
		string ReadLine();
		void Write(byte[] buffer, int offset, int count); 
	}
}
