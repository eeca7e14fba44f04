using System;

/// <summary>
/// The list, vector and string members that the other parts call, on the layouts of std.cs.
/// </summary>
internal static partial class Module
{
    /// <summary>
    /// The payload of an std.ap node (the list of a Female_Adult at +76).
    /// </summary>
    private const uint ApPayload = sizeof(int);

    /// <summary>
    /// Makes a list's head node: 8 bytes of links plus the payload, linked to itself.
    /// </summary>
    private static unsafe int ListHead(uint payload)
    {
        int head = (int)@new(8 + payload);
        *(int*)head = head;
        *(int*)(head + 4) = head;
        return head;
    }

    /// <summary>
    /// Frees every node but the head, links the head to itself and sets the size to 0.
    /// </summary>
    private static unsafe void ListClear(void* list)
    {
        int head = *(int*)((byte*)list + 4);
        for (int node = *(int*)head; node != head;)
        {
            int next = *(int*)node;
            delete((void*)node);
            node = next;
        }
        *(int*)head = head;
        *(int*)(head + 4) = head;
        *(int*)((byte*)list + 8) = 0;
    }

    /// <summary>
    /// Links a copy of the payload in before the head, at the end of the list.
    /// </summary>
    public static unsafe void ListAppend(void* list, void* payload, uint size)
    {
        int head = *(int*)((byte*)list + 4);
        int node = (int)@new(8 + size);
        Buffer.MemoryCopy(payload, (void*)(node + 8), size, size);
        int last = *(int*)(head + 4);
        *(int*)node = head;
        *(int*)(node + 4) = last;
        *(int*)last = node;
        *(int*)(head + 4) = node;
        *(int*)((byte*)list + 8) += 1;
    }

    /// <summary>
    /// Gives a list that still points at another's nodes a head and nodes of its own.
    /// </summary>
    private static unsafe void ListCopy(void* list, uint size)
    {
        int source = *(int*)((byte*)list + 4);
        *(int*)((byte*)list + 4) = ListHead(size);
        *(int*)((byte*)list + 8) = 0;
        for (int node = *(int*)source; node != source; node = *(int*)node)
            ListAppend(list, (void*)(node + 8), size);
    }

    public static unsafe void bfr(std.y* _this) => ListClear(_this);
    public static unsafe void ayi(std.z* _this) => ListClear(_this);
    public static unsafe void ayo(std.aa* _this) => ListClear(_this);
    public static unsafe void bfm(std.ap* _this) => ListClear(_this);
    public static unsafe void bhd(std.w* _this) => ListClear(_this);

    public static unsafe int bbl(std.y* _this) => ListHead((uint)sizeof(Eggs_Cohort));
    public static unsafe int bbs(std.z* _this) => ListHead((uint)sizeof(Larvae_Cohort));
    public static unsafe int bcb(std.aa* _this) => ListHead((uint)sizeof(Pupae_Cohort));
    public static unsafe int bdr(std.w* _this) => ListHead(sizeof(int));
    public static unsafe int bkr(std.ap* _this) => ListHead(ApPayload);
    public static unsafe int bgr(std.ab* _this) => ListHead((uint)sizeof(Female_Adult));
    public static unsafe int bgu(std.ac* _this) => ListHead((uint)sizeof(Male_Adult_Cohort));

    /// <summary>
    /// Appends copies of the elements in [_First, _Last) to the list.
    /// </summary>
    public static unsafe void cdq(std.ap* _this, std.ap.const_iterator _First, std.ap.const_iterator _Last, std.input_iterator_tag __unnamed003)
    {
        for (int node = _First._Ptr; node != _Last._Ptr; node = *(int*)node)
            ListAppend(_this, (void*)(node + 8), ApPayload);
    }

    /// <summary>
    /// Destroys the Female_Adult held in a node.
    /// </summary>
    public static unsafe void bnn(std.az._Node* _Ptr) => axr((Female_Adult*)((byte*)_Ptr + 8));

    /// <summary>
    /// The characters of a string: inline at +4 below a capacity of 16, else at the address kept there.
    /// </summary>
    private static unsafe byte* StringData(std.a* _this)
    {
        return 16u <= *(uint*)((byte*)_this + 24) ? (byte*)*(int*)((byte*)_this + 4) : (byte*)_this + 4;
    }

