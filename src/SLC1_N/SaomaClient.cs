/*
 * Holds a TCP connection to a barcode scanner and passes everything it sends to callbacks supplied
 * by the caller. Connect opens the socket and starts a background thread running ReceiveData. That
 * thread polls the stream every 50 ms, turns each read into a trimmed string and hands it to
 * onDataReceived, while status and error text go to the other two callbacks. SendStartCommand
 * writes a fixed byte sequence to the scanner. The caller and the receive thread share isRunning:
 * clearing it through Disconnect or Connect_Error ends the receive loop.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SLC1_N
{
    public class SaomaClient : IDisposable
    {
        public bool isRunning { get; set; }
        /// <summary>
        /// TcpClient.Connected reports the state as of the last socket operation, so a peer that
        /// drops silently can still read as connected until a read or write fails.
        /// </summary>
        public bool IsConnected => tcpClient?.Client != null && tcpClient.Connected && networkStream?.CanRead == true;

        private TcpClient tcpClient;
        private NetworkStream networkStream;
        private string ipAddress;
        private int port;

        /// <summary>
        /// Public, and read by the receive thread on every barcode, so a change takes effect with
        /// the next scan.
        /// </summary>
        public int codeLength;

        // 回调函数
        private readonly Action<string> onDataReceived;
        private readonly Action<string> onErrorReceived;
        private readonly Action<string> onStatusUpdate;

        public SaomaClient(string serverIp, int serverPort, int codeLength,
                           Action<string> onCodeReceived,
                           Action<string> onErrorOccurred,
                           Action<string> onConnectionStatusChanged)
        {
            ipAddress = serverIp;
            port = serverPort;
            this.codeLength = codeLength;

            onDataReceived = onCodeReceived;
            onErrorReceived = onErrorOccurred;
            onStatusUpdate = onConnectionStatusChanged;
        }

        public bool Connect()
        {
            try
            {
                // A new TcpClient is made on every call because a closed one cannot be reused.
                // Connect blocks until it succeeds or throws, and a failure goes to
                // onStatusUpdate, not onErrorReceived.
                tcpClient = new TcpClient();
                tcpClient.Connect(ipAddress, port);
                networkStream = tcpClient.GetStream();

                isRunning = true;
                // A background thread, so an open connection does not keep the process alive once
                // the main form has closed.
                Thread receiveThread = new Thread(ReceiveData);
                receiveThread.IsBackground = true;
                receiveThread.Start();

                onStatusUpdate?.Invoke("TCP扫码枪连接成功");
                return true;
            }
            catch (Exception ex)
            {
                tcpClient?.Close();
                onStatusUpdate?.Invoke("连接TCP扫码枪失败: " + ex.Message);
                return false;
            }
        }

        public bool Reconnect(string newIp, int newPort)
        {
            Disconnect();
            ipAddress = newIp;
            port = newPort;
            return Connect();
        }

        public void Disconnect()
        {
            isRunning = false;
            networkStream?.Close();
            tcpClient?.Close();
            onStatusUpdate?.Invoke("TCP扫码枪已断开");
        }

        public void SendStartCommand()
        {
            try
            {
                if (IsConnected)
                {
                    string str = "73 74 61 72 74";
                    // StrtoHexbyte packs the space-separated hex text into raw bytes before they
                    // are sent.
                    byte[] bt1 = StrtoHexbyte(str);
                    networkStream.Write(bt1, 0, bt1.Length);
                }
                else
                {
                    onErrorReceived?.Invoke("发送扫码启动失败: 连接已断开");
                }
            }
            catch (Exception ex)
            {
                onErrorReceived?.Invoke("发送扫码启动失败: " + ex.Message);
                // A failed write closes the connection and clears isRunning, which also stops the
                // receive loop; Connect or Reconnect must be called to start again.
                Connect_Error();
            }
        }

        private void ReceiveData()
        {
            byte[] buffer = new byte[1024];
            while (isRunning)
            {
                try
                {
                    // A lost connection is retried once through Reconnect. On success Connect has
                    // started a new receive thread, so this one ends; on failure isRunning stays
                    // cleared and the loop ends after the pause.
                    if (!IsConnected)
                    {
                        onStatusUpdate?.Invoke("扫码枪连接已断开，尝试重连...");
                        if (Reconnect(ipAddress, port)) return;
                        Thread.Sleep(2000);
                        continue;
                    }

                    // DataAvailable is checked first so that Read, which blocks until bytes
                    // arrive, is only called when data is waiting, and the loop keeps seeing
                    // changes to isRunning.
                    if (networkStream?.DataAvailable == true)
                    {
                        int bytesRead = networkStream.Read(buffer, 0, buffer.Length);
                        if (bytesRead > 0)
                        {
                            // Each read counts as one barcode. Encoding.Default is the system ANSI
                            // code page on .NET Framework, and CR LF pairs and surrounding
                            // whitespace are removed.
                            string str = Encoding.Default.GetString(buffer, 0, bytesRead);
                            string barcode = str.Replace("\r\n", "").Trim();
                            onDataReceived?.Invoke(barcode);

                            // Example: with codeLength 12, a 12-character code passes silently and
                            // a 10-character code raises a status message. In both cases
                            // onDataReceived has already run.
                            if (barcode.Length == codeLength)
                            {
                                // 验证通过，数据已通过onDataReceived传出
                            }
                            else
                            {
                                onStatusUpdate?.Invoke($"当前条形码长度为{barcode.Length}，所设置的条码长度为{codeLength}");
                            }
                        }
                    }
                    Thread.Sleep(50);
                }
                catch (Exception ex)
                {
                    onErrorReceived?.Invoke("扫码枪接收数据异常: " + ex.Message + " 行号" + ex.StackTrace);
                    Console.WriteLine("扫码枪接收数据异常: " + ex.Message + " 行号" + ex.StackTrace);
                    // Any exception closes the connection and clears isRunning, so after the
                    // 1-second pause the loop exits and the thread ends.
                    Connect_Error();
                    Thread.Sleep(1000);
                }
            }
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        private void Connect_Error()
        {
            isRunning = false;
            networkStream?.Close();
            tcpClient?.Close();
            onStatusUpdate?.Invoke("扫码枪连接异常，已断开");
        }

        /// <summary>
        /// 把十六进制格式的字符串转换为字节数组
        /// 例如："73 74"
        /// </summary>
        /// <param name="hexString"></param>
        /// <returns></returns>
        private byte[] StrtoHexbyte(string hexString)
        {
            // Spaces are removed, then each pair of hex digits becomes one byte; for example "0A
            // 1F" gives { 0x0A, 0x1F }. The halving uses integer division, so a trailing odd digit
            // is ignored. A non-hex pair makes Convert.ToByte throw FormatException.
            hexString = hexString.Replace(" ", "");
            byte[] returnBytes = new byte[hexString.Length / 2];
            for (int i = 0; i < returnBytes.Length; i++)
            {
                returnBytes[i] = Convert.ToByte(hexString.Substring(i * 2, 2), 16);
            }
            return returnBytes;
        }


        public void Dispose()
        {
            Disconnect();
            tcpClient?.Dispose();
            networkStream?.Dispose();
        }
    }
}
