/*
 * Exposes the native cm100.dll to .NET as static extern methods on one class, along with the
 * numeric result codes and baud-rate values those calls exchange. The calls cover board discovery
 * and activation, per-port init and reset, CAN controller setup, sending and receiving frames,
 * cyclic transmit messages, raw dual-port RAM access, command exchange and interrupt callbacks.
 * Most calls take a board number, many also a port, and most return a ushort. Results come back
 * through out parameters or through arrays the caller allocates and the native side fills.
 */
using System;
using System.Runtime.InteropServices;

namespace PISOCM100_Net {

    public class PISOCM100 {

        /*****************************************************************
        The CM100 Error Code Description
        *****************************************************************/
        public const int _0_CM100_NoError = 0;
        /// <summary>
        /// The extern calls mostly return ushort, and comparing one with these int constants widens
        /// it to int, so a direct equality check needs no cast.
        /// </summary>
        public const int _1_CM100_DriverError = 1;  // #### Cannot be found library file
        public const int _2_CM100_ActiveBoardError = 2;
        public const int _3_CM100_BoardNumberError = 3;  // #### Invalid Board Number
        public const int _4_CM100_PortNumberError = 4;  // #### Invalid Port Number
        public const int _5_CM100_InitError = 5;  // #### Cannot find any hardware

        public const int _21_CM100_SoftBufferIsEmpty = 21;
        public const int _22_CM100_SoftBufferIsFull = 22;

        // 2500H dpram error codes

        public const int _23_CM100_TimeOut = 23;
        public const int _24_CM100_SetCyclicMsgFailure = 24; // #### Cannot set cyclic message

        // Combination error code

        public const int _25_CM100_DpramOverRange = 25;
        public const int _26_CM100_NoDpramCmd = 26;
        public const int _27_CM100_ModeError = 27;

        // download error code 

        public const int _30_CM100_NoFileInside = 30;
        public const int _31_CM100_DownloadFailure = 31;
        public const int _32_CM100_EEPROMDamage = 32;
        public const int _33_CM100_NotEnoughSpace = 33;
        public const int _34_CM100_StillDownloading = 34;
        public const int _35_CM100_BoardModeError = 35;

        public const int CAN_COMM_CMD_FROM_CM100 = 0xD1;
        public const int _36_CM100_SetDateTimeFailure = 36;

        /// <summary>
        /// The enum is stored as one byte, matching the BaudRate parameter of the two config calls.
        /// Values 1 to 8 name fixed rates from 10K up to 1000K, and zero is _0_user_define.
        /// </summary>
        [Flags]
        public enum BaudRate : byte {
            _0_user_define = 0x00,
            _1_CAN_10K = 0x01,
            _2_CAN_20K = 0x02,
            _3_CAN_50K = 0x03,
            _4_CAN_125K = 0x04,
            _5_CAN_250K = 0x05,
            _6_CAN_500K = 0x06,
            _7_CAN_800K = 0x07,
            _8_CAN_1000K = 0x08
        }

        // function call back define
        public delegate void UserISR(byte BoardNo, byte InttValue);

        /// <summary>
        /// Each import uses the default Winapi calling convention. cm100.dll is loaded by name from
        /// the normal DLL search path the first time any of these methods is called.
        /// </summary>
        [DllImport("cm100.dll")] 
        public static extern ushort CM100_GetDllVersion(); 
        /// <summary>
        /// All six uint values are out parameters written by the native side, so the caller passes
        /// them uninitialised.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_GetBoardInf(byte BoardNo, out uint dwVID, out uint dwDID, out uint dwSVID, out uint dwSDID, out uint dwSAuxID, out uint dwIrqNo);
        [DllImport("cm100.dll")] 
        public static extern ushort CM100_TotalBoard(); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_TotalCM100Board();
        [DllImport("cm100.dll")]
        public static extern ushort CM100_TotalDNM100Board();
        [DllImport("cm100.dll")]
        public static extern ushort CM100_TotalCPM100Board();
        /// <summary>
        /// Unlike most calls, this one and its DNM100 and CPM100 siblings take BoardCntNo rather
        /// than BoardNo. They return the switch number through the out byte.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_GetCM100BoardSwitchNo(byte BoardCntNo, out byte BoardSwitchNo);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_GetDNM100BoardSwitchNo(byte BoardCntNo, out byte BoardSwitchNo);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_GetCPM100BoardSwitchNo(byte BoardCntNo, out byte BoardSwitchNo);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_GetCardPortNum(byte BoardNo, out byte bGetPortNum);        
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ActiveBoard(byte BoardNo);
        [DllImport("cm100.dll")] 
        public static extern ushort CM100_CloseBoard(byte BoardNo); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_BoardIsActive(byte BoardNo);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_AdjustDateTime(byte BoardNo);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_Reset(byte BoardNo, byte Port);

        [DllImport("cm100.dll")]
        public static extern ushort CM100_Init(byte BoardNo, byte Port);  
        [DllImport("cm100.dll")]
        public static extern ushort CM100_HardwareReset(byte BoardNo, byte Port); 

