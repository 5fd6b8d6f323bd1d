/*
 * Declares the command byte codes and the fixed layout constants used to exchange data with a
 * device. The enum mixes request and reply markers with command types. The struct lists, for each
 * channel group, a count and a start offset.
 */
using TrackControl.Vehicles;

namespace SensorAdministratorCAN
{
    public enum KOD_CMD
    {
        REQ = 0x51,
        REP = 0x61,
        CMD_GET = 0xC0,
        CMD_SET = 0x90,
        OK_CMD_SET = 0x03,
        NO_CMD_SET= 0x60,
        ERROR_CMD = 0xFE,

        /// <summary>
        /// CMD_CAN has the same value, 0x03, as OK_CMD_SET. Casting 0x03 to KOD_CMD therefore
        /// matches both names, and ToString may print either one.
        /// </summary>
        CMD_BASE = 0x01,
        CMD_SPI = 0x02,
        CMD_CAN = 0x03,
        CMD_RS485 = 0x04,
        CMD_AIN = 0x05,
        CMD_DIN = 0x06,
        CMD_DOUT = 0x07
    }

    public struct STR_DEFINE
    {
        public const int CNT_REGIM_count = 1;
        public const int CNT_REGIM_frequency = 2;

        public const int SPEED_EXECUT = 0;

        public const int MAX_UART_TX = 8;
        /// <summary>
        /// The offsets follow each other without gaps. Each START equals the previous START plus
        /// the previous MAX: UART RX covers 1–8, TX 9–16, CNT 17–20, DIN 21–24, AIN 25–32 and DOUT
        /// 33–34.
        /// </summary>
        public const int START_UART_TX = 9;
        public const int MAX_UART = 8;
        public const int START_UART_RX = 1;

        public const int MAX_CNT = 4;
        public const int START_CNT = 17;


        public const int MAX_DIN = 4;
        public const int START_DIN = 21;

        public const int MAX_AIN = 8;
        public const int START_AIN = 25;

        public const int MAX_DOUT = 2;
        public const int START_DOUT = 33;

        public const int MAX_CAN_CELL = 16;
        public const int MAX_CAN_TX = 8;
        public const int START_CAN_CELL = 0;  //16 by 2 byte
        /// <summary>
        /// CAN TX starts right after 16 cells of 2 bytes each: 0 + 16 × 2 = 32.
        /// </summary>
        public const int START_CAN_TX = 32; //8 by 1 byte

        public const int LEN_BASE=         19+8+2;  //ID+SERIAL
    }

}
