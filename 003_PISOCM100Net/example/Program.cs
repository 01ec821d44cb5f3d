/*
 * Exercises the PISOCM100 wrapper end to end as a console program whose exit code only reports
 * whether a CM100 board was found: 1 when none is, otherwise 0 even if later steps fail. Board
 * index 0 is first turned into a switch number, and that number, not the index, addresses every
 * later call. Each call that returns a status goes through Check, which prints the status and
 * never stops the run. The receive and DPRAM results are therefore only meaningful when the
 * activation and both port configurations printed ok.
 */
using System;

namespace PISOCM100_Net.Example
{
    /// <summary>
    /// One short run of the library: enumerates the boards, activates the first CM100 board,
    /// sends a CAN frame on port 1 and receives it on port 2, writes and reads back DPRAM, adds,
    /// enables and deletes a cyclic message, and closes the board.
    /// </summary>
    static class Program
    {
        static int Main()
        {
            Console.WriteLine("DLL version: 0x" + PISOCM100.CM100_GetDllVersion().ToString("X4"));
            int total = PISOCM100.CM100_TotalCM100Board();
            Console.WriteLine("Boards: " + PISOCM100.CM100_TotalBoard() + " (CM100: " + total + ")");
            // With no CM100 board the run ends here, before any call that needs a board number.
            if (total == 0) return 1;

            byte board;
            PISOCM100.CM100_GetCM100BoardSwitchNo(0, out board);
            byte ports;
            PISOCM100.CM100_GetCardPortNum(board, out ports);
            uint vid, did, svid, sdid, saux, irq;
            PISOCM100.CM100_GetBoardInf(board, out vid, out did, out svid, out sdid, out saux, out irq);
            Console.WriteLine("Board " + board + ": " + ports + " ports, VID 0x" + vid.ToString("X4") +
                              " DID 0x" + did.ToString("X4") + " IRQ " + irq);

            Check("ActiveBoard", PISOCM100.CM100_ActiveBoard(board));
            // Both ports get the same rate index, which the send on port 1 and the receive on port
            // 2 below rely on.
            Check("Config port 1", PISOCM100.CM100_ConfigWithoutStruct(board, 1, 0, 0xFFFFFFFF, PISOCM100.BaudRate._4_CAN_125K, 0, 0));
            Check("Config port 2", PISOCM100.CM100_ConfigWithoutStruct(board, 2, 0, 0xFFFFFFFF, PISOCM100.BaudRate._4_CAN_125K, 0, 0));

            byte[] sent = { 0x11, 0x22, 0x33, 0x44 };
            Check("Send on port 1", PISOCM100.CM100_SendWithoutStruct(board, 1, 0, 0x123, 0, (byte)sent.Length, sent));
            // The count is only printed. The receive below runs even when the count is zero, and
            // its own status shows whether a frame was there.
            Console.WriteLine("Port 2 has " + PISOCM100.CM100_RxMsgCount(board, 2) + " message(s)");
            byte mode, rtr, len;
            uint id, upper, lower;
            byte[] data = new byte[8];
            Check("Receive on port 2", PISOCM100.CM100_ReceiveWithoutStruct(board, 2, out mode, out id, out rtr, out len, data, out upper, out lower));
            // Only the first len bytes of the eight-byte buffer are shown, so the frame sent above
            // prints as 11-22-33-44 if it arrived unchanged.
            Console.WriteLine("Received ID 0x" + id.ToString("X3") + " data " + BitConverter.ToString(data, 0, len));

            byte[] written = { 0xDE, 0xAD, 0xBE, 0xEF };
            byte[] read = new byte[4];
            Check("DPRAM write", PISOCM100.CM100_DPRAMWriteMultiByte(board, 1, 0x100, written, (ushort)written.Length));
            // The read uses the same port, offset 0x100 and length as the write, so the printed
            // bytes can be compared with DE-AD-BE-EF.
            Check("DPRAM read", PISOCM100.CM100_DPRAMReadMultiByte(board, 1, 0x100, read, (ushort)read.Length));
            Console.WriteLine("DPRAM 0x100: " + BitConverter.ToString(read));

            byte handle;
            // The handle comes back through the out parameter, and the enable and delete calls
            // take it together with the same board and port.
            Check("Add cyclic message", PISOCM100.CM100_AddCyclicTxMsg(board, 1, 0, 0x200, 0, 2, new byte[] { 1, 2 }, 100, 0, out handle));
            Check("Enable cyclic message " + handle, PISOCM100.CM100_EnableCyclicTxMsg(board, 1, handle));
            Check("Delete cyclic message " + handle, PISOCM100.CM100_DeleteCyclicTxMsg(board, 1, handle));
            Check("CloseBoard", PISOCM100.CM100_CloseBoard(board));
            return 0;
        }

        static void Check(string what, ushort ret)
        {
            // Any result other than _0_CM100_NoError is printed as its raw number.
            Console.WriteLine(what + ": " + (ret == PISOCM100._0_CM100_NoError ? "ok" : "error " + ret));
        }
    }
}