        [DllImport("cm100.dll")]
        public static extern ushort CM100_Check186Mode(byte BoardNo, out byte Mode); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_Status(byte BoardNo, byte Port, out byte bStatus);    
        /// <summary>
        /// Only DataLen bytes of the caller-owned Data array are meant as payload. The Handle
        /// written here is the byte later passed to the Delete, Enable and Disable cyclic calls
        /// below.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_AddCyclicTxMsg(byte BoardNo, byte Port, byte Mode, uint MsgID, byte RTR, byte DataLen, [In, Out] byte[] Data, uint TimePeriod, uint TransmitTimes, out byte Handle);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DeleteCyclicTxMsg(byte BoardNo, byte Port, byte Handle);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_EnableCyclicTxMsg(byte BoardNo, byte Port, byte Handle);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DisableCyclicTxMsg(byte BoardNo, byte Port, byte Handle);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_OutputByte(byte BoardNo, byte Port, ushort wOffset, byte bValue);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_InputByte(byte BoardNo, byte Port, ushort wOffset, out byte bValue);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_IsTxTimeout(byte BoardNo, byte Port, out byte Status);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_SetSystemMsg(byte BoardNo, byte Port, byte Mode);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ClearSoftBuffer(byte BoardNo, byte Port);        
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ClearBufferStatus(byte BoardNo, byte Port); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ClearDataOverrun(byte BoardNo, byte Port);        
        /// <summary>
        /// This signature is identical to CM100_SJA1000Config: acceptance code and mask as uints,
        /// the one-byte BaudRate enum, then BT0 and BT1.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ConfigWithoutStruct(byte BoardNo, byte Port, uint AccCode, uint AccMask, PISOCM100.BaudRate BaudRate, byte BT0, byte BT1);              
        [DllImport("cm100.dll")]
        public static extern ushort CM100_RxMsgCount(byte BoardNo, byte Port);       
        /// <summary>
        /// Data is allocated by the caller and the native side writes into its memory, so it must
        /// be long enough for any frame payload. Every other result arrives through out parameters.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ReceiveWithoutStruct(byte BoardNo, byte Port, out byte Mode, out uint MsgID, out byte RTR, out byte DataLen, [In, Out] byte[] Data, out uint UpperTime, out uint LowerTime);                  
        /// <summary>
        /// This call returns uint rather than ushort like its neighbours. The arrays are
        /// caller-allocated and sized to at least RecCnt entries. A C# rectangular array is one
        /// contiguous row-major block, so the native side sees Data[i, j] at offset i times row
        /// width plus j. For example, with a row width of 8, Data[2, 3] is byte 19.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern uint CM100_ReceiveMultiMsgWithoutStruct(byte BoardNo, byte Port, uint RecCnt, ushort Timeout, [In, Out] byte[] Mode, [In, Out] uint[] MsgID, [In, Out] byte[] RTR, [In, Out] byte[] DataLen, [In, Out] byte[,] Data, [In, Out] uint[] UpperTime, [In, Out] uint[] LowerTime);              
        [DllImport("cm100.dll")]
        public static extern ushort CM100_SendWithoutStruct(byte BoardNo, byte Port, byte Mode, uint MsgID, byte RTR, byte DataLen, [In, Out] byte[] Data);
        [DllImport("cm100.dll")]
        public static extern ushort CM100_SJA1000Config(byte BoardNo, byte Port, uint AccCode, uint AccMask, PISOCM100.BaudRate BaudRate, byte BT0, byte BT1);        
        [DllImport("cm100.dll")]
        public static extern ushort CM100_EnableSJA1000(byte BoardNo, byte Port);        
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DisableSJA1000(byte BoardNo, byte Port); 

        /// <summary>
        /// Every DPRAM call addresses memory with a ushort, so offsets run from 0 to 65535.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMInttToCM100(byte BoardNo, byte Port, byte Data); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMWriteByte(byte BoardNo, byte Port, ushort Address, byte Data); 
        /// <summary>
        /// The Word variant moves 2 bytes starting at Address and the Dword variant moves 4, as
        /// fixed by the ushort and uint parameter types.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMWriteWord(byte BoardNo, byte Port, ushort Address, ushort Data); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMWriteDword(byte BoardNo, byte Port, ushort Address, uint Data); 
        /// <summary>
        /// DataNum gives how many bytes to transfer, so the array must hold at least DataNum
        /// elements.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMWriteMultiByte(byte BoardNo, byte Port, ushort Address, [In, Out] byte[] Data, ushort DataNum); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMReadByte(byte BoardNo, byte Port, ushort Address, out byte Data); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMReadWord(byte BoardNo, byte Port, ushort Address, out ushort Data); 
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMReadDword(byte BoardNo, byte Port, ushort Address, out uint Data); 
        /// <summary>
        /// The array is caller-allocated and filled in place, so it must be at least DataNum bytes
        /// long.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMReadMultiByte(byte BoardNo, byte Port, ushort Address, [In, Out] byte[] Data, ushort DataNum); 
        /// <summary>
        /// Writes the single byte Data into DataNum consecutive locations starting at Address.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_DPRAMMemset(byte BoardNo, byte Port, ushort Address, byte Data, ushort DataNum);        
        /// <summary>
        /// The received length comes back through the out DataNum, so size Data for the largest
        /// command expected.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_ReceiveCmd(byte BoardNo, byte Port, [In, Out] byte[] Data, out ushort DataNum);       
        /// <summary>
        /// Here DataNum is an input giving how many bytes of Data are sent.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_SendCmd(byte BoardNo, byte Port, [In, Out] byte[] Data, ushort DataNum);  
     
        // interrupt function
        [DllImport("cm100.dll")]
        public static extern ushort CM100_InstallUserISR(byte BoardNo, Delegate UserISR);   
        /// <summary>
        /// CM100_InstallUserISR turns its delegate into a native function pointer that the garbage
        /// collector does not track. Keep that delegate referenced, for example in a field, until
        /// this removal call has returned. Because the parameter is typed Delegate, pass a UserISR
        /// instance so that the (BoardNo, InttValue) signature matches.
        /// </summary>
        [DllImport("cm100.dll")]
        public static extern ushort CM100_RemoveUserISR(byte BoardNo);                   
                
    }

}
