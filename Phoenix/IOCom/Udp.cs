/*
 * Runs a UDP server that waits for one device to speak and then carries configuration commands to
 * it. Open binds a socket on the given port and starts ServerUDP on a background thread. That
 * thread decodes each datagram and records its sender as the current device. It also acknowledges
 * presentation, spontaneous and keepalive frames when Ack is set, and queues configurator replies.
 * MsgSndRcv wraps a command in a TxConfCmd, sends it to the recorded endpoint and polls that queue
 * under _lock for the reply. The receive thread and the callers share the device fields, the
 * socket and the queue, so Open must run before any send, and Close stops both socket and thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Threading;

using Phoenix.Data;
using Phoenix.IOMsg;

namespace Phoenix.IOCom
{
    public class Udp : ICom
    {
        // Handle della form a cui mandare i messaggi
        private IntPtr _formHandle;
        /// <summary>
        /// Only says the socket is bound; IsOpen() also needs a device endpoint.
        /// </summary>
        private bool _IsOpen = false;
        private Udp_Logger _logger = null;

        private UdpClient client;
        private volatile bool _Cancel = false;
        private Socket _UDPSocket;
        private Thread _UDPThread;

        /// <summary>
        /// Replies to configurator commands, filled by ServerUDP and drained by MsgSndRcv; every
        /// access goes through _lock.
        /// </summary>
        private List<xRcv_BaseMessage> _rxrsp;
        private Object _lock;

        /// <summary>
        /// Packet number for outgoing commands, incremented each time a TxConfCmd is built.
        /// </summary>
        public int _DevPktNum = 0;
        /// <summary>
        /// Identity, encryption type and address of the last device that sent a valid datagram;
        /// ServerUDP overwrites them on each one, so commands go to whoever spoke last.
        /// </summary>
        public int _DevId = 0;
        public string _DevImei = "";
        public AePsxAes _DevAesTyp;
        public EndPoint _DevEndpoint;

        private CBaseMessage _UsbCmd;

        private string _Ip = "";
        private string _Port = "";

        public Udp(IntPtr formHandle)
        {
            _formHandle = formHandle;
            this.Settings = "";
            // With Ack set, presentation, spontaneous and keepalive frames are answered
            // automatically.
            Ack = true;
        }

        public string Settings { get; internal set; }
        
        public bool Open(string Ip, string Port)
        {
            _IsOpen = true;

            // A fresh lock and queue on each Open, so replies left from an earlier session are
            // dropped.
            _lock = new Object();
            _rxrsp = new List<xRcv_BaseMessage>();

            _Ip = Ip;
            _Port = Port;
            // Settings reads e.g. "UDP:5000" for port 5000; Ip is only stored, because the socket
            // binds to every local IPv4 address.
            Settings = String.Format("{0}:{1}", "UDP", Port);

            // A receive thread that is still running belongs to an earlier session, and Close
            // shuts it down before the port is bound again.
            if ((_UDPThread != null) && _UDPThread.IsAlive)
                this.Close();
            _Cancel = false;
            // Stays false unless every step below succeeds, so a port string that int.Parse
            // rejects, or a failed Bind, makes Open return false.
            _IsOpen = false;

            try
            {
                if (_logger != null) _logger.Add(Log.Info, "Start", "Server", Port);

                _UDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // ReuseAddress lets the port be bound again right after a previous Close.
                _UDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                _UDPSocket.DontFragment = true;
                _UDPSocket.Bind(new IPEndPoint(IPAddress.Any, int.Parse(Port)));

                // The thread starts only after Bind, since ServerUDP reads from _UDPSocket at
                // once.
                _UDPThread = new Thread(ServerUDP);
                _UDPThread.Start();

                _IsOpen = true;

            }
            catch(Exception e)
            {
                _UDPSocket?.Close();
                if (_logger != null) _logger.Add(Log.Exception, "Exception", "Start", e.ToString());
            }

            return _IsOpen;
        }
        public bool Close()
        {
            if (_logger != null)
            {
                _logger.Close();
                _logger = null;
            }
            _IsOpen = false;
            // Setting _Cancel before the socket closes lets ServerUDP leave its loop: the blocked
            // ReceiveFrom fails on the closed socket, the error is caught, and the while test then
            // sees _Cancel.
            _Cancel = true;

            try
            {
                if (_logger != null) _logger.Add(Log.Info, "Stop", "Server", "");
                if(_UDPSocket != null)
                {
                    _Cancel = true;
                    // Close(1) allows up to one second for queued data before the socket is
                    // released.
                    _UDPSocket.Close(1);
                    _UDPSocket.Dispose();
                }
                
            }
            catch (Exception e)
            {
                if (_logger != null) _logger.Add(Log.Exception, "Exception", "Stop", e.ToString());
            }

            try
            {
                if (_UDPThread != null)
                {
                    _UDPThread.Abort();
                    // Waits at most 1000 ms for the thread to end, then drops the reference either
                    // way; Close always returns true.
                    _UDPThread.Join(1000);
                    _UDPThread = null;
                }
            }
            catch (Exception e)
            {
                if (_logger != null) _logger.Add(Log.Exception, "Exception", "Stop", e.ToString());
            }

            return true;
        }
        public bool IsOpen()
        {
            return _IsOpen && _DevEndpoint != null;                             // Aperto solo dopo la presentazione del device
        }
        public bool MsgSnd(CBaseMessage IOMsg, int wait)
        {
            // Sends once without waiting for a reply; the packet number advances on every call.
            TxConfCmd Cmd = new TxConfCmd(_DevPktNum++, _DevId, _DevImei, 0);

            Cmd.Create(_DevAesTyp, IOMsg.TxDataBuffer);

            LogUdpTx(_DevEndpoint, Cmd);
            _UDPSocket.SendTo(Cmd.TxUdpData, _DevEndpoint);                     // Invia trama di risposta al client

            // DoEvents keeps the UI responsive, then the caller's wait in milliseconds is slept
            // before returning true.
            Application.DoEvents();
            Thread.Sleep(wait);

            return true;
        }
        public bool MsgSndRcv(CBaseMessage IOMsg, int TimeOut, int Retries)
        {
            if (!IsOpen())
                return false;

            // The same packet, with a single packet number, is resent on each retry.
            TxConfCmd Cmd = new TxConfCmd(_DevPktNum++, _DevId, _DevImei, 0);

            Cmd.Create(_DevAesTyp, IOMsg.TxDataBuffer);

            // The wait per attempt is fixed at 10000 whatever the argument; see the polling loop
            // below.
            TimeOut = 10000;

            lock (_lock) _rxrsp.Clear();                                        // Scarta le risposte arrivate in ritardo

            for (int retry = 0; retry < Retries; retry++)
            {
                LogUdpTx(_DevEndpoint, Cmd);
                _UDPSocket.SendTo(Cmd.TxUdpData, _DevEndpoint);               // Invia richiesta

                // Each pass adds 101 to i (100 below plus the loop's 1) and sleeps 100 ms, so i
                // runs 0, 101, ... 9999: 100 passes, about 10 s per attempt.
                for (int i = 0; i < TimeOut; i++)
                {
                    lock (_lock)
                    {
                        if (_rxrsp.Count > 0)
                        {
                            // Only the oldest queued reply is taken per pass; one that fails Parse
                            // is discarded and polling goes on.
                            IOMsg.RxDataBuffer = _rxrsp[0].RxDataBuffer;
                            _rxrsp.RemoveAt(0);
                            if (IOMsg.Parse())
                            {
                                // A parsed reply whose Hdr_1 is not RSP_ACK ends this attempt and
                                // the command is sent again; if every retry fails, or Retries is
                                // 0, the result is false.
                                if (IOMsg.Hdr_1 != (byte)ReturnCode.RSP_ACK)
                                    break;
                                return true;
                            }
                        }
                    }    
                    i += 100;
                    Thread.Sleep(100);
                }
            }
            return false;
        }
        public bool Logger()
        {
            // Opens the log window, or restores and raises it if it is already open; the
            // FormClosed handler clears _logger so the next call creates a new one.
            if (_logger == null)
            {
                _logger = new Udp_Logger(this);
                _logger.FormClosed += new FormClosedEventHandler(_logger_FormClosed);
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

        public bool Ack { get; set; }
        public void MsgPsxSnd(AePsxBaseMsg IPMsg)
        {
            // Any send error, such as having no device endpoint yet, is swallowed, so the caller
            // gets no sign of failure.
            try
            {
                LogUdpTx(_DevEndpoint, IPMsg);
                _UDPSocket.SendTo(IPMsg.TxUdpData, _DevEndpoint);                     // Invia trama di risposta al client
            }
            catch { }
        }



        /// <summary>
        /// Turns Length ASCII hex characters starting at Offset into Length/2 bytes, e.g. the text
        /// "1A2B" gives 0x1A, 0x2B; a non-hex pair, or an odd Length whose last pair indexes past
        /// the result, returns null.
        /// </summary>
        private byte[] StringHexToByteArray(byte[] hex, int Offset, int Length)
        {
            byte[] ret = new byte[Length / 2];
            ASCIIEncoding hexasc = new ASCIIEncoding();

            try
            {
                for (int ix = 0; ix < Length; ix += 2)
                    ret[ix / 2] = Convert.ToByte(hexasc.GetString(hex, Offset + ix, 2), 16);
            }
            catch (Exception)
            {
                return null;
            }

            return ret;
        }

        private void LogUDP(Log id, byte[] buffer, int length)
        {
            if (_logger != null)
            {
                // Hex dump with spaces, e.g. bytes 0x01 0xAB become "01 AB"; only the first length
                // bytes of the buffer are shown.
                String dump = BitConverter.ToString(buffer, 0, length).Replace('-', ' ');
                _logger.Add(id, dump);
            }
        }
        private void LogUdpRx(EndPoint ep, AePsxBaseMsg msg)
        {
            if (_logger != null)
            {
                _logger.UdpRx(ep, msg);
            }
        }
        private void LogUdpTx(EndPoint ep, AePsxBaseMsg msg)
        {
            if (_logger != null)
            {
                _logger.UdpTx(ep, msg);
            }
        }
        private void ServerUDP()
        {
            int length = 0;

            // Runs on _UDPThread until Close sets _Cancel, handling one datagram per pass.
            while (!_Cancel)
            {
                // A thread abort ends the loop; any other error, including the one raised when
                // Close closes the socket, is logged and the loop tests _Cancel again.
                try
                {
                    byte[] rxData = new byte[2048];
                    Array.Clear(rxData, 0, rxData.Length);                              // Clear data buffer
                    EndPoint point = new IPEndPoint(IPAddress.Any, 0);                  // Create an endpoint to hold the client information
                    length = _UDPSocket.ReceiveFrom(rxData, ref point);                // Receives a datagram and stores the source endpoint in sender
                    // this will block until a datagram is received 

                    if (length <= 0)
                    {
                        break;      // Exit the infinite loop if client closes the connection (no datagram)
                    }

                    AePsxBaseMsg rxMsg = new AePsxBaseMsg(rxData, length);              // decofica i campi PSX, INTERVAL_OFFSET e UPTIME (AES o zlib)

                    // Frames that fail decoding are logged as a hex dump and leave the device
                    // fields unchanged.
                    if (!rxMsg.Valid)
                    {
                        LogUDP(Log.Error, rxData, length);
                        continue;
                    }

                    // Every valid datagram retargets sends to its sender, and from here IsOpen
                    // turns true.
                    _DevId = rxMsg.ID;
                    _DevImei = rxMsg.Imei;
                    _DevAesTyp = rxMsg.AesTyp;
                    _DevEndpoint = point;

                    switch (rxMsg.MsgID)                // controlla l'ID del messaggio GPRS
                    {
                        case GprsMsgID.PRESENTATION:    // P - Gestisce la Presentazione della Pid e AesIdx dal Device al Server
                            LogUdpRx(point, rxMsg);

                            // With Ack off the frame is only logged and no reply is sent.
                            if (!Ack) break;
                            {
                                RxWelcome Info = new RxWelcome(rxMsg);

                                Info.Ack(30, 0);

                                _UDPSocket.SendTo(Info.TxUdpData, point);                     // Invia trama di risposta al client
                                LogUdpTx(point, Info);
                            }
                            break;

                        case GprsMsgID.SPONTANEOUS:    // T - riceve una trasmissione spontenea dal device (Mdm.GPRS)
                            LogUdpRx(point, rxMsg);

                            if (!Ack) break;
                            {
                                RxSpontaneous TSpo = new RxSpontaneous(rxMsg);

                                TSpo.Ack(30, 0);

                                _UDPSocket.SendTo(TSpo.TxUdpData, point);                     // Invia trama di risposta al client
                                LogUdpTx(point, TSpo);
                            }
                            break;

                        case GprsMsgID.KEEPALIVE:    // K - Gestice il Keepalive dal device
                            LogUdpRx(point, rxMsg);

                            if (!Ack) break;
                            {
                                RxKeepalive Keep = new RxKeepalive(rxMsg);

                                Keep.Ack(30, 0);

                                _UDPSocket.SendTo(Keep.TxUdpData, point);                     // Invia trama di risposta al client
                                LogUdpTx(point, Keep);
                            }
                            break;

                        case GprsMsgID.CONFIGURATORE:   // B - Risposta a comandi del configuratore
                            LogUdpRx(point, rxMsg);
                            Application.DoEvents();

                            // Queued for MsgSndRcv, which picks it up on its next 100 ms poll.
                            xRcv_BaseMessage rxrsp = new xRcv_BaseMessage(rxMsg.RxMsgData);
                            lock (_lock)
                            {
                                _rxrsp.Add(rxrsp);
                            }
                            break;

                        // Status frames are only logged; nothing is queued or acknowledged.
                        case GprsMsgID.GET_STATUS:
                            LogUdpRx(point, rxMsg);
                            Application.DoEvents();
                       
                            break;
                    }
                }
                catch (ThreadAbortException) { break; }
                catch (Exception e) { if (_logger != null) _logger.Add(Log.Exception, "Exception", "Rx", e.ToString()); }
            }
        }
    }
}