    /// <summary>
    /// Assigns _Count characters from _Ptr, moving to a heap buffer once they don't fit inline.
    /// </summary>
    public static unsafe std.a* bsd(std.a* _this, sbyte* _Ptr, uint _Count)
    {
        uint capacity = *(uint*)((byte*)_this + 24);
        byte* data = StringData(_this);
        if (capacity < _Count)
        {
            uint newCapacity = Math.Max(_Count | 15u, capacity + capacity / 2);
            byte* buffer = (byte*)@new(newCapacity + 1);
            Buffer.MemoryCopy(_Ptr, buffer, _Count, _Count);
            if (16u <= capacity)
                delete(data);
            *(int*)((byte*)_this + 4) = (int)buffer;
            *(uint*)((byte*)_this + 24) = newCapacity;
            data = buffer;
        }
        else
        {
            Buffer.MemoryCopy(_Ptr, data, _Count, _Count);
        }
        data[_Count] = 0;
        *(uint*)((byte*)_this + 20) = _Count;
        return _this;
    }

    /// <summary>
    /// Assigns _Count characters of _Right from _Roff on; uint.MaxValue takes them to its end.
    /// </summary>
    public static unsafe std.a* bsd(std.a* _this, std.a* _Right, uint _Roff, uint _Count)
    {
        uint length = *(uint*)((byte*)_Right + 20);
        if (length < _Roff)
            throw new ArgumentOutOfRangeException(nameof(_Roff), "invalid string position");
        return bsd(_this, (sbyte*)(StringData(_Right) + _Roff), Math.Min(_Count, length - _Roff));
    }

    /// <summary>
    /// Compares _N0 characters of the string from _Off on with _Count characters at _Ptr: the
    /// characters first, then the lengths; less than 0, 0 or more than 0.
    /// </summary>
    public static unsafe int car(std.a* _this, uint _Off, uint _N0, int _Ptr, uint _Count)
    {
        uint length = *(uint*)((byte*)_this + 20);
        if (length < _Off)
            throw new ArgumentOutOfRangeException(nameof(_Off), "invalid string position");
        _N0 = Math.Min(_N0, length - _Off);
        byte* left = StringData(_this) + _Off;
        byte* right = (byte*)_Ptr;
        for (uint i = 0; i < Math.Min(_N0, _Count); i++)
        {
            if (left[i] != right[i])
                return left[i] < right[i] ? -1 : 1;
        }
        return _N0 < _Count ? -1 : _N0 == _Count ? 0 : 1;
    }

    /// <summary>
    /// _X raised to the integer power _Y, by squaring.
    /// </summary>
    public static double bla(double _X, int _Y)
    {
        double result = 1.0;
        for (long n = Math.Abs((long)_Y); n != 0; n >>= 1, _X *= _X)
        {
            if ((n & 1) != 0)
                result *= _X;
        }
        return _Y < 0 ? 1.0 / result : result;
    }

    public static double blb(int _X, int _Y) => bla(_X, _Y);

    public static unsafe void bgn(std.ay* _this) => throw new InvalidOperationException("vector<T> too long");
    public static unsafe void bgy(std.x* _this) => throw new InvalidOperationException("vector<T> too long");
    public static unsafe void bho(std.q* _this) => throw new InvalidOperationException("vector<T> too long");

