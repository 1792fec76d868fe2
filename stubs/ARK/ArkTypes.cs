// Stand-in for the missing types of the ARK hearing-aid COM library (a Windows COM server with
// product libraries and a programmer driver, not to be had here). Plain interfaces and enums with
// the members the program calls; SimProduct.cs and SimProgrammer.cs implement them.
using System.Collections;

namespace ARK
{
    public enum EarConstants
    {
        fLeft = 0,
        fRight = 1
    }

    public interface ISupportsCatalog
    {
    }

    public interface IVentureProduct6
    {
    }

    public interface ControllerInfo
    {
        string Name { get; }
        short MemoryCount { get; }
    }

    /// <summary>
    /// The values of a memory that differ from the one it was compared with.
    /// </summary>
    public interface IRequests
    {
        int Count { get; }
    }

    public interface IMemory
    {
        MemoryConstants Type { get; }
    }

    public interface IMemory2 : IMemory
    {
        Memory Copy(bool copyTimings);
        IRequests Requests { get; }
    }

    public interface Memory : IMemory2
    {
    }

    public interface IProduct
    {
        string Name { get; }
        Parameters IntParameters { get; }
        Parameters ExtParameters { get; }
        ControllerInfo ControllerInfo { get; }
    }

    public interface IProduct2
    {
        Memory GetFull(MemoryConstants type);
        short NumChannels { get; }
        void SetControllerMemoryEx(Memory mem);
        Memory GetControllerMemoryEx(LocationConstants loc, MemoryConstants type, ref Memory last);
    }

    public interface IProductWithUtilities
    {
        void InitScratch(int len);
        void MemoryToScratchArray(Memory mem, int len, out byte data, out int checksum);
        Memory ScratchArrayToMemory(int len, ref byte data);
        void EnableToneGenerator(IProgrammer2 prg, EarConstants ear, bool enable);
    }

    public interface Parameter
    {
        string Name { get; }
        string Units { get; }
        ParameterConstants Type { get; }
        int Min { get; }
        int Max { get; }
        int Value { get; set; }
        IValueList List { get; }
    }

    public interface IParameter2
    {
        ITextList TextList { get; }
    }

    public interface ILibrary
    {
        int Id { get; }
        string Name { get; }
        IProducts Products { get; }
    }

    /// <summary>
    /// A product's parameters, found by name (null when the name is unknown) and iterable in order.
    /// </summary>
    public class Parameters : IEnumerable
    {
        private readonly System.Collections.Generic.List<Parameter> items = new System.Collections.Generic.List<Parameter>();

        internal void Add(Parameter p) { items.Add(p); }

        public int Count { get { return items.Count; } }

        public Parameter this[string name] { get { return items.Find(p => p.Name == name); } }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
