/*
 * Exposes four native driver libraries (CPM100U.dll, CM100.dll, I7565CPM.dll and PISOCANCPM.dll)
 * through P/Invoke declarations. It also provides instance methods that choose the matching native
 * call by comparing the DriverName string. A caller sets DriverName, BoardNo and, for PISO-CAN,
 * Port, then calls InitMaster. InitMaster stores a per-board delay value and, if the master opens,
 * registers this instance's NMT-error and emergency callbacks. Those callbacks query the driver
 * for each event and append it to a 256-slot ring buffer, which PollingNMTEvent and
 * PollingEMCYEvent drain oldest first. Most other methods forward their arguments with BoardNo,
 * Port and BlockMode and return the driver's status code unchanged, and SendSYNCMsg additionally
 * keeps start times in SYNCDate.
 */
using System;
using System.Runtime.InteropServices;

namespace CPMUtility
{
    /// <summary>
    /// One instance stands for one selected device at a time, because every wrapper reads the
    /// public DriverName, BoardNo and Port fields at call time. Changing those fields between calls
    /// redirects all later calls without any other step. The event queues live per instance.
    /// DelayTime and SYNCDate are indexed by board number, so one instance can hold values for
    /// several boards as long as BoardNo is switched before each call.
    /// </summary>
    public class APIClass
    {
        /// <summary>
        /// These are the callback types handed to the native Install*ISR functions. They take no
        /// arguments, so a handler learns which board, node and data caused the call by asking the
        /// driver afterwards, as UserNMTErrISR and UserEMCYISR do. No UnmanagedFunctionPointer
        /// attribute is given, so the marshaler uses the platform default calling convention when
        /// turning them into function pointers.
        /// </summary>
        public delegate void EMCYISR();
        public delegate void NMTErrISR();
        public delegate void BOOTISR();
        public delegate void ReadSDOISR();
        public delegate void WriteSDOISR();
        public delegate void RemotePDOISR();
        public delegate void RxPDOISR();

        /// <summary>
        /// These are status codes returned by the native calls, which the wrappers pass through
        /// unchanged. 0 means success. The wrappers' own fallback value 1 equals _01_CPM_DriverErr.
        /// The values 3 and 4 each carry two names here, so a returned 3 or 4 compares equal to
        /// both constants of its pair. PollingNMTEvent and PollingEMCYEvent return
        /// _15_CPM_DataEmpty themselves when their queue holds nothing.
        /// </summary>
        public const int _00_CPM_NoError = 0;
        public const int _01_CPM_DriverErr = 1;
        public const int _02_CPM_OpenComErr = 2;
        public const int _03_CPM_ComPortErr = 3;
        public const int _04_CPM_MasterFull = 4;
        public const int _03_CPM_BoardNumberErr = 3;
        public const int _04_CPM_PortNumberError = 4;
        public const int _05_CPM_ConfigErr = 5;
        public const int _06_CPM_MasterInitErr = 6;
        public const int _07_CPM_MasterNotInit = 7;
        public const int _08_CPM_ListenMode = 8;
        public const int _09_CPM_NodeErr = 9;
        public const int _10_CPM_NodeExist = 10;
        public const int _11_CPM_AddModeErr = 11;
        public const int _12_CPM_TxBusy = 12;
        public const int _13_CPM_UnknowCmd = 13;
        public const int _14_CPM_CmdReceErr = 14;
        public const int _15_CPM_DataEmpty = 15;
        public const int _16_CPM_MemAllocErr = 16;
        public const int _17_CPM_SendCycMsgErr = 17;
        public const int _18_CPM_StatusErr = 18;
        public const int _20_CPM_SetGuardErr = 20;
        public const int _21_CPM_SetHbeatErr = 21;
        public const int _22_CPM_SegLenErr = 22;
        public const int _23_CPM_SegToggleErr = 23;
        public const int _24_CPM_SegWriteErr = 24;
        public const int _25_CPM_Abort = 25;
        public const int _26_CPM_PDOLenErr = 26;
        public const int _27_CPM_COBIDErr = 27;
        public const int _28_CPM_PDOInstErr = 28;
        public const int _29_CPM_PDODynaErr = 29;
        public const int _30_CPM_PDONumErr = 30;
        public const int _31_CPM_PDOSetErr = 31;
        public const int _32_CPM_PDOEntryErr = 32;
        public const int _33_CPM_SetCobIdErr = 33;
        public const int _34_CPM_CycFullErr = 34;
        public const int _35_CPM_Timeout = 35;
        public const int _36_CPM_DataLenErr = 36;
        public const int _40_CPM_Wait = 40;
        public const int _41_CPM_Processing = 41;
        public const int _50_CPM_LoadEDSErr = 50;
        public const int _51_CPM_EDSFormatErr = 51;

        public const int CPM_Node_Guarding_Event = 1;
        public const int CPM_Heartbeat_Event = 2;

        /// <summary>
        /// These are the CPM100U.dll entry points, addressed by a board number. Arrays marked [In,
        /// Out] are passed to the driver and copied back after the call, so the caller must
        /// allocate them large enough for what the driver writes; the marshaler does not check
        /// lengths. Single results come back through out parameters. Most calls end with a
        /// block-mode byte, for which the wrappers pass either the BlockMode field or a literal 0.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetVersion();
        /// <summary>
        /// This call returns void, so the driver gives no status for a timeout change, and the
        /// SetFunctionTimeout wrapper cannot report one either.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern void CPM100_SetFunctionTimeout(byte BoardNo, uint FunTimeout);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InitMaster(byte BoardNo, byte Node, byte BaudRate, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ShutdownMaster(byte BoardNo);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SetMasterMode(byte BoardNo, byte Mode, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMasterMode(byte BoardNo, out byte Mode, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetFirmwareVersion(byte BoardNo, out UInt16 Fir_Ver, byte BlockMode);
        /// <summary>
        /// FilePath is a plain String with no CharSet given, so it is marshaled with DllImport's
        /// default character set, which is ANSI. DelayTime and ResTimeout are the values the
        /// EDS_Load wrapper takes from the DelayTime array and the ResTimeout field.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_EDS_Load(byte BoardNo, byte Node, String FilePath, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        /// <summary>
        /// AddMode, DelayTime and ResTimeout are forwarded from the AddNode wrapper. That wrapper
        /// takes the delay from DelayTime[BoardNo], which InitMaster sets.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_AddNode(byte BoardNo, byte Node, byte AddMode, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveNode(byte BoardNo, byte Node, byte BlockMode);
        /// <summary>
        /// S_Node and E_Node bound the range handed to the driver, and NodeList receives the
        /// driver's output in place. The ScanNode wrapper passes 0 for the block-mode byte.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ScanNode(byte BoardNo,byte S_Node, byte E_Node,[In, Out] byte[] NodeList, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetNodeList(byte BoardNo,[In, Out]byte[] NodeList, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_NMTChangeState(byte BoardNo, byte Node, byte State, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_NMTGetState(byte BoardNo, byte Node, out byte State, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_NMTGuarding(byte BoardNo, byte Node, ushort GuardTime, byte LiftTime, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_NMTHeartbeat(byte BoardNo, byte Node, UInt16 ProduceTime, UInt16 ConsumeTime, byte BlockMode);

        /// <summary>
        /// RDLen reports how many bytes the driver placed into RData, so RData must already be long
        /// enough for the object being read. SDOReadFile below also takes Start and Len and has no
        /// block-mode argument, and no wrapper in this class calls it.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SDOReadData(byte BoardNo, byte Node, UInt16 Index, byte SubIndex, out uint RDLen, [In, Out] byte[] RData, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SDOReadFile(byte BoardNo, byte Node, UInt16 Index, byte SubIndex, uint Start, uint Len, out uint RDLen, [In, Out] byte[] RData);

        /// <summary>
        /// TDLen is UInt16 in this CPM100 version and uint in the I-7565-CPM and PISO-CAN versions.
        /// The SDOWriteData wrapper takes UInt16, which widens to either type. Any reply data comes
        /// back through RDLen and RData, both filled by the driver.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SDOWriteData(byte BoardNo, byte Node, UInt16 Index, byte SubIndex, UInt16 TDLen, [In, Out] byte[] TData, out UInt16 RDLen, [In, Out] byte[] RData, byte BlockMode);
        /// <summary>
        /// The abort payload TData is a single 32-bit value passed by value, not a buffer.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SDOAbortTransmit(byte BoardNo, byte Node, UInt16 Index, byte SubIndex, uint TData, byte BlockMode);

