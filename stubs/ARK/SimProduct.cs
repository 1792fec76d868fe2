// Stand-in for the ARK library's Core2 and its product library "Sim library": two simulated
// products (PX 1 M CIC, PX 2 M BTE) with their parameters, memories and scratch area. No real
// product library is behind it; it does the bookkeeping the program relies on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

namespace ARK
{
    public class Core2
    {
        private readonly ILibrary[] libraries =
        {
            new SimLibrary(0, "Sim library",
                new SimProduct("PX 1 M CIC", "SIM-C8", 7, 8),
                new SimProduct("PX 2 M BTE", "SIM-B4", 5, 4))
        };

        public ILibrary[] Libraries { get { return libraries; } }

        /// <summary>
        /// The programmer box of this name; any other name is refused.
        /// </summary>
        public IProgrammer2 CreateProgrammer(string name)
        {
            if (name != SimProgrammer.ProgrammerName)
                throw new ArgumentException("没有这个编程器:" + name);
            return new SimProgrammer();
        }
    }

    class SimLibrary : ILibrary, IProducts
    {
        private readonly IProduct[] products;

        public SimLibrary(int id, string name, params IProduct[] products)
        {
            Id = id;
            Name = name;
            this.products = products;
        }

        public int Id { get; }
        public string Name { get; }
        public IProducts Products { get { return this; } }
        public int Count { get { return products.Length; } }
        public IProduct get_Item(ref object index) { return products[Convert.ToInt32(index)]; }
        public IEnumerator GetEnumerator() { return products.GetEnumerator(); }
    }

    class SimControllerInfo : ControllerInfo
    {
        public string Name { get; set; }
        public short MemoryCount { get; set; }
    }

    /// <summary>
    /// Display values (List) or texts (TextList) of a parameter's raw steps.
    /// </summary>
    class SimList : IValueList, ITextList
    {
        private readonly double[] values;
        private readonly string[] texts;

        public SimList(double[] values, string[] texts)
        {
            this.values = values;
            this.texts = texts;
        }

        public int Count { get { return values.Length; } }
        public double this[int index] { get { return values[index]; } }
        string ITextList.this[int index] { get { return texts[index]; } }
        public IEnumerator GetEnumerator() { return (values.Length > 0 ? values : (IEnumerable)texts).GetEnumerator(); }
    }

    class SimParameter : Parameter, IParameter2
    {
        private int value;
        private readonly SimList list;

        public SimParameter(string name, ParameterConstants type, int max, int def, string units, double first, double step, params string[] texts)
        {
            Name = name;
            Type = type;
            Max = max;
            Default = def;
            value = def;
            Units = units;
            double[] values = type == ParameterConstants.fList
                ? Enumerable.Range(0, max + 1).Select(i => first + step * i).ToArray()
                : new double[0];
            list = new SimList(values, texts);
        }

        public string Name { get; }
        public string Units { get; }
        public ParameterConstants Type { get; }
        public int Min { get { return 0; } }
        public int Max { get; }
        public int Default { get; }

        public int Value
        {
            get { return value; }
            set
            {
                if (value < Min || value > Max)
                    throw new ArgumentOutOfRangeException(Name, value, "参数超出范围");
                this.value = value;
            }
        }

        public IValueList List { get { return list; } }
        public ITextList TextList { get { return list; } }
    }

    /// <summary>
    /// A memory image: the raw values of its type's parameters, or the bytes of the scratch area.
    /// As IRequests it counts the values that differed from the memory it was compared with.
    /// </summary>
    class SimMemory : Memory, IRequests
    {
        internal readonly Dictionary<string, int> values;
        internal byte[] data;
        internal int changed;

        public SimMemory(MemoryConstants type, Dictionary<string, int> values, byte[] data)
        {
            Type = type;
            this.values = values;
            this.data = data;
        }

        public MemoryConstants Type { get; }
        public IRequests Requests { get { return this; } }
        int IRequests.Count { get { return changed; } }

        public Memory Copy(bool copyTimings)
        {
            return new SimMemory(Type, new Dictionary<string, int>(values), (byte[])data.Clone()) { changed = changed };
        }

        internal void Load(SimMemory from)
        {
            values.Clear();
            foreach (var kv in from.values) values[kv.Key] = kv.Value;
            data = (byte[])from.data.Clone();
        }
    }

    class SimProduct : IProduct, IProduct2, IProductWithUtilities, IVentureProduct7, IRhythmProduct
    {
        internal static readonly string[] band_names = { "125 Hz", "250 Hz", "500 Hz", "1 kHz", "1.5 kHz", "2 kHz", "2.5 kHz", "3 kHz", "3.5 kHz", "4 kHz", "4.5 kHz", "5 kHz", "5.5kHz", "6 kHz", "6.5 kHz", "7 kHz", "7.5 kHz" };

        private int scratch_len = 256;
        internal double tone_amp, tone_freq;
        internal bool tone_enabled, fadeout;

