using System.Runtime.InteropServices;

/// <summary>
/// The standard library types of the 32-bit build, laid out as Module reaches them through fixed
/// byte offsets. A list keeps its head node's address at +4 and its size at +8; a vector its first,
/// last and end addresses at +4, +8 and +12; the string its characters inline at +4 (or the address
/// of its heap buffer once the capacity is 16 or more), its length at +20 and its capacity at +24.
/// Iterators are 4-byte addresses. A list node holds next at +0, prev at +4 and its value at +8.
/// Types that the code only points at or passes as tags are empty.
/// </summary>
namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 28)] public struct a { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }

    [StructLayout(LayoutKind.Explicit, Size = 12)] public struct y { [FieldOffset(4)] public int c; [FieldOffset(8)] public int r; public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Explicit, Size = 12)] public struct z { [FieldOffset(4)] public int c; [FieldOffset(8)] public int r; public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Explicit, Size = 12)] public struct aa { [FieldOffset(4)] public int c; [FieldOffset(8)] public int r; public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ab { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ac { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct ap { public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 12)] public struct w { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }

    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct q { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct x { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }
    [StructLayout(LayoutKind.Sequential, Size = 16)] public struct ay { public struct iterator { public int _Ptr; } public struct const_iterator { public int _Ptr; } }

    public struct at { public struct _Node { public int _Next, _Prev; } }
    public struct aw { public struct _Node { public int _Next, _Prev; } }
    public struct az { public struct _Node { public int _Next, _Prev; } }
    public struct ba { public struct _Node { public int _Next, _Prev; } }
    public struct bg { public struct _Node { public int _Next, _Prev; } }
    public struct bq { public struct _Node { public int _Next, _Prev; } }

    public unsafe struct hr { public fixed double _Val[2]; }
    public struct _Timevec { public int _Holder; }

    public struct locale { public struct facet { } }
    public struct al { } public struct aq { } public struct ar { } public struct au { } public struct ax { }
    public struct bb { } public struct bc { } public struct be { } public struct bf { } public struct bh { }
    public struct bi { } public struct bj { } public struct bk { } public struct bl { } public struct bm { }
    public struct bn { } public struct bo { } public struct bp { } public struct br { } public struct bs { }
    public struct cr { } public struct cs { } public struct ct { } public struct cw { } public struct cx { }
    public struct hg { } public struct hh { } public struct hi { } public struct hj { } public struct iz { }
    public struct ios_base { } public struct _Lockit { } public struct _Mutex { } public struct _Locinfo { }
    public struct _String_base { }
    public struct input_iterator_tag { } public struct _Int_iterator_tag { }
    public struct _Scalar_ptr_iterator_tag { } public struct _Nonscalar_ptr_iterator_tag { }
}
