/*
 * Adapts a SerialPort to ISerialResource and keeps one shared instance in a static field. Write
 * sends the bytes, then, when AcceptDelay is above zero, polls the port until ReadDatalen bytes
 * arrive or AcceptDelay milliseconds pass. It then raises SerialAcceptData with the bytes received
 * or SerialDelay on timeout. LockSerial is set at the start of Write and cleared by handlers added
 * in the constructor.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using BizDraw.ConfigShow;

namespace BizDraw.Serial
{
    class CommPortAdapter : ISerialResource
    {

        public event DelayEvent SerialDelay;
        public event AcceptData SerialAcceptData;

        /// <summary>
        /// Casting to uint makes the later subtraction end minus start give the elapsed
        /// milliseconds even when the tick count wraps.
        /// </summary>
        private static uint GetTickCount() => (uint)Environment.TickCount;


        #region 构造single
        private SerialPort _serialPort;
        private static CommPortAdapter instance;


        public CommPortAdapter()
        {
            // These handlers give both events a subscriber, so raising them in Write never hits a
            // null delegate, and each one clears LockSerial.
            SerialDelay += delegate () { LockSerial = false; };
            SerialAcceptData += delegate (byte[] a) { LockSerial = false; };
        }

        /// <summary>
        /// Only the first call stores serialPort; later calls ignore their argument and set IsInit
        /// to false. DestoryComm clears the shared instance, so the next call builds a new one.
        /// </summary>
        public static CommPortAdapter Instance(SerialPort serialPort)
        {
            if (instance == null)
            {
                instance = new CommPortAdapter();
                instance.IsInit = true;
                instance._serialPort = serialPort;
            }
            else
            {
                instance.IsInit = false;
            }


            return instance;
        }
        public void DestoryComm()
        {
            instance = null;
        }
        #endregion

        public bool IsInit = false;
        public bool LockSerial = false;
        public int ReadDatalen = 0;


        public int InfiniteTimeout { get { return -1; } }
        int _AcceptDelay = 0;


        /// <summary>
        /// Setting the delay also restarts span and dicIDTime, although Write restarts span itself
        /// before each wait.
        /// </summary>
        public int AcceptDelay
        {
            get { return _AcceptDelay; }
            set
            {
                dicIDTime = DateTime.Now;
                span = GetTickCount();
                _AcceptDelay = value;
            }
        }

        private UInt32 span;
        private bool AccFlag;


        public int ReadTimeout
        {
            get
            {
                return _serialPort.ReadTimeout;
            }
            set
            {
                _serialPort.ReadTimeout = value;
            }
        }
        public int WriteTimeout
        {
            get
            {
                return _serialPort.WriteTimeout;
            }
            set
            {
                _serialPort.WriteTimeout = value;
            }
        }
        public string NewLine
        {
            get
            {
                return _serialPort.NewLine;
            }
            set
            {
                _serialPort.NewLine = value;
            }
        }

        public void DiscardInBuffer()
        {
            _serialPort.DiscardInBuffer();
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            return _serialPort.Read(buffer, offset, count);
        }

        public string ReadLine()
        {
            return _serialPort.ReadLine();
        }

        /// <summary>
        /// Waits by pumping window messages and sleeping 2 ms at a time, so the form keeps
        /// processing input while a reply is awaited.
        /// </summary>
        static void Delay(UInt32 ms)
        {
            UInt32 start = GetTickCount();
            while (GetTickCount() - start < ms)
            {
                Application.DoEvents();
                Thread.Sleep(2);
            }
        }
        private DateTime dicIDTime;

        public void Write(byte[] buffer, int offset, int count)
        {
            LockSerial = true;
            try { _serialPort.DiscardOutBuffer(); }
            catch { }
            AccFlag = false;
            _serialPort.Write(buffer, offset, count);


            // With AcceptDelay 0 or less, Write returns right after sending, no event is raised,
            // and LockSerial stays true.
            byte[] accBuff = new byte[ReadDatalen];
            if (AcceptDelay > 0)
            {

                {

                    span = GetTickCount();
                    uint tend = GetTickCount();

                    int bufferindex = 0;
                    while (!((tend - span) > AcceptDelay))
                    {
                        Delay(4);
                        tend = GetTickCount();
                        int num = _serialPort.BytesToRead;
                        if (num > 0)
                        {
                            byte[] buff = new byte[num];
                            _serialPort.Read(buff, 0, num);

                            // Chunks are appended while the total stays below ReadDatalen. With
                            // ReadDatalen 8, chunks of 5 and then 5 make 10 bytes, so all 10 are
                            // delivered in a new array. When ReadDatalen is 0, the first chunk
                            // goes straight to that branch.
                            if (bufferindex + num < ReadDatalen)
                            {
                                buff.CopyTo(accBuff, bufferindex);
                                bufferindex += num;
                            }
                            else
                            {
                                if (bufferindex + num == ReadDatalen)
                                {
                                    buff.CopyTo(accBuff, bufferindex);
                                    AccFlag = true;
                                    SerialAcceptData(accBuff);
                                }
                                else
                                {
                                    byte[] all = new byte[bufferindex + num];
                                    Array.Copy(accBuff, all, bufferindex);
                                    buff.CopyTo(all, bufferindex);
                                    AccFlag = true;
                                    SerialAcceptData(all);
                                }
                                break;
                            }
                        }
                    }


                    // AccFlag stays false only when the loop ended because more than AcceptDelay
                    // ms passed without reaching ReadDatalen bytes.
                    if (!AccFlag)
                    {
                        SerialDelay();
                    }
                }
            }
        }
    }

}
