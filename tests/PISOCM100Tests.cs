/*
 * Runs one xUnit test through the PISOCM100 calls, using board 2, whose ports 1 and 2 are wired
 * together, in the order the library needs: find and activate the board, configure it, exchange a
 * frame, access DPRAM, manage a cyclic message, then close. Each step checks the return code, so
 * an out-of-order or failing call shows up as a non-zero or named error constant.
 */
using System;
using PISOCM100_Net;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The library's calls through the stand-in's CM100 board 2, whose ports 1 and 2 are wired
    /// together.
    /// </summary>
    public class PISOCM100Tests
    {
        const byte Board = 2;

        [Fact]
        public void FrameSentOnOnePortIsReceivedOnTheOtherAndDpramReadsBack()
        {
            // Exactly one board must be found, and the switch number at index 0 must be 2, before
            // board 2 can be activated.
            Assert.Equal(1, PISOCM100.CM100_TotalCM100Board());
            byte board;
            Assert.Equal(0, PISOCM100.CM100_GetCM100BoardSwitchNo(0, out board));
            Assert.Equal(Board, board);
            Assert.Equal(0, PISOCM100.CM100_ActiveBoard(Board));
            // Port 2 is configured at 1000K before anything is sent; this call's return value is
            // not checked.
            PISOCM100.CM100_ConfigWithoutStruct(Board, 2, 0, 0xFFFFFFFF, PISOCM100.BaudRate._8_CAN_1000K, 0, 0);

            // The id 0x1ABCDEF needs more than 11 bits; the frame carries 3 data bytes.
            Assert.Equal(0, PISOCM100.CM100_SendWithoutStruct(Board, 1, 1, 0x1ABCDEF, 1, 3, new byte[] { 7, 8, 9 }));
            Assert.Equal(1, PISOCM100.CM100_RxMsgCount(Board, 2));
            byte mode, rtr, len;
            uint id, upper, lower;
            var data = new byte[8];
            // The receive on port 2 must echo the mode, id, rtr flag and length that were sent on
            // port 1.
            Assert.Equal(0, PISOCM100.CM100_ReceiveWithoutStruct(Board, 2, out mode, out id, out rtr, out len, data, out upper, out lower));
            Assert.Equal(new object[] { (byte)1, 0x1ABCDEFu, (byte)1, (byte)3 }, new object[] { mode, id, rtr, len });
            // The buffer starts zeroed, so the fourth byte staying 0 shows that nothing non-zero
            // was written past len.
            Assert.Equal(new byte[] { 7, 8, 9, 0 }, new ArraySegment<byte>(data, 0, 4));
            // A second receive finds nothing queued and returns the soft-buffer-empty code instead
            // of 0.
            Assert.Equal(PISOCM100._21_CM100_SoftBufferIsEmpty,
                PISOCM100.CM100_ReceiveWithoutStruct(Board, 2, out mode, out id, out rtr, out len, data, out upper, out lower));

            var read = new byte[3];
            // Bytes written at offset 0x10 of port 1 must read back unchanged.
            Assert.Equal(0, PISOCM100.CM100_DPRAMWriteMultiByte(Board, 1, 0x10, new byte[] { 0xCA, 0xFE, 0x42 }, 3));
            Assert.Equal(0, PISOCM100.CM100_DPRAMReadMultiByte(Board, 1, 0x10, read, 3));
            Assert.Equal(new byte[] { 0xCA, 0xFE, 0x42 }, read);

            byte handle;
            Assert.Equal(0, PISOCM100.CM100_AddCyclicTxMsg(Board, 1, 0, 0x100, 0, 1, new byte[] { 1 }, 10, 0, out handle));
            Assert.Equal(0, PISOCM100.CM100_DeleteCyclicTxMsg(Board, 1, handle));
            // Enabling a handle after it has been deleted must fail with the cyclic-message
            // failure code.
            Assert.Equal(PISOCM100._24_CM100_SetCyclicMsgFailure, PISOCM100.CM100_EnableCyclicTxMsg(Board, 1, handle));

            Assert.Equal(0, PISOCM100.CM100_CloseBoard(Board));
            // Once the board is closed, a send reports the active-board error instead of reaching
            // the port.
            Assert.Equal(PISOCM100._2_CM100_ActiveBoardError, PISOCM100.CM100_SendWithoutStruct(Board, 1, 0, 1, 0, 0, data));
        }
    }
}