        public SimProduct(string name, string chip, short memoryCount, short numChannels)
        {
            Name = name;
            ControllerInfo = new SimControllerInfo { Name = chip, MemoryCount = memoryCount };
            NumChannels = numChannels;
            IntParameters = new Parameters();
            ExtParameters = new Parameters();
            IntParameters.Add(new SimParameter("widebandgain", ParameterConstants.fList, 40, 10, "dB", 0, 1));
            foreach (string band in band_names)
                IntParameters.Add(new SimParameter(band, ParameterConstants.fList, 24, 12, "dB", -12, 1));
            for (int c = 0; c < numChannels; c++)
                IntParameters.Add(new SimParameter("lth" + c, ParameterConstants.fList, 8, 4, "dB SPL", 30, 5));
            for (int c = 0; c < numChannels; c++)
                IntParameters.Add(new SimParameter("uth" + c, ParameterConstants.fList, 8, 4, "dB SPL", 60, 5));
            for (int c = 0; c < numChannels; c++)
                IntParameters.Add(new SimParameter("llgain" + c, ParameterConstants.fList, 20, 10, "dB", 0, 2));
            for (int c = 0; c < numChannels; c++)
                IntParameters.Add(new SimParameter("hlgain" + c, ParameterConstants.fList, 20, 5, "dB", 0, 2));
            IntParameters.Add(new SimParameter("noisereduction", ParameterConstants.fTextList, 3, 0, "", 0, 0, "off", "low", "medium", "high"));
            IntParameters.Add(new SimParameter("feedback", ParameterConstants.fSingleBit, 1, 0, "", 0, 0));
            IntParameters.Add(new SimParameter("tinnitus", ParameterConstants.fSingleBit, 1, 0, "", 0, 0));
            IntParameters.Add(new SimParameter("tinnituslevel", ParameterConstants.fList, 10, 0, "dB", 0, 5));
            ExtParameters.Add(new SimParameter("volumecontrol", ParameterConstants.fSingleBit, 1, 0, "", 0, 0));
            ExtParameters.Add(new SimParameter("beep", ParameterConstants.fSingleBit, 1, 0, "", 0, 0));
        }

        public string Name { get; }
        public Parameters IntParameters { get; }
        public Parameters ExtParameters { get; }
        public ControllerInfo ControllerInfo { get; }
        public short NumChannels { get; }

        private Parameters parameters_of(MemoryConstants type)
        {
            return type == MemoryConstants.fControl ? ExtParameters : IntParameters;
        }

        public Memory GetFull(MemoryConstants type)
        {
            var values = new Dictionary<string, int>();
            if (type != MemoryConstants.fScratch)
                foreach (SimParameter p in parameters_of(type)) values[p.Name] = p.Default;
            return new SimMemory(type, values, new byte[type == MemoryConstants.fScratch ? scratch_len : 0]);
        }

        public void SetControllerMemoryEx(Memory mem)
        {
            var m = (SimMemory)mem;
            Parameters parms = parameters_of(m.Type);
            foreach (var kv in m.values)
            {
                Parameter p = parms[kv.Key];
                if (p != null) p.Value = kv.Value;
            }
        }

        public Memory GetControllerMemoryEx(LocationConstants loc, MemoryConstants type, ref Memory last)
        {
            var values = new Dictionary<string, int>();
            foreach (Parameter p in parameters_of(type)) values[p.Name] = p.Value;
            var prev = last as SimMemory;
            int prev_value;
            var mem = new SimMemory(type, values, new byte[0]);
            mem.changed = values.Count(kv => prev == null || !prev.values.TryGetValue(kv.Key, out prev_value) || prev_value != kv.Value);
            last = mem;
            return mem;
        }

        public void InitScratch(int len) { scratch_len = len; }

        public unsafe void MemoryToScratchArray(Memory mem, int len, out byte data, out int checksum)
        {
            byte[] src = ((SimMemory)mem).data;
            data = 0;
            checksum = 0;
            fixed (byte* p = &data)
            {
                for (int i = 0; i < len; i++)
                {
                    p[i] = i < src.Length ? src[i] : (byte)0;
                    checksum += p[i];
                }
            }
        }

        public unsafe Memory ScratchArrayToMemory(int len, ref byte data)
        {
            byte[] bytes = new byte[len];
            fixed (byte* p = &data)
            {
                for (int i = 0; i < len; i++) bytes[i] = p[i];
            }
            return new SimMemory(MemoryConstants.fScratch, new Dictionary<string, int>(), bytes);
        }

        public void SetupToneGenerator(double amp, double freq)
        {
            tone_amp = amp;
            tone_freq = freq;
            Trace.WriteLine("SetupToneGenerator amp=" + amp + " freq=" + freq);
        }

        public void EnableToneGenerator(IProgrammer2 prg, EarConstants ear, bool enable)
        {
            tone_enabled = enable;
            Trace.WriteLine("EnableToneGenerator " + ear + " " + enable);
        }

        public void FadeOutAudio(IProgrammer2 prg, EarConstants ear, bool enablefadeout)
        {
            fadeout = enablefadeout;
            Trace.WriteLine("FadeOutAudio " + ear + " " + enablefadeout);
        }
    }
}
