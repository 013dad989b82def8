/*
 * Exchanges messages over a serial port as text lines. Outgoing bytes go as uppercase hex between
 * '<' and '>' with a "\n\r" terminator, and the receive handler sorts incoming lines into replies
 * or log text. That handler runs on the port's event thread, or under Mono on a polling thread. It
 * passes the latest reply through LastRxMsg to MsgSndRcv, which polls that field, turns the hex
 * back into bytes and lets the message decide whether it is an acknowledgement. An optional
 * Usb_Logger window records traffic while open.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Phoenix.Data;
using Phoenix.IOMsg;

namespace Phoenix.IOCom
{
    public class Usb : ICom
    {        
        nint _formHandle;
        SerialPort _port;

        Usb_Logger _logger;

        /// <summary>
        /// Written by the receive handler, cleared by Write and taken by Read.
        /// </summary>
        string LastRxMsg;
        string LastTxMsg;

        public Usb(nint formHandle)
        {
            _formHandle = formHandle;
            _port = new SerialPort();
            _port.DataReceived += _port_DataReceived;
            Settings = "";
        }

        public string Settings { get; internal set; }

        /// <summary>
        /// Returns true at once if already open under the same name, without applying BaudRate. Any
        /// other name while open makes the PortName setter throw, so this returns false until Close
        /// is called. Settings records the request even when opening fails.
        /// </summary>
        public bool Open(string PortName, string BaudRate)
        {
            if (_port.IsOpen)
                if (PortName == _port.PortName)
                    return true;

            Settings = string.Format("{0}:{1}", PortName, BaudRate);

            try
            {
                _port.PortName = PortName;
                _port.BaudRate = Int32.Parse(BaudRate);
                _port.DataBits = 8;
                _port.StopBits = StopBits.One;
                _port.Parity = Parity.None;
                // The same terminator Write appends. ReadTimeout bounds how long the receive loop
                // waits for a line.
                _port.NewLine = "\n\r";
                _port.ReadTimeout = 1000;

                _port.Open();

                // Mono never raises DataReceived: there a thread runs the receive handler whenever
                // input is waiting.
                if (Type.GetType("Mono.Runtime") != null)
                    new System.Threading.Thread(PollReceive) { IsBackground = true }.Start();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Also closes the logger window; errors are swallowed and the result is always true.
        /// </summary>
        public bool Close()
        {
            try
            {
                if (_logger != null)
                {
                    _logger.Close();
                    _logger = null;
                }

                _port.Close();
            }
            catch
            {
            }

            return true;
        }

        public bool IsOpen()
        {
            try
            {
                return _port.IsOpen;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true whether or not the port was open or the write succeeded.
        /// </summary>
        public bool MsgSnd(CBaseMessage IOMsg, int wait)
        {

            if (IsOpen())
            {                
                Write(IOMsg.TxDataBuffer, IOMsg.TxDataBuffer.Length);

                System.Threading.Thread.Sleep(wait);
            }

            return true;
        }

        /// <summary>
        /// Each of up to Retries tries writes the message and polls TimeOut/50 times at 50 ms, e.g.
        /// 10 polls for 500. A TimeOut under 50 gives no polls. Returns false when closed, when
        /// Retries is 0, or when no try is acknowledged.
        /// </summary>
        public bool MsgSndRcv(CBaseMessage IOMsg, int TimeOut, int Retries)
        {
            byte[] RxData = null;
            byte[] RxMsg = null;


            if (IsOpen())
            {
                for (int loop = 0; loop < Retries; loop++)
                {
                    // Write returns 0 when the port write throws.
                    if (Write(IOMsg.TxDataBuffer, IOMsg.TxDataBuffer.Length) != IOMsg.TxDataBuffer.Length)
                    {
                        System.Threading.Thread.Sleep(20);
                        continue;
                    }

                    for (int i = 0; i < TimeOut / 50; i++)
                    {
                        System.Threading.Thread.Sleep(50);

                        Read(out RxData);
                        if (RxData != null)
                        {
                            try
                            {
                                // Skips '<' and '>', so "<01A0>" gives bytes 0x01 and 0xA0. Bad
                                // hex yields null, and reading its Length throws into the catch
                                // below.
                                RxMsg = StringHexToByteArray(RxData, 1, RxData.Length - 2);
                                RxData = Decode(RxMsg, RxMsg.Length);

                                if (_logger != null)
                                    _logger.Append("Rx", RxData);

                                IOMsg.RxDataBuffer = RxData;

                                if (IOMsg.Parse())
                                {
                                    // Only a parsed reply with Hdr_1 equal to RSP_ACK is a success.
                                    // Any other parsed reply ends polling and the message is sent
                                    // again on the next retry.
                                    if (IOMsg.Hdr_1 != (byte)ReturnCode.RSP_ACK)
                                        break;

                                    return true;
                                }

                                // An unparsed reply is dropped, and polling continues within the
                                // same try.
                                RxData = null;
                            }
                            catch (Exception ex)
                            {
                                // A reply that fails to decode costs a full TimeOut wait and ends
                                // this try.
                                if (loop < Retries + 1)
                                    System.Threading.Thread.Sleep(TimeOut);

                                break;
                            }

                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Only one window exists at a time; closing it clears the field, so the next call makes a
        /// new one.
        /// </summary>
        public bool Logger()
        {
            if (_logger == null)
            {
                _logger = new Usb_Logger(this);
                _logger.FormClosed += _logger_FormClosed;
                _logger.Show();
            }
            else
            {
                _logger.WindowState = FormWindowState.Normal;
                _logger.BringToFront();
            }

            return true;
        }

        private void _logger_FormClosed(object sender, FormClosedEventArgs e)
        {
            _logger = null;
        }

        /// <summary>
        /// Started by Open under Mono; it ends when the port closes or a port call throws.
        /// </summary>
        private void PollReceive()
        {
            try
            {
                while (_port.IsOpen)
                {
                    if (_port.BytesToRead > 0)
                        _port_DataReceived(_port, null);
                    System.Threading.Thread.Sleep(10);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reads lines until ReadLine returns empty or throws, usually by timing out. A line with
        /// '&lt;' keeps the text from its last '&lt;' as the pending reply, replacing any earlier
        /// one. Otherwise a line with '[' is logged without its first and last characters, and any
        /// other line is dropped.
        /// </summary>
        private void _port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                while (true)
                {
                    // legge il messaggio
                    string str = _port.ReadLine();
                    if (string.IsNullOrEmpty(str)) break;

                    int index;


                    if ((index = str.LastIndexOf('<')) != -1)
                    {
                        str = str.Substring(index).ToUpper();

                        LastRxMsg = str;
                    }
                    else if ((index = str.LastIndexOf('[')) != -1)
                    {
                        str = str.Substring(1, str.Length - 2);

                        if (_logger != null)
                            _logger.Append("--", str);
                    }
                }
            }
            catch (Exception ex)
            {
                // The read loop normally ends here, and any partial input is discarded.
                try { _port.DiscardInBuffer(); }
                catch { }
            }
        }

        /// <summary>
        /// Returns an unchanged copy of the first size bytes; Decode does the same.
        /// </summary>
        private byte[] Encode(byte[] DecodedData, int size)
        {
            byte[] EncodedData = new byte[size];

            Array.Copy(DecodedData, EncodedData, size);

            return EncodedData;
        }

        private byte[] Decode(byte[] EncodedData, int size)
        {
            byte[] DecodedData = new byte[size];

            Array.Copy(EncodedData, DecodedData, size);

            return DecodedData;
        }

        /// <summary>
        /// Returns Count, or 0 if the port write throws. Clearing LastRxMsg first keeps an earlier
        /// reply from passing as this one's. The logger gets the raw bytes, not the hex text.
        /// </summary>
        private int Write(byte[] Buffer, int Count)
        {
            StringBuilder str = new StringBuilder();

            byte[] data;

            data = Encode(Buffer, Count);

            str.Append('<');

            for (int i = 0; i < Count; i++)
            {
                str.AppendFormat("{0:X2}", data[i]);
            }

            str.Append('>');

            if (_logger != null)
                _logger.Append("Tx", Buffer);

            str.Append('\n');
            str.Append('\r');

            LastRxMsg = null;
            LastTxMsg = str.ToString();

            try
            {
                _port.Write(str.ToString());
            }
            catch
            {
                return 0;
            }

            return Count;
        }

        /// <summary>
        /// Returns null and 0 when no reply has come since the last take.
        /// </summary>
        private int Read(out byte[] Buffer)
        {
            Buffer = null;
            int count = 0;
            // Taken and cleared in one step, so a reply stored meanwhile is not lost.
            string msg = System.Threading.Interlocked.Exchange(ref LastRxMsg, null);

            if (msg != null)
            {
                byte[] data = ASCIIEncoding.ASCII.GetBytes(msg);

                count = data.Length;
                Buffer = data;
            }

            return count;
        }


        /// <summary>
        /// Compares the CRC-8 of length bytes with the two ASCII hex digits right after them, e.g.
        /// "3F" for 0x3F. Unreadable digits give false.
        /// </summary>
        bool TestCrc8(byte[] buffer, int offset, int length)
        {
            bool valid = true;

            // compute crc8
            byte crc = CalcCrc8(buffer, offset, length);

            // compare crc8

            try
            {
                if (Convert.ToByte(new ASCIIEncoding().GetString(buffer, offset + length, 2), 16) != crc)
                {
                    valid = false;
                }
            }
            catch
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Starts from 0 and takes each byte least-significant bit first. When bit 0 of crc xor the
        /// data bit is set, 0x18 is xored in, crc shifts right and bit 7 is set; zero length
        /// returns 0.
        /// </summary>
        byte CalcCrc8(byte[] buffer, int offset, int length)
        {
            const byte mypoly = 0x18;

            byte crc = 0;

            byte i;
            bool oldbit0;

            for (int Data_Index = 0; Data_Index != length; Data_Index++)
            {
                byte b = buffer[offset + Data_Index];

                for (i = 0; i < 8; i++)
                {
                    oldbit0 = ((crc ^ b) & 0x01) == 1;
                    if (oldbit0) crc ^= mypoly;

                    crc = (byte)((crc >> 1) & 0x7F);

                    if (oldbit0) crc |= 0x80;
                    b = (byte)(b >> 1);
                }
            }

            return crc;
        }

        /// <summary>
        /// Two ASCII hex digits per byte. An odd Length, a non-hex digit or a range past the array
        /// returns null.
        /// </summary>
        byte[] StringHexToByteArray(byte[] hex, int Offset, int Length)
        {
            byte[] data = new byte[Length / 2];

            try
            {
                ASCIIEncoding encoding = new ASCIIEncoding();

                for (int loop = 0; loop < Length; loop += 2)
                    data[loop / 2] = Convert.ToByte(encoding.GetString(hex, Offset + loop, 2), 16);
            }
            catch (Exception ex)
            {
                return null;
            }

            return data;
        }

        byte[] StringHexToByteArray(String hex)
        {
            int len = hex.Length;
            byte[] data = new byte[len / 2];

            try
            {
                for (int loop = 0; loop < len; loop += 2)
                    data[loop / 2] = Convert.ToByte(hex.Substring(loop, 2), 16);
            }
            catch (Exception ex)
            {
                return null;
            }

            return data;
        }

        /// <summary>
        /// Reads the digits as a big-endian number, e.g. "0A0B" gives 0x0A0B. Beyond four bytes the
        /// earliest shift out.
        /// </summary>
        uint StringHexToUint(string hex, int offset, int count)
        {
            uint val = 0;
            byte[] rxbuff = StringHexToByteArray(hex.Substring(offset, count));

            for (int i = 0; i < rxbuff.Length; i++)
            {
                val <<= 8;
                val |= rxbuff[i];
            }

            return val;
        }
    }
}
