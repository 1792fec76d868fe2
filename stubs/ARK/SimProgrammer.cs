// Stand-in for the programmer box and the two hearing aids on it (one a simulated PX 1 M CIC in
// each ear; one whose present is false is not detected). Each hearing aid keeps the memory images
// written or burned to it, and its scratch area, for as long as the programmer object lives.
using System;
using System.Collections.Generic;
using System.Text;

namespace ARK
{
    class SimHearingAid
    {
        internal readonly SimProduct model = new SimProduct("PX 1 M CIC", "SIM-C8", 7, 8);
        internal readonly Dictionary<short, SimMemory> images = new Dictionary<short, SimMemory>();
        internal short active;
        internal bool present = true;

        public SimHearingAid(string serial)
        {
            byte[] scratch = new byte[256];
            Encoding.ASCII.GetBytes(serial).CopyTo(scratch, 0);
            images[-1] = new SimMemory(MemoryConstants.fScratch, new Dictionary<string, int>(), scratch);
        }
    }

    class SimProgrammer : IProgrammer2
    {
        internal const string ProgrammerName = "Sim programmer";

        private bool open;
        internal readonly SimHearingAid[] aids = { new SimHearingAid("SIM-L-0001"), new SimHearingAid("SIM-R-0001") };

        public string Name { get { return ProgrammerName; } }

        public void Open(int hWnd) { open = true; }

        public void Close() { open = false; }

        private SimHearingAid aid(EarConstants ear)
        {
            if (!open)
                throw new InvalidOperationException("编程器没有打开");
            return aids[(int)ear];
        }

        public ControllerInfo WhichChip(EarConstants ear, string forcecontroller = "")
        {
            if (!aid(ear).present)
                throw new InvalidOperationException("没有检测到助听器");
            return aid(ear).model.ControllerInfo;
        }

        public int Init(EarConstants ear, out Memory control)
        {
            SimHearingAid a = aid(ear);
            control = a.model.GetFull(MemoryConstants.fControl);
            ReadEx(ear, (short)(a.model.ControllerInfo.MemoryCount - 1), ref control);
            return 0;
        }

        public void Write(EarConstants ear, short memoryno, Memory values)
        {
            aid(ear).images[memoryno] = (SimMemory)values.Copy(true);
        }

        public void Burn(EarConstants ear, short memoryno, Memory values, bool verify = false)
        {
            aid(ear).images[memoryno] = (SimMemory)values.Copy(true);
        }

        public void ReadEx(EarConstants ear, short memoryno, ref Memory mem)
        {
            SimMemory stored;
            if (aid(ear).images.TryGetValue(memoryno, out stored))
                ((SimMemory)mem).Load(stored);
        }

        public void SwitchToMemory(EarConstants ear, short memoryno)
        {
            aid(ear).active = memoryno;
            System.Diagnostics.Trace.WriteLine("SwitchToMemory " + ear + " " + memoryno);
        }
    }
}