        /// <summary>
        /// PDO calls are addressed by a COB-ID rather than by node. Only BoardNo, and Port on
        /// PISO-CAN, decide which device the identifier is looked up on.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_PDOWrite(byte BoardNo, UInt16 Cobid, byte Offset, byte DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_PDORemote(byte BoardNo, UInt16 Cobid, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// This CPM100 version takes no polling interval, while the I-7565-CPM and PISO-CAN
        /// versions add Polling_Time. No instance method wraps it, so callers use the variant for
        /// their driver directly.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SetPDORemotePolling(byte BoardNo,byte PDOCnt,[In, Out] UInt16[] Cobid, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetPDOLastData(byte BoardNo, UInt16 Cobid, out byte IsNew, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// Cobid, IsNew, DLen and Data are parallel arrays passed in place together with PDOCnt. No
        /// instance method wraps this call, so DriverName has no effect on it.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMultiPDOData(byte BoardNo, byte PDOCnt, [In,Out] UInt16[] Cobid, [In, Out] byte[] IsNew, [In, Out] byte[] DLen, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// PDO_Cnt comes back as a single value, and the driver writes the identifiers into
        /// Id_List, which the caller must size. GetTxPDOID below has the same shape.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetRxPDOID(byte BoardNo, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetTxPDOID(byte BoardNo, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallPDO(byte BoardNo, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte BlockMode);
        /// <summary>
        /// EntryData is one 32-bit value for one Entry. InstallPDO_List below instead passes an
        /// EntryUse count and an array of EntryData values in one call.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_DynamicPDO(byte BoardNo, byte Node, UInt16 Cobid, byte RxTx, byte Entry, uint EntryData, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemovePDO(byte BoardNo, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ChangePDOID(byte BoardNo, UInt16 Old_Cobid, UInt16 New_Cobid, byte BlockMode);
        /// <summary>
        /// Five results come back as single out values, and the mapping words come back in
        /// Map_Data. The caller must size Map_Data for the entries the driver may report through
        /// Entry_Cnt.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetPDOMapInfo(byte BoardNo, UInt16 Cobid, out UInt16 PDONo, out byte RxTx, out byte Tx_Type, out UInt16 Event_Timer, out byte Entry_Cnt, [In, Out] uint[] Map_Data, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallPDO_List(byte BoardNo, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte Tx_Type, UInt16 Event_Timer, byte EntryUse, [In, Out] uint[] EntryData, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemovePDO_List(byte BoardNo, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_PDOUseEntry(byte BoardNo, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_PDOTxType(byte BoardNo, UInt16 Cobid, byte Tx_Type, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_PDOEventTimer(byte BoardNo, UInt16 Cobid, UInt16 Timer, byte BlockMode);

        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ChangeSYNCID(byte BoardNo, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SetSYNC_List(byte BoardNo, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetSYNCID(byte BoardNo, byte Node, out UInt16 Cobid, byte BlockMode);
        /// <summary>
        /// SendSYNCMsg takes Cobid, Timer and Times by value. GetCyclicSYNCInfo reads the driver's
        /// table of cycles back into three parallel arrays, which the SendSYNCMsg wrapper allocates
        /// with five elements each.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SendSYNCMsg(byte BoardNo, ushort Cobid, ushort Timer, uint Times, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetCyclicSYNCInfo(byte BoardNo, [In, Out] ushort[] Cobid, [In, Out] ushort[] Timer, [In, Out] uint[] Times, byte BlockMode);

        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ChangeEMCYID(byte BoardNo, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_SetEMCY_List(byte BoardNo, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetEMCYID(byte BoardNo, byte Node, out UInt16 Cobid, byte BlockMode);
        /// <summary>
        /// This reads the last emergency data for one node on request. It is separate from the
        /// callback path that fills the queue drained by PollingEMCYEvent.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ReadLastEMCY(byte BoardNo, byte Node, out byte IsNew, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// This call takes no board argument; the board, the node and the data come out of it.
        /// UserEMCYISR calls it inside the callback with an eight-byte array to learn what
        /// triggered the call. GetNMTError below does the same for NMT errors and UserNMTErrISR.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetEMCYData(out byte BoardNo, out byte Node, [In, Out] byte[] Data);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetNMTError(out byte BoardNo, out byte Node, out byte NMTErrMode);
        /// <summary>
        /// The driver keeps only a function pointer to the delegate passed here, so that delegate
        /// must stay reachable for as long as it is installed. APIClass keeps its own in the
        /// MyEMCYISR and MyNMTErrISR fields for that reason.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallEMCYISR(byte BoardNo, EMCYISR My_EMCYISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveEMCYISR(byte BoardNo);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallNMTErrISR(byte BoardNo, NMTErrISR My_NMTErrISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveNMTErrISR(byte BoardNo);

        /// <summary>
        /// These getters return an index, sub-index, COB-ID, length and bytes through out
        /// parameters, and the ResponseMaster* calls send a length and Data back. No instance
        /// method or callback in this class calls any of them.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMasterReadSDOEvent(out byte BoardNo, out ushort Index, out byte SubIndex);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMasterWriteSDOEvent(out byte BoardNo, out ushort Index, out byte SubIndex, out byte WLen, [In, Out] byte[] WData);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ResponseMasterSDO(byte BoardNo, byte ResType, ushort Index, byte SubIndex, byte Len, [In, Out] byte[] Data);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMasterRemotePDOEvent(out byte BoardNo, out ushort CobId);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_GetMasterRxPDOEvent(out byte BoardNo, out ushort CobId, out byte WLen, [In, Out] byte[] WData);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_ResponseMasterPDO(byte BoardNo, ushort CobId, byte Len, [In, Out] byte[] Data);
        
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallReadSDOISR(byte BoardNo, ReadSDOISR My_ReadSDOISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveReadSDOISR(byte BoardNo);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallWriteSDOISR(byte BoardNo, WriteSDOISR My_WriteSDOISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveWriteSDOISR(byte BoardNo);
        /// <summary>
        /// These two take the base Delegate type rather than a specific delegate type, so any
        /// delegate can be passed. The marshaler converts it to a function pointer, and the caller
        /// must keep it reachable while it is installed.
        /// </summary>
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallRxPDOISR(byte BoardNo, Delegate RxPDOISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveRxPDOISR(byte BoardNo);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_InstallRemotePDOISR(byte BoardNo, Delegate RemotePDOISR);
        [DllImport("CPM100U.dll")]
        public static extern ushort CPM100_RemoveRemotePDOISR(byte BoardNo);

        //****************************************************************
        //                       CM100
		//****************************************************************
        
		[DllImport("CM100.dll")]
        public static extern ushort CM100_GetDllVersion();
        /// <summary>
        /// The CM100.dll functions are not switched on DriverName and no instance method calls
        /// them. CM100_TotalCPM100Board returns a count, and CM100_GetCPM100BoardSwitchNo takes a
        /// BoardCntNo and returns a BoardSwitchNo through its out parameter.
        /// </summary>
        [DllImport("CM100.dll")]
        public static extern ushort CM100_TotalCPM100Board();
        [DllImport("CM100.dll")]
        public static extern ushort CM100_GetCPM100BoardSwitchNo(byte BoardCntNo,out byte BoardSwitchNo);
        /// <summary>
        /// Six identifiers come back as separate uint out values. The PISO-CAN library has a
        /// CPM_GetBoardInf with the same shape.
        /// </summary>
        [DllImport("CM100.dll")]
        public static extern ushort CM100_GetBoardInf(byte BoardNo,out uint dwVID,out uint dwDID,out uint dwSVID,out uint dwSDID,out uint dwSAuxID,out uint dwIrqNo);



        //********************************************************************************
        //                        I7565_CPM
        //********************************************************************************

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetVersion();
        /// <summary>
        /// The I7565CPM.dll set mirrors the CPM100 one but takes a ComPort byte where CPM100 takes
        /// a board number. The instance wrappers pass the BoardNo field in that slot, so for this
        /// driver BoardNo holds the port number. It adds a CAN status query and boot-up callbacks,
        /// and its SetPDORemotePolling takes a Polling_Time.
        /// </summary>
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetCANStatus(byte ComPort, out byte bStatus);
        [DllImport("I7565CPM.dll")]
        public static extern void I7565CPM_SetFunctionTimeout(byte ComPort, uint FunTimeout);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InitMaster(byte ComPort, byte Node, byte BaudRate, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ShutdownMaster(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SetMasterMode(byte ComPort, byte Mode, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMasterMode(byte ComPort, out byte Mode, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetFirmwareVersion(byte ComPort, out UInt16 Fir_Ver, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_EDS_Load(byte ComPort, byte Node, String FilePath, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_AddNode(byte ComPort, byte Node, byte AddMode, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveNode(byte ComPort, byte Node, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ScanNode(byte ComPort,byte S_Node, byte E_Node,[In, Out] byte[] NodeList, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetNodeList(byte ComPort,[In, Out]byte[] NodeList, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_NMTChangeState(byte ComPort, byte Node, byte State, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_NMTGetState(byte ComPort, byte Node, out byte State, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_NMTGuarding(byte ComPort, byte Node, ushort GuardTime, byte LiftTime, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_NMTHeartbeat(byte ComPort, byte Node, UInt16 ProduceTime, UInt16 ConsumeTime, byte BlockMode);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SDOReadData(byte ComPort, byte Node, UInt16 Index, byte SubIndex, out uint RDLen, [In, Out] byte[] RData, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SDOReadFile(byte ComPort, byte Node, UInt16 Index, byte SubIndex, uint Start, uint Len, out uint RDLen, [In, Out] byte[] RData);

        /// <summary>
        /// Here TDLen is uint, while the CPM100 version uses UInt16. The wrapper's UInt16 value
        /// widens implicitly.
        /// </summary>
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SDOWriteData(byte ComPort, byte Node, UInt16 Index, byte SubIndex, uint TDLen, [In, Out] byte[] TData, out UInt16 RDLen, [In, Out] byte[] RData, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SDOAbortTransmit(byte ComPort, byte Node, UInt16 Index, byte SubIndex, uint TData, byte BlockMode);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_PDOWrite(byte ComPort, UInt16 Cobid, byte Offset, byte DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_PDORemote(byte ComPort, UInt16 Cobid, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// Polling_Time is an extra parameter compared with the CPM100 call of the same name. No
        /// instance method calls either version.
        /// </summary>
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SetPDORemotePolling(byte ComPort,byte PDOCnt,[In, Out] UInt16[] Cobid,UInt16 Polling_Time, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetPDOLastData(byte ComPort, UInt16 Cobid, out byte IsNew, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMultiPDOData(byte ComPort, byte PDOCnt, [In,Out] UInt16[] Cobid, [In, Out] byte[] IsNew, [In, Out] byte[] DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetRxPDOID(byte ComPort, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetTxPDOID(byte ComPort, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallPDO(byte ComPort, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_DynamicPDO(byte ComPort, byte Node, UInt16 Cobid, byte RxTx, byte Entry, uint EntryData, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemovePDO(byte ComPort, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ChangePDOID(byte ComPort, UInt16 Old_Cobid, UInt16 New_Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetPDOMapInfo(byte ComPort, UInt16 Cobid, out UInt16 PDONo, out byte RxTx, out byte Tx_Type, out UInt16 Event_Timer, out byte Entry_Cnt, [In, Out] uint[] Map_Data, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallPDO_List(byte ComPort, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte Tx_Type, UInt16 Event_Timer, byte EntryUse, [In, Out] uint[] EntryData, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemovePDO_List(byte ComPort, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_PDOUseEntry(byte ComPort, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_PDOTxType(byte ComPort, UInt16 Cobid, byte Tx_Type, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_PDOEventTimer(byte ComPort, UInt16 Cobid, UInt16 Timer, byte BlockMode);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ChangeSYNCID(byte ComPort, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SetSYNC_List(byte ComPort, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetSYNCID(byte ComPort, byte Node, out UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SendSYNCMsg(byte ComPort, ushort Cobid, ushort Timer, uint Times, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetCyclicSYNCInfo(byte ComPort, [In, Out] ushort[] Cobid, [In, Out] ushort[] Timer, [In, Out] uint[] Times, byte BlockMode);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ChangeEMCYID(byte ComPort, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_SetEMCY_List(byte ComPort, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetEMCYID(byte ComPort, byte Node, out UInt16 Cobid, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ReadLastEMCY(byte ComPort, byte Node, out byte IsNew, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetEMCYData(out byte ComPort, out byte Node, [In, Out] byte[] Data);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetNMTError(out byte ComPort, out byte Node, out byte NMTErrMode);
        /// <summary>
        /// Boot-up callbacks exist for I-7565-CPM and PISO-CAN but not for CPM100. InitMaster does
        /// not install one, so a caller who installs it must keep the delegate alive.
        /// I7565CPM_GetBootUpNodeAfterAdd below returns a board number and a node through out
        /// parameters.
        /// </summary>
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallBootUpISR(byte ComPort, BOOTISR My_BOOTISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveBootUpISR(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallEMCYISR(byte ComPort, EMCYISR My_EMCYISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveEMCYISR(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallNMTErrISR(byte ComPort, NMTErrISR My_NMTErrISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveNMTErrISR(byte ComPort);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetBootUpNodeAfterAdd(out byte BoardNo,
                                                                out byte Node);

        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMasterReadSDOEvent(out byte ComPort, out ushort Index, out byte SubIndex);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMasterWriteSDOEvent(out byte ComPort, out ushort Index, out byte SubIndex, out byte WLen, [In, Out] byte[] WData);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ResponseMasterSDO(byte ComPort, byte ResType, ushort Index, byte SubIndex, byte Len, [In, Out] byte[] Data);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMasterRemotePDOEvent(out byte ComPort, out ushort CobId);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_GetMasterRxPDOEvent(out byte ComPort, out ushort CobId, out byte WLen, [In, Out] byte[] WData);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_ResponseMasterPDO(byte ComPort, ushort CobId, byte Len, [In, Out] byte[] Data);
        
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallReadSDOISR(byte ComPort, ReadSDOISR My_ReadSDOISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveReadSDOISR(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallWriteSDOISR(byte ComPort, WriteSDOISR My_WriteSDOISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveWriteSDOISR(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallRxPDOISR(byte ComPort, Delegate RxPDOISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveRxPDOISR(byte ComPort);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_InstallRemotePDOISR(byte ComPort, Delegate RemotePDOISR);
        [DllImport("I7565CPM.dll")]
        public static extern ushort I7565CPM_RemoveRemotePDOISR(byte ComPort);


        //****************************************************************
        //                       PISO_CAN
        //****************************************************************

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetCANDriverVer();
        /// <summary>
        /// Every PISOCANCPM.dll call that addresses a device takes a Port after the board number,
        /// and the wrappers pass the Port field only on this branch. The set also has calls with no
        /// CPM100 counterpart, such as CPM_MasterSendBootupMsg, CPM_RemoveAndResetNode,
        /// CPM_DelayAndResponseTimeout and the _Fast PDO calls. No instance method uses any of
        /// these.
        /// </summary>
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetVersion();
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_TotalBoard();
        /// <summary>
        /// The port count comes back through bGetPortNum. GetPort, by contrast, reads a port from a
        /// display string and never asks the driver.
        /// </summary>
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetCardPortNum(byte BoardNo, out byte bGetPortNum);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetBoardInf(byte BoardNo, out uint dwVID, out uint dwDID, out uint dwSVID, out uint dwSDID, out uint dwSAuxID, out uint dwIrqNo);
            
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetCANStatus(byte BoardNo,byte Port, out byte bStatus);    
        [DllImport("PISOCANCPM.dll")]
        public static extern void CPM_SetFunctionTimeout(byte BoardNo,byte Port, uint FunTimeout);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InitMaster(byte BoardNo, byte Port, byte Node, byte BaudRate, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ShutdownMaster(byte BoardNo, byte Port);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_MasterSendBootupMsg(byte BoardNo, byte Port, byte BlockMode);    
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SetMasterMode(byte BoardNo, byte Port, byte Mode, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMasterMode(byte BoardNo, byte Port, out byte Mode, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetFirmwareVersion(byte BoardNo, byte Port, out UInt16 Fir_Ver, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_EDS_Load(byte BoardNo, byte Port, byte Node, String FilePath, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_AddNode(byte BoardNo, byte Port, byte Node, byte AddMode, UInt16 DelayTime, UInt16 ResTimeout, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveNode(byte BoardNo, byte Port, byte Node, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveAndResetNode(byte BoardNo, byte Port, byte Node, byte BlockMode);
        /// <summary>
        /// This takes the same delay and response-timeout pair that AddNode and EDS_Load pass on
        /// each call, here set for one node. The class never calls it, so DelayTime is not sent
        /// through this path.
        /// </summary>
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_DelayAndResponseTimeout(byte BoardNo, byte Port, byte Node,ushort DelayTime,ushort ResTimeout, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ScanNode(byte BoardNo, byte Port,byte S_Node, byte E_Node,[In, Out] byte[] NodeList, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetNodeList(byte BoardNo, byte Port,[In, Out]byte[] NodeList, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_NMTChangeState(byte BoardNo, byte Port, byte Node, byte State, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_NMTGetState(byte BoardNo, byte Port, byte Node, out byte State, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_NMTGuarding(byte BoardNo, byte Port, byte Node, ushort GuardTime, byte LiftTime, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_NMTHeartbeat(byte BoardNo, byte Port, byte Node, UInt16 ProduceTime, UInt16 ConsumeTime, byte BlockMode);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SDOReadData(byte BoardNo,byte Port,byte Node, UInt16 Index, byte SubIndex, out uint RDLen, [In, Out] byte[] RData, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SDOReadFile(byte BoardNo, byte Port, byte Node, UInt16 Index, byte SubIndex, uint Start, uint Len, out uint RDLen, [In, Out] byte[] RData);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SDOWriteData(byte BoardNo, byte Port, byte Node, UInt16 Index, byte SubIndex, uint TDLen, [In, Out] byte[] TData, out UInt16 RDLen, [In, Out] byte[] RData, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SDOAbortTransmit(byte BoardNo, byte Port, byte Node, UInt16 Index, byte SubIndex, uint TData, byte BlockMode);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDOWrite(byte BoardNo, byte Port, UInt16 Cobid, byte Offset, byte DLen, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// The _Fast variants take no block-mode argument, and CPM_PDORemote_Fast returns no data,
        /// only a status. No wrapper calls them.
        /// </summary>
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDOWrite_Fast(byte BoardNo, byte Port, UInt16 Cobid, byte Offset, byte DLen, [In, Out] byte[] Data);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDORemote(byte BoardNo, byte Port, UInt16 Cobid, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDORemote_Fast(byte BoardNo, byte Port, UInt16 Cobid);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SetPDORemotePolling(byte BoardNo, byte Port,byte PDOCnt, [In, Out] UInt16[] Cobid, UInt16 Polling_Time, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetPDOLastData(byte BoardNo, byte Port, UInt16 Cobid, out byte IsNew, out byte DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMultiPDOData(byte BoardNo, byte Port,byte PDOCnt, [In, Out] UInt16[] Cobid, [In, Out] byte[] IsNew, [In, Out] byte[] DLen, [In, Out] byte[] Data, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetRxPDOID(byte BoardNo, byte Port, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetTxPDOID(byte BoardNo, byte Port, byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallPDO(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_DynamicPDO(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte RxTx, byte Entry, uint EntryData, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemovePDO(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ChangePDOID(byte BoardNo, byte Port, UInt16 Old_Cobid, UInt16 New_Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetPDOMapInfo(byte BoardNo, byte Port, UInt16 Cobid, out UInt16 PDONo, out byte RxTx, out byte Tx_Type, out UInt16 Event_Timer, out byte Entry_Cnt, [In, Out] uint[] Map_Data, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallPDO_List(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte Tx_Type, UInt16 Event_Timer, byte EntryUse, [In, Out] uint[] EntryData, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemovePDO_List(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDOUseEntry(byte BoardNo, byte Port, UInt16 Cobid, byte Entry, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDOTxType(byte BoardNo, byte Port, UInt16 Cobid, byte Tx_Type, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_PDOEventTimer(byte BoardNo, byte Port, UInt16 Cobid, UInt16 Timer, byte BlockMode);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ChangeSYNCID(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SetSYNC_List(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetSYNCID(byte BoardNo, byte Port, byte Node, out UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SendSYNCMsg(byte BoardNo, byte Port, ushort Cobid, ushort Timer, uint Times, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetCyclicSYNCInfo(byte BoardNo, byte Port, [In, Out] ushort[] Cobid, [In, Out] ushort[] Timer, [In, Out] uint[] Times, byte BlockMode);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ChangeEMCYID(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_SetEMCY_List(byte BoardNo, byte Port, byte Node, UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetEMCYID(byte BoardNo, byte Port, byte Node, out UInt16 Cobid, byte BlockMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ReadLastEMCY(byte BoardNo, byte Port, byte Node, out byte IsNew, [In, Out] byte[] Data, byte BlockMode);
        /// <summary>
        /// Unlike the CPM100 and I-7565-CPM versions, the PISO-CAN event getters also return a
        /// Port. That is why the callbacks start wPort at 1 and overwrite it only for PISO-CAN.
        /// </summary>
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetBootUpNodeAfterAdd(out byte BoardNo, out byte Port, out byte Node);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetEMCYData(out byte BoardNo, out byte Port,out byte Node, [In, Out] byte[] Data);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetNMTError(out byte BoardNo, out byte Port, out byte Node, out byte NMTErrMode);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallBootUpISR(byte BoardNo, byte Port, BOOTISR My_BOOTISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveBootUpISR(byte BoardNo, byte Port);    
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallEMCYISR(byte BoardNo, byte Port, EMCYISR My_EMCYISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveEMCYISR(byte BoardNo, byte Port);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallNMTErrISR(byte BoardNo, byte Port, NMTErrISR My_NMTErrISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveNMTErrISR(byte BoardNo, byte Port);

        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMasterReadSDOEvent(out byte BoardNo, out byte Port, out ushort Index, out byte SubIndex);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMasterWriteSDOEvent(out byte BoardNo, out byte Port, out ushort Index, out byte SubIndex, out byte WLen, [In, Out] byte[] WData);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ResponseMasterSDO(byte BoardNo, byte Port, byte ResType, ushort Index, byte SubIndex, byte Len, [In, Out] byte[] Data);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMasterRemotePDOEvent(out byte BoardNo, out byte Port, out ushort CobId);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_GetMasterRxPDOEvent(out byte BoardNo, out byte Port, out ushort CobId, out byte WLen, [In, Out] byte[] WData);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_ResponseMasterPDO(byte BoardNo, byte Port, ushort CobId, byte Len, [In, Out] byte[] Data);
        
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallReadSDOISR(byte BoardNo, byte Port, ReadSDOISR My_ReadSDOISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveReadSDOISR(byte BoardNo, byte Port);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallWriteSDOISR(byte BoardNo, byte Port, WriteSDOISR My_WriteSDOISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveWriteSDOISR(byte BoardNo, byte Port);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallRxPDOISR(byte BoardNo, byte Port, Delegate RxPDOISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveRxPDOISR(byte BoardNo, byte Port);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_InstallRemotePDOISR(byte BoardNo, byte Port, Delegate RemotePDOISR);
        [DllImport("PISOCANCPM.dll")]
        public static extern ushort CPM_RemoveRemotePDOISR(byte BoardNo, byte Port);

        /// <summary>
        /// This is passed as the last argument of most wrapped calls. EDS_Load, AddNode and
        /// ScanNode pass a literal 0 instead, so changing this field does not affect them.
        /// </summary>
        public byte BlockMode = 1;
        /// <summary>
        /// This holds a per-board delay value indexed by BoardNo. Its 256 entries cover every byte
        /// value, so no index check is needed. InitMaster fills the entry from the BaudRate index,
        /// and EDS_Load and AddNode pass it to the driver. An entry for a board never initialised
        /// stays 0. For PISO-CAN, all ports of one board share a single entry.
        /// </summary>
        public ushort[] DelayTime=new ushort[256];
        /// <summary>
        /// This one value is sent to EDS_Load and AddNode for every board and node. Nothing in the
        /// class changes it.
        /// </summary>
        public ushort ResTimeout = 200;

        /// <summary>
        /// Every switch compares this against exactly "CPM100", "I-7565-CPM" or "PISO-CAN", with
        /// case-sensitive matching. Any other value, including null, falls through to the empty
        /// default branch. Wrappers then skip the native call and return 1, and GetBoard, GetPort
        /// and GetNode return 0.
        /// </summary>
        public string DriverName;
        /// <summary>
        /// This byte is sent as the first argument of every wrapped native call, whatever the
        /// driver names that slot. It also indexes DelayTime and SYNCDate.
        /// </summary>
        public byte BoardNo;
        /// <summary>
        /// Only the PISO-CAN branches read this field.
        /// </summary>
        public byte Port;
        public byte NodeNo;
        public ushort CobID;
        public byte Communication;

        public ushort Fun_Timeout;

        /// <summary>
        /// These four parallel arrays form a ring buffer of NMT error events. UserNMTErrISR writes
        /// them and PollingNMTEvent reads them. Their length of 256 matches the range of the byte
        /// indices NMTErr_S_Flag and NMTErr_E_Flag, which wrap from 255 to 0 on increment in C#'s
        /// default unchecked context, so indexing cannot leave the arrays.
        /// </summary>
        private byte[] NMTErr_Board = new byte[256];
        private byte[] NMTErr_Port = new byte[256];
        private byte[] NMTErr_Node = new byte[256];
        private byte[] NMTErr_Mode = new byte[256];
        /// <summary>
        /// This is the same ring layout for emergency events, with EMCY_Data holding eight bytes
        /// per slot in its second dimension.
        /// </summary>
        private byte[] EMCY_Board = new byte[256];
        private byte[] EMCY_Port = new byte[256];
        private byte[] EMCY_Node = new byte[256];
        private byte[,] EMCY_Data = new byte[256, 8];

        /// <summary>
        /// The delegates live in fields so they stay reachable as long as this instance does. A
        /// delegate created inline at the install call could be garbage-collected while the driver
        /// still holds its function pointer. The APIClass instance itself therefore has to outlive
        /// the installed callbacks.
        /// </summary>
        private NMTErrISR MyNMTErrISR;
        private EMCYISR MyEMCYISR;

        /// <summary>
        /// These are ring indices: S is the next slot to read and E is the next slot to write. S
        /// equal to E means the queue is empty, so at most 255 events can be held. When a write
        /// makes E catch up with S, S is pushed forward one slot and the oldest event is lost.
        /// </summary>
        private byte NMTErr_S_Flag;
        private byte NMTErr_E_Flag;
        private byte EMCY_S_Flag;
        private byte EMCY_E_Flag;

        /// <summary>
        /// Time of day ("HH:mm:ss") at which each cyclic SYNC slot was started, indexed [BoardNo,
        /// slot]. SendSYNCMsg writes to it; the 256 rows cover every byte BoardNo (a COM port
        /// number for I-7565-CPM), and there are 5 slots per board.
        /// </summary>
        public string[,] SYNCDate = new string[256, 5];

        /// <summary>
        /// The two callback delegates are created once per instance, so every InitMaster call
        /// installs the same objects. DriverName, BoardNo and Port are left unset here and must be
        /// assigned before any wrapper is used.
        /// </summary>
        public APIClass()
        {
            MyNMTErrISR = new NMTErrISR(UserNMTErrISR);
            MyEMCYISR = new EMCYISR(UserEMCYISR);
        }
        /// <summary>
        /// This parses a board number out of a display string whose layout depends on DriverName.
        /// CPM100 reads from index 6 up to the first ':', so "ABCDEF12:x" gives 12. I-7565-CPM
        /// reads from index 3 up to the first ':', so "ABC5:x" gives 5. PISO-CAN reads from index 6
        /// up to the first '-', so "ABCDEF1-2" gives 1. A missing separator makes the length
        /// negative and Substring throws ArgumentOutOfRangeException. Text that is not a number, or
        /// a value above 255, makes Convert.ToByte throw.
        /// </summary>
        public byte GetBoard(string str)
        {
            byte wBoard = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        wBoard = Convert.ToByte(str.Substring(6, str.IndexOf(":") - 6));
                    }
                    break;
                case "I-7565-CPM":
                    {
                        wBoard = Convert.ToByte(str.Substring(3, str.IndexOf(":") - 3));
                    }
                    break;
                case "PISO-CAN":
                    {
                        wBoard = Convert.ToByte(str.Substring(6, str.IndexOf("-") - 6));
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (wBoard);
        }
        /// <summary>
        /// Only PISO-CAN strings carry a port. The single character right after the first '-' is
        /// parsed, so "ABCDEF1-2" gives 2 and a two-digit port cannot be expressed. CPM100 and
        /// I-7565-CPM always yield 1, matching the wPort default in the callbacks. An unknown
        /// DriverName yields 0.
        /// </summary>
        public byte GetPort(string str)
        {
            byte wPort = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        wPort = 1;
                    }
                    break;
                case "I-7565-CPM":
                    {
                        wPort = 1;
                    }
                    break;
                case "PISO-CAN":
                    {
                        wPort = Convert.ToByte(str.Substring(str.IndexOf("-")+1, 1));
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (wPort);
        }
        /// <summary>
        /// For every known driver, the node is read from the three characters at indexes 6 to 8, so
        /// "ABCDEF005" gives 5. Convert.ToByte allows surrounding spaces, so "ABCDEF 12" also gives
        /// 12. A string shorter than nine characters makes Substring throw
        /// ArgumentOutOfRangeException, and an unknown DriverName returns 0 without parsing.
        /// </summary>
        public byte GetNode(string str)
        {
            byte wNode = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        wNode = Convert.ToByte(str.Substring(6, 3));
                    }
                    break;
                case "I-7565-CPM":
                    {
                        wNode = Convert.ToByte(str.Substring(6, 3));
                    }
                    break;
                case "PISO-CAN":
                    {
                        wNode = Convert.ToByte(str.Substring(6, 3));
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (wNode);
        }
        /// <summary>
        /// This returns the library's version word as is, without decoding it. An unknown
        /// DriverName yields 1, which cannot be told apart from a library that reports 1.
        /// </summary>
        public ushort GetVersion()
        {
            ushort ret = 1;
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret =CPM100_GetVersion();
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetVersion();
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetVersion();
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// The UInt16 argument widens to the uint the drivers take, so this method can set timeouts
        /// only up to 65535. The native calls return nothing, so no status reaches the caller. For
        /// an unknown DriverName the call does nothing at all.
        /// </summary>
        public void SetFunctionTimeout(UInt16 FunTimeout)
        {
            switch (DriverName)
            {
                case "CPM100":
                    {
                        CPM100_SetFunctionTimeout(BoardNo, FunTimeout);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        I7565CPM_SetFunctionTimeout(BoardNo, FunTimeout);
                    }
                    break;
                case "PISO-CAN":
                    {
                        CPM_SetFunctionTimeout(BoardNo, Port, FunTimeout);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }
        /// <summary>
        /// The driver invokes this through MyNMTErrISR. It asks the driver for the pending board,
        /// node and mode, and only when that query returns 0 does it store them at NMTErr_E_Flag
        /// and advance the index. CPM100 and I-7565-CPM report no port, so wPort keeps 1 for them.
        /// A failed query leaves the queue unchanged.
        /// </summary>
        private void UserNMTErrISR()
        {
            byte wBoardNo = 0;
            byte wPort = 1;
            byte wNode = 0;
            byte wMode = 0;
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetNMTError(out wBoardNo,out wNode,out wMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetNMTError(out wBoardNo, out wNode, out wMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetNMTError(out wBoardNo,out wPort, out wNode, out wMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            if (ret == 0)
            {
                NMTErr_Board[NMTErr_E_Flag] = wBoardNo;
                NMTErr_Port[NMTErr_E_Flag] = wPort;
                NMTErr_Node[NMTErr_E_Flag] = wNode;
                NMTErr_Mode[NMTErr_E_Flag] = wMode;
                // Example: with E at 255 the increment wraps it to 0. If S was 0, it now equals E,
                // so S moves to 1, dropping the unread entry at slot 0 that the next write will
                // overwrite. Without this step a full buffer would look empty to PollingNMTEvent.
                NMTErr_E_Flag += 1;
                if (NMTErr_S_Flag == NMTErr_E_Flag) NMTErr_S_Flag += 1;
            }
        }
        /// <summary>
        /// This follows the same flow as UserNMTErrISR for emergency events. A fresh eight-byte
        /// array receives the data on every call, so no bytes carry over from an earlier event. On
        /// success the board, port, node and all eight bytes go into the slot at EMCY_E_Flag, and
        /// the same overwrite rule drops the oldest entry when the ring is full.
        /// </summary>
        private void UserEMCYISR()
        {
            byte wBoardNo = 0;
            byte wPort = 1;
            byte wNode = 0;
            byte[] wData = new byte[8];
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetEMCYData(out wBoardNo, out wNode,wData);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetEMCYData(out wBoardNo, out wNode, wData);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetEMCYData(out wBoardNo,out wPort, out wNode, wData);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            if (ret == 0)
            {
                EMCY_Board[EMCY_E_Flag] = wBoardNo;
                EMCY_Port[EMCY_E_Flag] = wPort;
                EMCY_Node[EMCY_E_Flag] = wNode;
                for (UInt16 l = 0; l < 8; l++) EMCY_Data[EMCY_E_Flag, l] = wData[l];
                EMCY_E_Flag += 1;
                if (EMCY_S_Flag == EMCY_E_Flag) EMCY_S_Flag += 1;
            }
        }
        /// <summary>
        /// This first records a delay for BoardNo from the BaudRate index, then opens the master.
        /// Only if that returns 0 does it install this instance's NMT-error and emergency
        /// callbacks, so events are queued only after a successful start. The delay is stored even
        /// when opening fails. The caller receives only the open status.
        /// </summary>
        public ushort InitMaster(byte Node, byte BaudRate)
        {
            ushort ret = 1;

            // Indexes 0 to 7 map to delays 15, 7, 3, 1, 1, 0, 0 and 0, shrinking as the index
            // rises; for example, BaudRate 2 stores 3 in DelayTime[BoardNo]. An index above 7
            // matches no case and leaves the entry's previous value, which is 0 if it was never
            // set. EDS_Load and AddNode read this entry later.
            switch (BaudRate)
            {
                case 0:
                    DelayTime[BoardNo] = 15;
                    break;
                case 1:
                    DelayTime[BoardNo] = 7;
                    break;
                case 2:
                    DelayTime[BoardNo] =3;
                    break;
                case 3:
                    DelayTime[BoardNo] = 1;
                    break;
                case 4:
                    DelayTime[BoardNo] = 1;
                    break;
                case 5:
                    DelayTime[BoardNo] =0;
                    break;
                case 6:
                    DelayTime[BoardNo] = 0;
                    break;
                case 7:
                    DelayTime[BoardNo] = 0;
                    break;
            }
            
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_InitMaster(BoardNo, Node, BaudRate, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_InitMaster(BoardNo, Node, BaudRate, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_InitMaster(BoardNo,Port, Node, BaudRate, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            if (ret == 0)
            {
                switch (DriverName)
                {
                    case "CPM100":
                        {
                            CPM100_InstallNMTErrISR(BoardNo, MyNMTErrISR);
                            CPM100_InstallEMCYISR(BoardNo, MyEMCYISR);
                        }
                        break;
                    case "I-7565-CPM":
                        {
                            I7565CPM_InstallNMTErrISR(BoardNo, MyNMTErrISR);
                            I7565CPM_InstallEMCYISR(BoardNo, MyEMCYISR);
                        }
                        break;
                    case "PISO-CAN":
                        {
                            // For PISO-CAN the callbacks are installed per port, so each port
                            // needs its own InitMaster call. Events from every port still land in
                            // the one shared queue of this instance, tagged with their board and
                            // port.
                            CPM_InstallNMTErrISR(BoardNo,Port, MyNMTErrISR);
                            CPM_InstallEMCYISR(BoardNo, Port,MyEMCYISR);
                        }
                        break;
                    default:
                        {
                        }
                        break;
                }
            }
            return (ret);
        }
        /// <summary>
        /// This removes and returns the oldest queued NMT error event. On an empty queue every
        /// output is 0 and the result is _15_CPM_DataEmpty. Otherwise the event at NMTErr_S_Flag is
        /// returned with _00_CPM_NoError and the read index advances, wrapping from 255 to 0.
        /// Calling it until it reports empty drains all events received so far.
        /// </summary>
        public ushort PollingNMTEvent(out byte bBoard, out byte bport, out byte Node, out byte Mode)
        {
            if (NMTErr_E_Flag == NMTErr_S_Flag)
            {
                bBoard = 0;
                bport = 0;
                Node = 0;
                Mode = 0;
                return (_15_CPM_DataEmpty);
            }
            bBoard = NMTErr_Board[NMTErr_S_Flag];
            bport = NMTErr_Port[NMTErr_S_Flag];
            Node = NMTErr_Node[NMTErr_S_Flag];
            Mode = NMTErr_Mode[NMTErr_S_Flag];
            NMTErr_S_Flag += 1;
            return (_00_CPM_NoError);
        }
        /// <summary>
        /// This works like PollingNMTEvent but copies eight bytes into Data, which must hold at
        /// least eight elements. If Data is shorter, the copy throws IndexOutOfRangeException
        /// before the read index moves, so the event stays queued. On an empty queue only Data[0]
        /// is cleared, and the remaining bytes keep whatever the caller's array held.
        /// </summary>
        public ushort PollingEMCYEvent(out byte bBoard, out byte bport, out byte Node, byte[] Data)
        {
            if (EMCY_E_Flag == EMCY_S_Flag)
            {
                bBoard = 0;
                bport = 0;
                Node = 0;
                Data[0] = 0;
                return (_15_CPM_DataEmpty);
            }
            bBoard = EMCY_Board[EMCY_S_Flag];
            bport = EMCY_Port[EMCY_S_Flag];
            Node = EMCY_Node[EMCY_S_Flag];
            for (UInt16 l = 0; l < 8; l++) Data[l] = EMCY_Data[EMCY_S_Flag, l];
            EMCY_S_Flag += 1;
            return (_00_CPM_NoError);
        }
        /// <summary>
        /// Status comes straight from the driver, or 1 for an unknown DriverName. The event queues
        /// are not cleared here, so events received before shutdown can still be polled afterwards.
        /// </summary>
        public ushort ShutdownMaster()
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ShutdownMaster(BoardNo);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ShutdownMaster(BoardNo);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ShutdownMaster(BoardNo, Port);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Mode is forwarded without any check, so its meaning and valid range are whatever the
        /// driver accepts.
        /// </summary>
        public ushort SetMasterMode(byte Mode)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SetMasterMode(BoardNo, Mode, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SetMasterMode(BoardNo, Mode, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SetMasterMode(BoardNo, Port, Mode, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Mode is preset to 0 because C# requires out parameters to be assigned on every path,
        /// including an unknown DriverName where no native call runs. The other getters below use
        /// the same pattern for their out values.
        /// </summary>
        public ushort GetMasterMode(out byte Mode)
        {
            ushort ret = 1;
            Mode = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetMasterMode(BoardNo, out Mode, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetMasterMode(BoardNo, out Mode, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetMasterMode(BoardNo, Port, out Mode, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// For PISO-CAN no native call is made: the method returns 0 with Fir_Ver left at 0. A zero
        /// version with status 0 therefore means no query took place for that family.
        /// </summary>
        public ushort GetFirmwareVersion(out UInt16 Fir_Ver)
        {
            ushort ret = 1;
            Fir_Ver = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetFirmwareVersion(BoardNo, out Fir_Ver, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetFirmwareVersion(BoardNo, out Fir_Ver, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = 0;
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This passes the DelayTime entry that InitMaster set for this board and the shared
        /// ResTimeout. It sends a literal 0 as the block-mode argument instead of the BlockMode
        /// field. If InitMaster never ran for this BoardNo, the delay sent is 0.
        /// </summary>
        public ushort EDS_Load(byte Node, String FilePath)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_EDS_Load(BoardNo,Node,FilePath,DelayTime[BoardNo],ResTimeout,0);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_EDS_Load(BoardNo, Node, FilePath, DelayTime[BoardNo], ResTimeout, 0);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_EDS_Load(BoardNo,Port,Node,FilePath,DelayTime[BoardNo],ResTimeout,0);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Like EDS_Load, this sends DelayTime[BoardNo], ResTimeout and a literal 0 for block mode.
        /// AddMode is forwarded unchecked. For PISO-CAN, every port of the board uses the delay
        /// stored by the most recent InitMaster on that board.
        /// </summary>
        public ushort AddNode(byte Node,byte AddMode)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_AddNode(BoardNo,Node,AddMode,DelayTime[BoardNo],ResTimeout,0);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_AddNode(BoardNo, Node, AddMode, DelayTime[BoardNo], ResTimeout, 0);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_AddNode(BoardNo,Port,Node,AddMode,DelayTime[BoardNo],ResTimeout,0);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Unlike AddNode, this uses the BlockMode field and sends no delay or timeout values.
        /// </summary>
        public ushort RemoveNode(byte Node)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_RemoveNode(BoardNo,Node,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_RemoveNode(BoardNo, Node, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_RemoveNode(BoardNo, Port, Node, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// NodeList is filled in place by the driver and must be sized by the caller. The
        /// block-mode argument is a literal 0 here as well.
        /// </summary>
        public ushort ScanNode(byte S_Node,byte E_Node,[In, Out]byte[] NodeList)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ScanNode(BoardNo, S_Node, E_Node, NodeList, 0);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ScanNode(BoardNo, S_Node, E_Node, NodeList, 0);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ScanNode(BoardNo, Port, S_Node, E_Node, NodeList, 0);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This fills NodeList in place like ScanNode, but without a node range, and it passes the
        /// BlockMode field rather than 0.
        /// </summary>
        public ushort GetNodeList([In, Out] byte[] NodeList)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetNodeList(BoardNo, NodeList, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetNodeList(BoardNo, NodeList, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetNodeList(BoardNo, Port, NodeList, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// State is forwarded unchecked. Any result reached through the callbacks is picked up
        /// later with PollingNMTEvent.
        /// </summary>
        public ushort NMTChangeState(byte Node, byte State)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_NMTChangeState(BoardNo, Node, State, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_NMTChangeState(BoardNo, Node, State, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_NMTChangeState(BoardNo, Port, Node, State, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// State comes back from the driver, or stays 0 with status 1 when DriverName is unknown.
        /// </summary>
        public ushort NMTGetState(byte Node, out byte State)
        {
            ushort ret = 1;
            State = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_NMTGetState(BoardNo, Node, out State, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_NMTGetState(BoardNo, Node, out State, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_NMTGetState(BoardNo, Port, Node, out State, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// GuardTime and LiftTime are forwarded unchanged. GuardTime is a UInt16 while LiftTime
        /// fits in one byte, matching the native signatures of all three families.
        /// </summary>
        public ushort NMTGuarding(byte Node, UInt16 GuardTime, byte LiftTime)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_NMTGuarding(BoardNo, Node, GuardTime,LiftTime, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_NMTGuarding(BoardNo, Node, GuardTime, LiftTime, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_NMTGuarding(BoardNo, Port, Node, GuardTime,LiftTime, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// ProduceTime and ConsumeTime are both UInt16 and are forwarded unchanged.
        /// </summary>
        public ushort NMTHeartbeat(byte Node, UInt16 ProduceTime, UInt16 ConsumeTime)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_NMTHeartbeat(BoardNo, Node, ProduceTime, ConsumeTime, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_NMTHeartbeat(BoardNo, Node, ProduceTime, ConsumeTime, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_NMTHeartbeat(BoardNo,Port, Node, ProduceTime, ConsumeTime, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// RDLen starts at 0, so an unknown DriverName still yields a defined length alongside
        /// status 1. Otherwise the driver sets RDLen to the number of bytes placed in RData, which
        /// the caller must size beforehand.
        /// </summary>
        public ushort SDOReadData(byte Node, UInt16 Index, byte SubIndex, out uint RDLen, [In, Out] byte[] RData)
        {
            ushort ret = 1;
            RDLen = 0;
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SDOReadData(BoardNo,  Node,   Index,   SubIndex,out RDLen, RData  ,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SDOReadData(BoardNo, Node, Index, SubIndex, out RDLen, RData, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SDOReadData(BoardNo, Port, Node, Index, SubIndex, out RDLen, RData, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// TDLen is a UInt16 here and widens to uint for I-7565-CPM and PISO-CAN. Because TData is
        /// marked [In, Out], it is also copied back after the call. RDLen and RData carry the
        /// driver's reply, and RDLen stays 0 when no native call is made.
        /// </summary>
        public ushort SDOWriteData(byte Node, UInt16 Index, byte SubIndex, UInt16 TDLen, [In, Out] byte[] TData, out UInt16 RDLen, [In, Out] byte[] RData)
        {
            ushort ret = 1;
            RDLen = 0;
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SDOWriteData(BoardNo,Node,Index,SubIndex,TDLen,TData,out RDLen,RData,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SDOWriteData(BoardNo, Node, Index, SubIndex, TDLen, TData, out RDLen, RData, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SDOWriteData(BoardNo, Port, Node, Index, SubIndex, TDLen, TData, out RDLen, RData, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// TData is a single 32-bit value passed by value and forwarded unchanged to every family.
        /// </summary>
        public ushort SDOAbortTransmit(byte Node, UInt16 Index, byte SubIndex, uint TData)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SDOAbortTransmit(BoardNo, Node, Index, SubIndex, TData, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SDOAbortTransmit(BoardNo, Node, Index, SubIndex, TData, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SDOAbortTransmit(BoardNo, Port, Node, Index, SubIndex, TData, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// The target is addressed by Cobid alone, so BoardNo, and Port for PISO-CAN, decide which
        /// device the identifier is looked up on. Offset, DLen and Data are forwarded unchanged.
        /// </summary>
        public ushort PDOWrite(UInt16 Cobid, byte Offset, byte DLen, [In, Out] byte[] Data)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_PDOWrite(BoardNo, Cobid, Offset, DLen, Data, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_PDOWrite(BoardNo, Cobid, Offset, DLen, Data, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_PDOWrite(BoardNo, Port, Cobid, Offset, DLen, Data, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// DLen starts at 0 and is overwritten by the driver. Data must be allocated by the caller
        /// for the bytes the driver returns.
        /// </summary>
        public ushort PDORemote(UInt16 Cobid, out byte DLen, [In, Out] byte[] Data)
        {
            ushort ret = 1;
            DLen = 0;
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_PDORemote(BoardNo, Cobid, out DLen, Data, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_PDORemote(BoardNo, Cobid, out DLen, Data, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_PDORemote(BoardNo, Port, Cobid, out DLen, Data, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// IsNew and DLen start at 0 so they are defined even when no native call runs. Data is
        /// filled in place and must be sized by the caller.
        /// </summary>
        public ushort GetPDOLastData(UInt16 Cobid, out byte IsNew, out byte DLen, [In, Out] byte[] Data)
        {
            ushort ret = 1;
            IsNew = 0;
            DLen = 0;
            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetPDOLastData(BoardNo, Cobid, out IsNew, out DLen, Data,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetPDOLastData(BoardNo, Cobid, out IsNew, out DLen, Data, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetPDOLastData(BoardNo, Port, Cobid, out IsNew, out DLen, Data,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// PDO_Cnt comes back from the driver, and Id_List is filled in place, so it must be sized
        /// by the caller for the count it may receive.
        /// </summary>
        public ushort GetRxPDOID(byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List)
        {
            ushort ret = 1;
            PDO_Cnt = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetRxPDOID(BoardNo, Node, out PDO_Cnt, Id_List,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetRxPDOID(BoardNo, Node, out PDO_Cnt, Id_List, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetRxPDOID(BoardNo,Port, Node, out PDO_Cnt, Id_List,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This has the same shape as GetRxPDOID, and the same sizing rule applies to Id_List.
        /// </summary>
        public ushort GetTxPDOID(byte Node, out byte PDO_Cnt, [In, Out] UInt16[] Id_List)
        {
            ushort ret = 1;
            PDO_Cnt = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetTxPDOID(BoardNo, Node, out PDO_Cnt, Id_List,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetTxPDOID(BoardNo, Node, out PDO_Cnt, Id_List, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetTxPDOID(BoardNo,Port, Node, out PDO_Cnt, Id_List,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Node, Cobid, RxTx and PDO_No are forwarded unchanged.
        /// </summary>
        public ushort InstallPDO(byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_InstallPDO(BoardNo, Node, Cobid, RxTx, PDO_No, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_InstallPDO(BoardNo, Node, Cobid, RxTx, PDO_No, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_InstallPDO(BoardNo,Port, Node, Cobid, RxTx, PDO_No,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This sends one 32-bit EntryData for one Entry per call. To set a whole mapping at once,
        /// InstallPDO_List takes an array.
        /// </summary>
        public ushort DynamicPDO(byte Node, UInt16 Cobid, byte RxTx, byte Entry, uint EntryData)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_DynamicPDO(BoardNo, Node, Cobid, RxTx, Entry, EntryData, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_DynamicPDO(BoardNo, Node, Cobid, RxTx, Entry, EntryData, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_DynamicPDO(BoardNo,Port, Node, Cobid, RxTx, Entry, EntryData,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// The PDO is identified by node, COB-ID and Entry.
        /// </summary>
        public ushort RemovePDO(byte Node, UInt16 Cobid, byte Entry)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_RemovePDO(BoardNo, Node, Cobid, Entry, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_RemovePDO(BoardNo, Node, Cobid, Entry, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_RemovePDO(BoardNo,Port, Node, Cobid, Entry,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// The PDO is identified only by its old COB-ID, without a node. Later calls must use
        /// New_Cobid if this returns 0.
        /// </summary>
        public ushort ChangePDOID(UInt16 Old_Cobid,UInt16 New_Cobid)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ChangePDOID(BoardNo,Old_Cobid,New_Cobid,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ChangePDOID(BoardNo, Old_Cobid, New_Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ChangePDOID(BoardNo,Port,Old_Cobid,New_Cobid,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// All five single out values start at 0 for the unknown-driver path. Map_Data is filled in
        /// place and must be sized by the caller for the entries the driver may report through
        /// Entry_Cnt.
        /// </summary>
        public ushort GetPDOMapInfo(UInt16 Cobid, out UInt16 PDONo, out byte RxTx, out byte Tx_Type,
                                    out UInt16 Event_Timer, out byte Entry_Cnt, [In, Out]uint[] Map_Data)
        {
            ushort ret = 1;
            PDONo = 0;
            RxTx = 0;
            Tx_Type=0;
            Event_Timer=0;
            Entry_Cnt=0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetPDOMapInfo(BoardNo, Cobid, out PDONo, out RxTx, out Tx_Type, out Event_Timer,
                                                   out Entry_Cnt, Map_Data,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetPDOMapInfo(BoardNo, Cobid, out PDONo, out RxTx, out Tx_Type, out Event_Timer,
                                                   out Entry_Cnt, Map_Data, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetPDOMapInfo(BoardNo,Port, Cobid, out PDONo, out RxTx, out Tx_Type, out Event_Timer,
                                                    out Entry_Cnt, Map_Data,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// EntryUse and the EntryData array are forwarded together with the transmission settings
        /// in one call. EntryData must hold the values the driver reads.
        /// </summary>
        public ushort InstallPDO_List(byte Node, UInt16 Cobid, byte RxTx, UInt16 PDO_No, byte Tx_Type,
                                    UInt16 Event_Timer, byte EntryUse, [In, Out]uint[] EntryData)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_InstallPDO_List(BoardNo, Node, Cobid, RxTx, PDO_No, Tx_Type, Event_Timer,
                                                   EntryUse, EntryData, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_InstallPDO_List(BoardNo, Node, Cobid, RxTx, PDO_No, Tx_Type, Event_Timer,
                                                   EntryUse, EntryData, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_InstallPDO_List(BoardNo,Port, Node, Cobid, RxTx, PDO_No, Tx_Type, Event_Timer,
                                                     EntryUse, EntryData,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This has the same arguments as RemovePDO but calls the _List variant of each driver.
        /// </summary>
        public ushort RemovePDO_List(byte Node, UInt16 Cobid, byte Entry)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_RemovePDO_List(BoardNo, Node, Cobid, Entry, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_RemovePDO_List(BoardNo, Node, Cobid, Entry, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_RemovePDO_List(BoardNo, Port, Node, Cobid, Entry, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// The PDO is addressed by COB-ID, and Entry is forwarded unchanged.
        /// </summary>
        public ushort PDOUseEntry(UInt16 Cobid, byte Entry)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_PDOUseEntry(BoardNo, Cobid, Entry, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_PDOUseEntry(BoardNo, Cobid, Entry, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_PDOUseEntry(BoardNo, Port, Cobid, Entry, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Tx_Type is forwarded without a range check.
        /// </summary>
        public ushort PDOTxType(UInt16 Cobid, byte Tx_Type)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_PDOTxType(BoardNo, Cobid, Tx_Type, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_PDOTxType(BoardNo, Cobid, Tx_Type, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_PDOTxType(BoardNo,Port, Cobid, Tx_Type,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Timer is a UInt16 forwarded unchanged.
        /// </summary>
        public ushort PDOEventTimer(UInt16 Cobid, UInt16 Timer)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_PDOEventTimer(BoardNo, Cobid, Timer, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_PDOEventTimer(BoardNo, Cobid, Timer, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_PDOEventTimer(BoardNo,Port, Cobid, Timer, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Node and the new Cobid are forwarded unchanged.
        /// </summary>
        public ushort ChangeSYNCID(byte Node, UInt16 Cobid)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ChangeSYNCID(BoardNo,Node,Cobid,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ChangeSYNCID(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ChangeSYNCID(BoardNo,Port,Node,Cobid,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This has the same arguments as ChangeSYNCID but calls the _List variant of each driver.
        /// </summary>
        public ushort SetSYNC_List(byte Node, UInt16 Cobid)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SetSYNC_List(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SetSYNC_List(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SetSYNC_List(BoardNo,Port, Node, Cobid, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Cobid starts at 0 and is overwritten by the driver when a native call runs.
        /// </summary>
        public ushort GetSYNCID(byte Node, out UInt16 Cobid)
        {
            ushort ret = 1;
            Cobid = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetSYNCID(BoardNo,Node,out Cobid,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetSYNCID(BoardNo, Node, out Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetSYNCID(BoardNo,Port,Node,out Cobid,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This reads the driver's cyclic SYNC table before the send (Draw_*) and after it (Re_*).
        /// It then compares the two COB-ID columns slot by slot to find the slot the send changed
        /// and update its time in SYNCDate. Any failing driver call returns its code at once; a
        /// failure in the second read leaves the table changed with no time recorded. All three
        /// arrays assume five slots.
        /// </summary>
        public ushort SendSYNCMsg(ushort Cobid, ushort Timer, uint Times)
        {
            ushort ret = 1;
            ushort[] Draw_Cobid = new ushort[5];
            ushort[] Draw_Timer = new ushort[5];
            uint[] Draw_Times = new uint[5];
            ushort[] Re_Cobid = new ushort[5];
            ushort[] Re_Timer = new ushort[5];
            uint[] Re_Times = new uint[5];

            ret = GetCyclicSYNCInfo(Draw_Cobid, Draw_Timer, Draw_Times);
            if (ret != 0) return (ret);

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SendSYNCMsg(BoardNo, Cobid, Timer, Times, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SendSYNCMsg(BoardNo, Cobid, Timer, Times, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SendSYNCMsg(BoardNo, Port, Cobid, Timer, Times, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            if (ret != 0) return (ret);

            // The time of day is taken once, right after the send succeeds. It has no date part,
            // so SYNCDate cannot show a cycle started on an earlier day.
            string str = System.DateTime.Now.ToString("HH:mm:ss");
            

            ret = GetCyclicSYNCInfo (Re_Cobid, Re_Timer, Re_Times);
            if (ret != 0) return (ret);
            // The loop walks slots in order and stops at the first decisive one. Example: the
            // table before is 128, 129, 0, 0, 0 and after is 128, 129, 130, 0, 0, with Cobid 130.
            // Slots 0 and 1 match but are neither Cobid nor 0, so the loop continues; slot 2
            // changed from 0, so it receives the time.
            for (UInt16 i = 0; i < 5; i++)
            {
                if (Draw_Cobid[i] == Re_Cobid[i])
                {
                    // An unchanged slot holding Cobid means the send changed an existing cycle in
                    // place, so its time is refreshed. An unchanged empty slot means the tables
                    // agree from here on, so nothing is recorded.
                    if (Re_Cobid[i] == Cobid) { SYNCDate[BoardNo, i] = str;  break; }
                    else if (Re_Cobid[i] == 0) break;
                    else continue;
                }
                else
                {
                    // A slot that was empty before and is filled now holds a newly added cycle at
                    // the end of the table.
                    if (Draw_Cobid[i] == 0)
                    {
                        SYNCDate[BoardNo, i] = str; 
                        break;
                    }
                    else if (Re_Cobid[i] == 0)
                    {
                        // A slot that was filled and is empty now means the last cycle was
                        // removed, so its time becomes an empty string. For example, 128, 129, 0
                        // before and 128, 0, 0 after clears slot 1. Slots never written hold null
                        // rather than "".
                        SYNCDate[BoardNo, i] = "";
                        break;
                    }
                    else
                    {
                        // Any other change means a cycle ahead was removed and the driver moved
                        // later entries forward. The times are shifted one slot left to follow
                        // them; for example, slot 3's time moves to slot 2. The shift stops at the
                        // first slot that was empty before; a last slot that was full is emptied.
                        for (UInt16 j = i; j < 4; j++)
                        {
                            // Example: 128, 129, 130, 0, 0 before and 128, 130, 0, 0, 0 after. At
                            // i = 1, slot 1 takes slot 2's time and slot 2 takes slot 3's empty
                            // value, and j = 3 stops because slot 3 was empty before.
                            if (Draw_Cobid[j] == 0) break;
                            else
                            {
                                SYNCDate[BoardNo, j] = SYNCDate[BoardNo, j+1];
                            }
                        }
                        if (Draw_Cobid[4] != 0) SYNCDate[BoardNo, 4] = "";
                        break;
                    }
                }
            }

            return (ret);
        }
        /// <summary>
        /// The driver fills the three parallel arrays in place. SendSYNCMsg passes five-element
        /// arrays and reads all five, and other callers need arrays at least that large for the
        /// same use.
        /// </summary>
        public ushort GetCyclicSYNCInfo([In, Out] ushort[] Cobid, [In, Out] ushort[] Timer, [In, Out] uint[] Times)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetCyclicSYNCInfo(BoardNo, Cobid,Timer,Times,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetCyclicSYNCInfo(BoardNo, Cobid, Timer, Times, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetCyclicSYNCInfo(BoardNo,Port, Cobid, Timer, Times,BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Node and the new Cobid are forwarded unchanged.
        /// </summary>
        public ushort ChangeEMCYID(byte Node, UInt16 Cobid)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ChangeEMCYID(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ChangeEMCYID(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ChangeEMCYID(BoardNo,Port, Node, Cobid, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This has the same arguments as ChangeEMCYID but calls the _List variant of each driver.
        /// </summary>
        public ushort SetEMCY_List(byte Node, UInt16 Cobid)
        {
            ushort ret = 1;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_SetEMCY_List(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_SetEMCY_List(BoardNo, Node, Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_SetEMCY_List(BoardNo,Port, Node, Cobid, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// Cobid starts at 0 and is overwritten by the driver when a native call runs.
        /// </summary>
        public ushort GetEMCYID(byte Node, out UInt16 Cobid)
        {
            ushort ret = 1;
            Cobid = 0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_GetEMCYID(BoardNo, Node,out Cobid, BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_GetEMCYID(BoardNo, Node, out Cobid, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_GetEMCYID(BoardNo,Port, Node,out Cobid, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return (ret);
        }
        /// <summary>
        /// This asks the driver directly for one node's last emergency data and leaves the queue
        /// that PollingEMCYEvent drains untouched. IsNew starts at 0, and Data must be sized by the
        /// caller.
        /// </summary>
        public ushort ReadLastEMCY(byte Node, out byte IsNew, [In, Out] byte[] Data)
        {
            ushort ret = 1;
            IsNew=0;

            switch (DriverName)
            {
                case "CPM100":
                    {
                        ret = CPM100_ReadLastEMCY(BoardNo,Node,out IsNew,Data,BlockMode);
                    }
                    break;
                case "I-7565-CPM":
                    {
                        ret = I7565CPM_ReadLastEMCY(BoardNo, Node, out IsNew, Data, BlockMode);
                    }
                    break;
                case "PISO-CAN":
                    {
                        ret = CPM_ReadLastEMCY(BoardNo, Port, Node, out IsNew, Data, BlockMode);
                    }
                    break;
                default:
                    {
                    }
                    break;
            }
            return(ret);
        }
    }
}
