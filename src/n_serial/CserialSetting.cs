/*
 * Holds one serial link's settings, buffers, counters and thread handles as public fields that
 * other code sets and reads; the class has no methods of its own. The static flags are shared by
 * every instance, while each instance gets its own port object and buffers.
 */
using System.Threading;
using System.IO.Ports;
using n_time;
using n_parse;

namespace n_serial {
    public class CserialSetting {
        public static bool _continue;               // 控制线程的静态变量
        public Thread readThread;
        public Thread writeThread;
        public SynchronizationContext m_SyncContext;/*线程上下文*/
        public SendOrPostCallback postCallback;
        /// <summary>
        /// Static, so one flag is shared across all instances.
        /// </summary>
        public static bool in_post;
        /// <summary>
        /// 1024 * 1024 = 1,048,576 bytes sizes both read_buffer and write_buffer, so each instance
        /// allocates about 2 MB at construction.
        /// </summary>
        public const int buffer_len = 1024 * 1024;
        public int port_count = 0;

        /// <summary>
        /// Created with library defaults; the port, baud and other setting fields below are not
        /// copied into it here.
        /// </summary>
        public SerialPort _serialPort = new SerialPort();
        public byte[] read_buffer = new byte[buffer_len];
        public int read_byte_count = 0;

        public byte[] write_buffer = new byte[buffer_len];
        public int write_byte_count = 0;
        public string s_write_buf = "";

        public const int str_count = 16;
        /// <summary>
        /// Room for up to str_count (16) port names.
        /// </summary>
        public string[] s_port = new string[str_count];

        public bool loop = true;
        public bool debug = true;
        public string com_s = "COM1";
        public int baudrate = 115200;
        public int data_bit = 8;
        public StopBits stopBits = StopBits.One;        //停止位
        public int readTimeout = 500;
        public int writeTimeout = 500;
        public int read_sleep = 1;
        public ulong total_read_count = 0;
        public ulong total_write_count = 0;

        public int min_len = 1;
        public int max_len = 256;

        public string read_message;
        public string write_message;
        public bool strart_write = false;
        public SerialDataType data_type = SerialDataType.Hex;
        public int index = 0;
        public int deal_index = 0;

        public bool append_time = true;
        public string s_read = " Read: ";
        public string s_write = " Write: ";
        public Parity parity = Parity.None;         // 校验
        public Handshake handshake = Handshake.None;// 不使用流控;
        public SerialStatus read_status = SerialStatus.Stop;
        public SerialStatus write_status = SerialStatus.Stop;
        // 模拟读取数据
        public bool imitate_read = false;
        // 事件驱动读取数据
        public bool event_mode = false;
        public int hex_separator_count = 0;
        public bool is_close = false;
        public bool is_do_action = false;
    }
}
