using System.Linq;
using CPMUtility;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    /// <summary>
    /// APIClass's rules, through the device stand-in with tests/bus.txt.
    /// </summary>
    public class APIClassTests
    {
        static APIClass Master(string driver, byte board, byte port = 1)
        {
            var api = new APIClass { DriverName = driver, BoardNo = board, Port = port };
            // The second argument is the baud index, and 7 is the highest index that
            // DelayTimeFollowsTheBaudIndex shows succeeding. A nonzero result fails the test
            // before the helper returns.
            Assert.Equal(0, api.InitMaster(0, 7));
            return api;
        }

        [Fact]
        public void BoardPortAndNodeTextsArePerDriver()
        {
            var api = new APIClass { DriverName = "CPM100" };
            // For CPM100 the number after "Board " is the board and the port is 1. The node is the
            // three digits after "Node: ".
            Assert.Equal(new byte[] { 12, 1, 5 }, new[] { api.GetBoard("Board 12:"), api.GetPort("Board 12:"), api.GetNode("Node: 005") });
            api.DriverName = "I-7565-CPM";
            // An I-7565-CPM board is its COM port number, so COM3 gives board 3.
            Assert.Equal(new byte[] { 3, 1, 127 }, new[] { api.GetBoard("COM3:"), api.GetPort("COM3:"), api.GetNode("Node: 127") });
            api.DriverName = "PISO-CAN";
            // PISO-CAN texts hold board and port joined by a dash, so "Board 0-2" is board 0, port
            // 2.
            Assert.Equal(new byte[] { 0, 2, 7 }, new[] { api.GetBoard("Board 0-2"), api.GetPort("Board 0-2"), api.GetNode("Node: 007") });
            api.DriverName = "CAN-X";
            // A driver that APIClass does not know gives 0 for every text, even texts that another
            // driver would parse.
            Assert.Equal(new byte[] { 0, 0, 0 }, new[] { api.GetBoard("Board 1:"), api.GetPort("Board 1-2"), api.GetNode("Node: 005") });
        }

        [Fact]
        public void AnUnknownDriverAnswersOne()
        {
            var api = new APIClass { DriverName = "CAN-X" };
            byte state;
            uint len;
            Assert.Equal(1, api.InitMaster(0, 0));
            Assert.Equal(1, api.AddNode(5, 0));
            Assert.Equal(1, api.NMTGetState(5, out state));
            Assert.Equal(1, api.SDOReadData(5, 0x1008, 0, out len, new byte[100]));
            Assert.Equal(1, api.SendSYNCMsg(0x80, 100, 0));
            Assert.Equal(1, api.ShutdownMaster());
        }

        [Fact]
        public void DelayTimeFollowsTheBaudIndex()
        {
            var api = new APIClass { DriverName = "CPM100", BoardNo = 0 };
            // The query is lazy, so each InitMaster runs only when ToArray below enumerates it.
            // The calls go in order 0 to 7 on the same master, with no shutdown between them.
            var delays = Enumerable.Range(0, 8).Select(baud =>
            {
                Assert.Equal(0, api.InitMaster(0, (byte)baud));
                return api.DelayTime[0];
            });
            Assert.Equal(new ushort[] { 15, 7, 3, 1, 1, 0, 0, 0 }, delays.ToArray());

            api.InitMaster(0, 2);
            // The failed InitMaster with index 9 leaves DelayTime[0] at the 3 set for index 2 on
            // the line above, so the table changes only on success.
            Assert.NotEqual(0, api.InitMaster(0, 9));
            Assert.Equal(3, api.DelayTime[0]);
            api.ShutdownMaster();
        }

        [Fact]
        public void NmtErrorsQueueThroughTheIsrWithTheirBoardPortAndMode()
        {
            // PISO-CAN on port 2, so the events below must carry port 2, unlike the CPM100 master
            // further down, whose event shows port 1.
            var api = Master("PISO-CAN", 0, 2);
            Assert.Equal(0, api.AddNode(7, 0));
            Assert.Equal(0, api.NMTGuarding(7, 1000, 3));
            Assert.Equal(0, api.NMTHeartbeat(7, 1000, 3000));

            byte board, port, node, mode;
            // The guarding and heartbeat calls each queued one event, and polling returns them
            // first in, first out.
            Assert.Equal(0, api.PollingNMTEvent(out board, out port, out node, out mode));
            Assert.Equal(new byte[] { 0, 2, 7, APIClass.CPM_Node_Guarding_Event }, new[] { board, port, node, mode });
            Assert.Equal(0, api.PollingNMTEvent(out board, out port, out node, out mode));
            Assert.Equal(APIClass.CPM_Heartbeat_Event, mode);
            // An empty queue answers _15_CPM_DataEmpty and sets every out value to 0.
            Assert.Equal(APIClass._15_CPM_DataEmpty, api.PollingNMTEvent(out board, out port, out node, out mode));
            Assert.Equal(new byte[] { 0, 0, 0, 0 }, new[] { board, port, node, mode });

            var cpm100 = Master("CPM100", 0);
            cpm100.AddNode(7, 0);
            cpm100.NMTGuarding(7, 1000, 3);
            Assert.Equal(0, cpm100.PollingNMTEvent(out board, out port, out node, out mode));
            Assert.Equal(1, port);
            cpm100.ShutdownMaster();
            api.ShutdownMaster();
        }

        [Fact]
        public void EmcyMessagesQueueThroughTheIsr()
        {
            var api = Master("I-7565-CPM", 3);
            var data = new byte[8];
            byte board, port, node;
            Assert.Equal(APIClass._15_CPM_DataEmpty, api.PollingEMCYEvent(out board, out port, out node, data));
            Assert.Equal(0, api.AddNode(5, 0));
            // Adding node 5 queues its EMCY message, which comes back with board 3 (the COM port)
            // and port 1.
            Assert.Equal(0, api.PollingEMCYEvent(out board, out port, out node, data));
            Assert.Equal(new byte[] { 3, 1, 5 }, new[] { board, port, node });
            Assert.Equal(new byte[] { 0x10, 0x81, 0, 0, 0, 0, 0, 2 }, data);
            api.ShutdownMaster();
        }

        [Fact]
        public void FullQueuesDropTheOldestEvent()
        {
            var api = Master("CPM100", 0);
            api.AddNode(7, 0);
            // 256 NMT events, alternating guarding (1) and heartbeat (2): the first is dropped.
            for (int i = 0; i < 128; i++)
            {
                api.NMTGuarding(7, 1000, 3);
                api.NMTHeartbeat(7, 1000, 3000);
            }
            byte board, port, node, mode;
            var modes = Enumerable.Range(0, 256).Select(_ => api.PollingNMTEvent(out board, out port, out node, out mode) == 0 ? mode : (byte)0).ToArray();
            // The first guarding event was dropped, so the queue starts with a heartbeat: i = 1
            // gives 1 % 2 + 1 = 2, i = 2 gives 1, and so on for 255 events. The 256th poll finds
            // the queue empty and is recorded as 0.
            Assert.Equal(Enumerable.Range(1, 255).Select(i => (byte)(i % 2 + 1)), modes.Take(255));
            Assert.Equal(0, modes[255]);

            for (int i = 0; i < 256; i++)
            {
                api.AddNode(5, 0);
                api.RemoveNode(5);
            }
            var data = new byte[8];
            // The 256 AddNode calls leave only 255 EMCY messages to poll, the same limit as the
            // NMT queue.
            Assert.Equal(255, Enumerable.Range(0, 256).Count(_ => api.PollingEMCYEvent(out board, out port, out node, data) == 0));
            api.ShutdownMaster();
        }

        [Fact]
        public void SyncDateFollowsTheCyclicSyncTable()
        {
            var api = Master("CPM100", 0);
            Assert.Equal(0, api.SendSYNCMsg(0x80, 100, 0));
            Assert.Equal(0, api.SendSYNCMsg(0x81, 200, 0));
            // Each cyclic SYNC message gets a SYNCDate slot at its position in the list: 0x80 in
            // column 0 and 0x81 in column 1.
            Assert.False(string.IsNullOrEmpty(api.SYNCDate[0, 0]));
            Assert.False(string.IsNullOrEmpty(api.SYNCDate[0, 1]));

            api.SYNCDate[0, 0] = "restart";
            api.SYNCDate[0, 1] = "second";
            // Sending a COB-ID that is already in the list again rewrites its slot, replacing the
            // marker.
            api.SendSYNCMsg(0x80, 300, 0);
            Assert.NotEqual("restart", api.SYNCDate[0, 0]);

            // A period of 0 removes 0x80 from the cyclic list. 0x81 moves to the first position,
            // and its text moves with it to column 0.
            api.SendSYNCMsg(0x80, 0, 0);
            var cobid = new ushort[5];
            api.GetCyclicSYNCInfo(cobid, new ushort[5], new uint[5]);
            Assert.Equal(new ushort[] { 0x81, 0, 0, 0, 0 }, cobid);
            Assert.Equal("second", api.SYNCDate[0, 0]);

            api.SendSYNCMsg(0x81, 0, 0);
            // Once the list is empty, column 0 holds an empty string.
            Assert.Equal("", api.SYNCDate[0, 0]);
            api.ShutdownMaster();

            // The I-7565-CPM's board number is its COM port, here above 15.
            var serial = Master("I-7565-CPM", 16);
            // Row 16 exists in SYNCDate, so the table has room for COM port numbers above 15.
            Assert.Equal(0, serial.SendSYNCMsg(0x80, 100, 0));
            Assert.False(string.IsNullOrEmpty(serial.SYNCDate[16, 0]));
            serial.ShutdownMaster();
        }

        [Fact]
        public void ScanComPortFindsEveryConverter()
        {
            // The order of ScanComPort's result is not fixed, so it is sorted before the
            // comparison.
            Dialogs.InSerialFolder(() => Assert.Equal(new[] { "COM16", "COM3" }, new WMIClass().ScanComPort().OrderBy(port => port)));

            // A machine without serial ports has no SerialComm key.
            RegistryKey map = Registry.LocalMachine.OpenSubKey(@"Hardware\DeviceMap", true);
            RegistryKey comm = map.OpenSubKey("SerialComm");
            string[] names = comm.GetValueNames();
            object[] values = names.Select(name => comm.GetValue(name)).ToArray();
            // The key's names and values were saved above, so the finally block can rebuild the
            // key for later tests even if the assertion fails.
            map.DeleteSubKeyTree("SerialComm");
            try { Assert.Empty(new WMIClass().ScanComPort()); }
            finally
            {
                comm = map.CreateSubKey("SerialComm");
                for (int i = 0; i < names.Length; i++) comm.SetValue(names[i], values[i]);
            }
        }
    }
}
