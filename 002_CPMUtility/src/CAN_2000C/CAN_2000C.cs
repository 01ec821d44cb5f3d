/*
 * Gives each CAN-2000C module its own page type, which is the DS401_IO page unchanged except for
 * its Name. All layout, the SDO reads and writes of 0x6000, 0x6200, 0x6401 and 0x6411, and the
 * input refresh come from DS401_IO. That page sizes each group from the object counts the node
 * reports, not from the module type.
 */
namespace CPMUtility.CAN_2000C
{
    // The CAN-2000C modules: each page is the shared DS401 I/O page under the module's name.

    public class CAN_2015C : DS401_IO { public CAN_2015C(CPMUtility main_form) : base(main_form) { Name = "CAN_2015C"; } }
    /// <summary>
    /// The assignment follows the base constructor, whose InitializeComponent sets Name to
    /// DS401_IO, so the module name is the one that remains.
    /// </summary>
    public class CAN_2017C : DS401_IO { public CAN_2017C(CPMUtility main_form) : base(main_form) { Name = "CAN_2017C"; } }
    public class CAN_2018C : DS401_IO { public CAN_2018C(CPMUtility main_form) : base(main_form) { Name = "CAN_2018C"; } }
    public class CAN_2019C : DS401_IO { public CAN_2019C(CPMUtility main_form) : base(main_form) { Name = "CAN_2019C"; } }
    public class CAN_2024C : DS401_IO { public CAN_2024C(CPMUtility main_form) : base(main_form) { Name = "CAN_2024C"; } }
    public class CAN_2026C : DS401_IO { public CAN_2026C(CPMUtility main_form) : base(main_form) { Name = "CAN_2026C"; } }
    public class CAN_2053C : DS401_IO { public CAN_2053C(CPMUtility main_form) : base(main_form) { Name = "CAN_2053C"; } }
    public class CAN_2054C : DS401_IO { public CAN_2054C(CPMUtility main_form) : base(main_form) { Name = "CAN_2054C"; } }
    public class CAN_2055C : DS401_IO { public CAN_2055C(CPMUtility main_form) : base(main_form) { Name = "CAN_2055C"; } }
    public class CAN_2057C : DS401_IO { public CAN_2057C(CPMUtility main_form) : base(main_form) { Name = "CAN_2057C"; } }
    public class CAN_2060C : DS401_IO { public CAN_2060C(CPMUtility main_form) : base(main_form) { Name = "CAN_2060C"; } }
    public class CAN_2084C : DS401_IO { public CAN_2084C(CPMUtility main_form) : base(main_form) { Name = "CAN_2084C"; } }
    public class CAN_2088C : DS401_IO { public CAN_2088C(CPMUtility main_form) : base(main_form) { Name = "CAN_2088C"; } }
}