    /// <summary>
    /// Destroys each receptacle in [_First, _Last): its egg, larva and pupa lists.
    /// </summary>
    public static unsafe void bln(Receptacle* _First, Receptacle* _Last, std.bb* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++)
        {
            axy(&_First->Eggs);
            aye(&_First->Larvae);
            ayk(&_First->Pupae);
        }
    }

    /// <summary>
    /// Destroys each building in [_First, _Last): its vector of receptacles.
    /// </summary>
    public static unsafe void bmw(Building* _First, Building* _Last, std.be* _Al, std._Nonscalar_ptr_iterator_tag __unnamed003)
    {
        for (; _First != _Last; _First++)
            azc(&_First->Containers);
    }

    public static unsafe void bof(double* _First, uint _Count, double* _Val, std.ax* _Al, std._Scalar_ptr_iterator_tag __unnamed004)
    {
        for (uint i = 0; i < _Count; i++)
            _First[i] = *_Val;
    }

    /// <summary>
    /// Constructs _Count deep copies of *_Val, each with lists of its own.
    /// </summary>
    public static unsafe void bog(Receptacle* _First, uint _Count, Receptacle* _Val, std.bb* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        for (uint i = 0; i < _Count; i++)
        {
            Receptacle* copy = _First + i;
            Buffer.MemoryCopy(_Val, copy, sizeof(Receptacle), sizeof(Receptacle));
            ListCopy(&copy->Eggs, (uint)sizeof(Eggs_Cohort));
            ListCopy(&copy->Larvae, (uint)sizeof(Larvae_Cohort));
            ListCopy(&copy->Pupae, (uint)sizeof(Pupae_Cohort));
        }
    }

    /// <summary>
    /// Constructs _Count deep copies of *_Val, each with a receptacle vector of its own.
    /// </summary>
    public static unsafe void cha(Building* _First, uint _Count, Building* _Val, std.be* _Al, std._Nonscalar_ptr_iterator_tag __unnamed004)
    {
        var tag = default(std._Nonscalar_ptr_iterator_tag);
        uint size = azf(&_Val->Containers);
        Receptacle* source = (Receptacle*)*(int*)((byte*)&_Val->Containers + 4);
        for (uint i = 0; i < _Count; i++)
        {
            Building* copy = _First + i;
            Buffer.MemoryCopy(_Val, copy, sizeof(Building), sizeof(Building));
            if (!bdd(&copy->Containers, size))
                continue;
            Receptacle* target = (Receptacle*)*(int*)((byte*)&copy->Containers + 4);
            for (uint j = 0; j < size; j++)
                bog(target + j, 1, source + j, (std.bb*)&copy->Containers, tag);
            *(int*)((byte*)&copy->Containers + 8) = (int)(target + size);
        }
    }

    /// <summary>
    /// Makes the vector hold _Count copies of *_Val.
    /// </summary>
    public static unsafe void cfa(std.x* _this, uint _Count, Receptacle* _Val)
    {
        if (bdd(_this, _Count))
            *(int*)((byte*)_this + 8) = (int)bdg(_this, (Receptacle*)*(int*)((byte*)_this + 4), _Count, _Val);
    }

    /// <summary>
    /// Inserts _Count copies of *_Val before _Where. The elements move to a new block, grown when the
    /// storage is short, so that _Val may lie in the vector itself.
    /// </summary>
    public static unsafe void bgx(std.x* _this, std.x.iterator _Where, uint _Count, Receptacle* _Val)
    {
        if (_Count == 0)
            return;
        uint size = azf(_this), capacity = bdb(_this);
        if (13765920u - size < _Count)
            bgy(_this);
        uint newCapacity = capacity < size + _Count ? Math.Max(size + _Count, capacity + capacity / 2) : capacity;
        int first = *(int*)((byte*)_this + 4), last = *(int*)((byte*)_this + 8);
        byte* block = (byte*)@new(newCapacity * 312);
        uint before = (uint)(_Where._Ptr - first), after = (uint)(last - _Where._Ptr);
        bog((Receptacle*)(block + before), _Count, _Val, (std.bb*)_this, default(std._Nonscalar_ptr_iterator_tag));
        Buffer.MemoryCopy((void*)first, block, before, before);
        Buffer.MemoryCopy((void*)_Where._Ptr, block + before + _Count * 312, after, after);
        if (first != 0)
            delete((void*)first);
        *(int*)((byte*)_this + 4) = (int)block;
        *(int*)((byte*)_this + 8) = (int)(block + (size + _Count) * 312);
        *(int*)((byte*)_this + 12) = (int)(block + newCapacity * 312);
    }

    /// <summary>
    /// vector&lt;double&gt;(int, int): _First copies of the value _Last.
    /// </summary>
    public static unsafe void cgx(std.ay* _this, int _First, int _Last, std._Int_iterator_tag __unnamed003)
    {
        double value = _Last;
        if (bcm(_this, (uint)_First))
            *(int*)((byte*)_this + 8) = (int)bco(_this, (double*)*(int*)((byte*)_this + 4), (uint)_First, &value);
    }
}
