internal static partial class Module
{
    public static unsafe double pow(double _X, int _Y)
    {
        return bla(_X, _Y);
    }

    public static unsafe double pow(int _X, int _Y)
    {
        return blb(_X, _Y);
    }

    /// <summary>
    /// Returns the food added on day Day: three days' worth of Daily_Food_Gain on every third day,
    /// counted from the first day of the band that holds Day, and 0.0 on other days. The bands
    /// begin at days 0, 31, 59, 90, 120, 151, 181, 212, 243, 273 and 304. The last band has no
    /// upper end, so for Day 400, (400 - 304) % 3 == 0 and the result is 3 * gain.
    /// </summary>
    public static unsafe double FoodGain_Calculation(int Day, double Daily_Food_Gain, double Initial_Food_Present)
    {
        // Stays 0.0 on any day that is not a feeding day of its band.
        double result = 0.0;

        // First band: every day below 31, including negative days. C# % keeps the sign of Day, so
        // -3 counts as a feeding day and -1 (remainder -1) does not.
        if (Day < 31)
        {
            if (Day % 3 == 0)
                result = (Daily_Food_Gain * 3.0);

            // This test runs after the every-third-day test, so it overrides it. Day 0 passes
            // both, and its result becomes 2 * gain + Initial_Food_Present. With gain 5 and
            // initial 20 that is 30, not 15.
            if (Day == 0)
                result = (Daily_Food_Gain * 2.0 + Initial_Food_Present);
        }
        else if (Day > 303)
        {
            // The bands are tested from the highest lower bound down, because each test only
            // checks Day > bound. In ascending order every day above 30 would fall into the band
            // that starts at 31. Example: Day 310 gives (310 - 304) = 6, 6 % 3 == 0, so the result
            // is 3 * gain.
            if ((Day - 304) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 272)
        {
            if ((Day - 273) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 242)
        {
            if ((Day - 243) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 211)
        {
            if ((Day - 212) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 180)
        {
            if ((Day - 181) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 150)
        {
            if ((Day - 151) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 119)
        {
            if ((Day - 120) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 89)
        {
            if ((Day - 90) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 58)
        {
            if ((Day - 59) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        else if (Day > 30)
        {
            // Each band restarts the three-day count at its own first day, so the rhythm can jump
            // at a boundary. Days 57 and 58 give offsets 26 and 27, so day 58 pays. Day 59 then
            // opens the next band with offset 0 and pays again.
            if ((Day - 31) % 3 == 0)
                result = Daily_Food_Gain * 3.0;
        }
        return result;
    }

    /// <summary>
    /// Tears down the container stored at byte offset 76 of a Female_Adult record. bfm runs on it
    /// first. Then the block whose address is held at offset 4 of that container is freed, and the
    /// slot is set to zero so no freed address stays in the record.
    /// </summary>
    public static unsafe void axr(Female_Adult* _this)
    {
        var _this2 = (std.ap*)((byte*)_this + 76);
        bfm(_this2);
        Module.delete((void*)*(int*)((byte*)_this2 + 4));
        *(int*)((byte*)_this2 + 4) = 0;
    }

    /// <summary>
    /// Builds a string object from a null-terminated C string. The capacity field at offset 24 is
    /// set to 15, the length at offset 20 to 0, and the first buffer byte at offset 4 to 0. That
    /// makes the object an empty string before bsd receives the text and its length.
    /// </summary>
    public static unsafe std.a* axu(std.a* _this, sbyte* _Ptr)
    {
        *(int*)((byte*)_this + 24) = 0xf;
        *(int*)((byte*)_this + 20) = 0;
        *(sbyte*)((byte*)_this + 4) = 0;
        // strlen counts bytes up to the terminator, so _Ptr must be non-null and terminated.
        uint len = Module.strlen(_Ptr);
        bsd(_this, _Ptr, len);
        return _this;
    }

    /// <summary>
    /// Same steps as axr, applied to a standalone std.ap. bfm is called while offset 4 still holds
    /// its block; the free and the zeroing come after it.
    /// </summary>
    public static unsafe void axw(std.ap* _this)
    {
        bfm(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    /// <summary>
    /// std.y teardown: bfr is called first, then the block at offset 4 is freed and the slot is
    /// cleared. aye and ayk repeat this pattern for std.z with ayi and for std.aa with ayo.
    /// </summary>
    public static unsafe void axy(std.y* _this)
    {
        bfr(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    /// <summary>
    /// Copies the pointer at offset 4 into the caller's iterator and returns that same iterator.
    /// The caller supplies the iterator's storage.
    /// </summary>
    public static unsafe std.y.iterator* aya(std.y* _this, std.y.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// Returns the int stored at offset 8, reinterpreted as an unsigned count.
    /// </summary>
    public static unsafe uint ayb(std.y* _this)
    {
        return (uint)*(int*)((byte*)_this + 8);
    }

    public static unsafe void aye(std.z* _this)
    {
        ayi(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe std.z.iterator* ayg(std.z* _this, std.z.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    public static unsafe void ayk(std.aa* _this)
    {
        ayo(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe std.aa.iterator* aym(std.aa* _this, std.aa.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// Puts a std.ay into the empty state: the first, last and end pointers at offsets 4, 8 and 12
    /// are all zero. bch and bck then report 0 for this object.
    /// </summary>
    public static unsafe std.ay* ayp(std.ay* _this)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// Frees the storage only when the first pointer is set, then zeroes all three pointers so the
    /// object reads as empty again. The elements are doubles (see bco), so no per-element destroy
    /// step runs, unlike azc.
    /// </summary>
    public static unsafe void ayq(std.ay* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
            Module.delete((void*)ptr);

        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    public static unsafe std.ab.iterator* ayu(std.ab* _this, std.ab.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    public static unsafe std.ac.iterator* ayy(std.ac* _this, std.ac.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// Empty-state setup for the Receptacle vector std.x, using the same three-zero layout as ayp.
    /// </summary>
    public static unsafe std.x* azb(std.x* _this)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// The live Receptacles in [first, last) go through bln before the block is freed. Only
    /// elements up to the last pointer at offset 8 are passed, not the spare capacity up to offset
    /// 12. When the first pointer is null, both steps are skipped and only the zeroing runs.
    /// </summary>
    public static unsafe void azc(std.x* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
        {
            var tag = default(std._Nonscalar_ptr_iterator_tag);
            bln((Receptacle*)ptr, (Receptacle*)*(int*)((byte*)_this + 8), (std.bb*)_this, tag);
            Module.delete((void*)*(int*)((byte*)_this + 4));
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    public static unsafe std.x.iterator* azd(std.x* _this, std.x.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// End iterator: the last pointer at offset 8, one past the final live Receptacle. azd gives
    /// the first one.
    /// </summary>
    public static unsafe std.x.iterator* aze(std.x* _this, std.x.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 8);
        return _Result;
    }

    /// <summary>
    /// Element count of std.x: the bytes between first and last divided by the 312-byte Receptacle
    /// stride. For example, 936 bytes apart gives 3. A null first pointer returns 0 without reading
    /// offset 8.
    /// </summary>
    public static unsafe uint azf(std.x* _this)
    {
        uint start = (uint)*(int*)((byte*)_this + 4);
        if (start == 0)
            return 0;

        return (uint)((*(int*)((byte*)_this + 8) - (int)start) / 312);
    }

    /// <summary>
    /// Sets the head at offset 4 to whatever bdr returns for this object, and sets the count at
    /// offset 8 to zero. The overload that takes a std.bc* makes the same two stores.
    /// </summary>
    public static unsafe std.w* azj(std.w* _this)
    {
        *(int*)((byte*)_this + 4) = (int)bdr(_this);
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    public static unsafe void azk(std.w* _this)
    {
        bhd(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    /// <summary>
    /// Empty-state setup for the Building vector std.q, with the same layout as azb.
    /// </summary>
    public static unsafe std.q* azr(std.q* _this)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        return _this;
    }

    /// <summary>
    /// Like azc, but for Building elements, which are 440 bytes each (see azy) and are passed to
    /// bmw before the free.
    /// </summary>
    public static unsafe void azs(std.q* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
        {
            var tag = default(std._Nonscalar_ptr_iterator_tag);
            bmw((Building*)ptr, (Building*)*(int*)((byte*)_this + 8), (std.be*)_this, tag);
            Module.delete((void*)*(int*)((byte*)_this + 4));
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    public static unsafe std.q.iterator* azt(std.q* _this, std.q.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// End iterator of std.q, read from the last pointer at offset 8. azt reads the first pointer
    /// at offset 4.
    /// </summary>
    public static unsafe std.q.iterator* azu(std.q* _this, std.q.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 8);
        return _Result;
    }

    /// <summary>
    /// A default iterator holds address 0. That equals the begin of a vector still in the state azr
    /// leaves.
    /// </summary>
    public static unsafe std.q.iterator* azw(std.q.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Building* azx(std.q.iterator* _this)
    {
        return (Building*)*(int*)_this;
    }

    /// <summary>
    /// Iterators compare by stored address only. The checks returning != are the not-equal tests;
    /// bec, bek, ben, beq, bet and bew return == instead.
    /// </summary>
    public static unsafe bool azz(std.q.const_iterator* _this, std.q.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    /// <summary>
    /// The std.w iterator holds a node address, and the int value lies 8 bytes past that address.
    /// </summary>
    public static unsafe int* baa(std.w.iterator* _this)
    {
        return (int*)(*(int*)_this + 8);
    }

    public static unsafe std.x.iterator* bab(std.x.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Receptacle* bac(std.x.iterator* _this)
    {
        return (Receptacle*)*(int*)_this;
    }

    public static unsafe Receptacle* bad(std.x.iterator* _this)
    {
        return (Receptacle*)*(int*)_this;
    }

    public static unsafe bool bag(std.x.const_iterator* _this, std.x.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.y.iterator* bah(std.y.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// A list node's payload begins 8 bytes into the node, so the Eggs_Cohort address is the node
    /// address + 8. The mutable and const accessors compute the same address.
    /// </summary>
    public static unsafe Eggs_Cohort* bai(std.y.iterator* _this)
    {
        return (Eggs_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe Eggs_Cohort* baj(std.y.iterator* _this)
    {
        return (Eggs_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool bal(std.y.const_iterator* _this, std.y.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.z.iterator* bam(std.z.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Larvae_Cohort* ban(std.z.iterator* _this)
    {
        return (Larvae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe Larvae_Cohort* bao(std.z.iterator* _this)
    {
        return (Larvae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool baq(std.z.const_iterator* _this, std.z.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.aa.iterator* bar(std.aa.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Pupae_Cohort* bas(std.aa.iterator* _this)
    {
        return (Pupae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe Pupae_Cohort* bat(std.aa.iterator* _this)
    {
        return (Pupae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool bav(std.aa.const_iterator* _this, std.aa.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.ab.iterator* baw(std.ab.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    /// <summary>
    /// Female_Adult records also sit 8 bytes into their az node. bex returns the node address
    /// itself instead.
    /// </summary>
    public static unsafe Female_Adult* bax(std.ab.iterator* _this)
    {
        return (Female_Adult*)(*(int*)_this + 8);
    }

    public static unsafe Female_Adult* bay(std.ab.iterator* _this)
    {
        return (Female_Adult*)(*(int*)_this + 8);
    }

    public static unsafe bool bba(std.ab.const_iterator* _this, std.ab.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.ac.iterator* bbb(std.ac.iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Male_Adult_Cohort* bbc(std.ac.iterator* _this)
    {
        return (Male_Adult_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe Male_Adult_Cohort* bbd(std.ac.iterator* _this)
    {
        return (Male_Adult_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool bbf(std.ac.const_iterator* _this, std.ac.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.al* bbg(std.al* _this)
    {
        return _this;
    }

    /// <summary>
    /// Returns the signed byte at offset 48 of the std.bf object as stored.
    /// </summary>
    public static unsafe sbyte bbh(std.bf* _this)
    {
        return *(sbyte*)((byte*)_this + 48);
    }

    /// <summary>
    /// Reinterprets the node pointer as a pointer to its first word, the link slot at offset 0. No
    /// memory is read.
    /// </summary>
    public static unsafe std.bg._Node** bbj(std.bg._Node* _Pnode)
    {
        return (std.bg._Node**)_Pnode;
    }

    public static unsafe std.bh* bbn(std.bh* _this, std.aq* _Al)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.aq* bbo(std.aq* _this, std.aq* __unnamed000)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.at._Node** bbp(std.at._Node* _Pnode)
    {
        return (std.at._Node**)_Pnode;
    }

    /// <summary>
    /// Address of the second link slot, 4 bytes into the node. bbp gives the first slot, at offset
    /// 0.
    /// </summary>
    public static unsafe std.at._Node** bbq(std.at._Node* _Pnode)
    {
        return (std.at._Node**)((byte*)_Pnode + 4);
    }

    public static unsafe std.bi* bbu(std.bi* _this, std.ar* _Al)
    {
        return _this;
    }

    public static unsafe std.ar* bbv(std.ar* _this, std.ar* __unnamed000)
    {
        return _this;
    }

    public static unsafe void bbw(std.bj* _this, std.at._Node* _Ptr, uint __unnamed001)
    {
        Module.delete((void*)_Ptr);
    }

    public static unsafe void bbx(std.bj* _this, std.at._Node* _Ptr)
    {
    }

    public static unsafe std.aw._Node** bby(std.aw._Node* _Pnode)
    {
        return (std.aw._Node**)_Pnode;
    }

    public static unsafe std.aw._Node** bbz(std.aw._Node* _Pnode)
    {
        return (std.aw._Node**)((byte*)_Pnode + 4);
    }

    public static unsafe std.bk* bcd(std.bk* _this, std.au* _Al)
    {
        return _this;
    }

    public static unsafe std.au* bce(std.au* _this, std.au* __unnamed000)
    {
        return _this;
    }

    public static unsafe void bcf(std.bl* _this, std.aw._Node* _Ptr, uint __unnamed001)
    {
        Module.delete((void*)_Ptr);
    }

    public static unsafe void bcg(std.bl* _this, std.aw._Node* _Ptr)
    {
    }

    /// <summary>
    /// Capacity of std.ay in doubles: the bytes from first (offset 4) to end of storage (offset
    /// 12), shifted right by 3, which divides by 8. For example, 64 bytes gives 8. bck does the
    /// same with the last pointer at offset 8 to get the element count.
    /// </summary>
    public static unsafe uint bch(std.ay* _this)
    {
        uint start = (uint)*(int*)((byte*)_this + 4);
        if (start == 0)
            return 0;

        return (uint)((*(int*)((byte*)_this + 12) - (int)start) >> 3);
    }

    public static unsafe std.ay.iterator* bci(std.ay* _this, std.ay.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    public static unsafe std.ay.iterator* bcj(std.ay* _this, std.ay.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 8);
        return _Result;
    }

    public static unsafe uint bck(std.ay* _this)
    {
        uint start = (uint)*(int*)((byte*)_this + 4);
        if (start == 0)
            return 0;

        return (uint)((*(int*)((byte*)_this + 8) - (int)start) >> 3);
    }

    /// <summary>
    /// Allocates room for _Capacity doubles. All three pointers are zeroed first, so a zero request
    /// returns false and leaves the object empty.
    /// </summary>
    public static unsafe bool bcm(std.ay* _this, uint _Capacity)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        if (_Capacity == 0)
            return false;

        // 536870911 is the largest count whose byte size still fits in 32 bits (536870911 * 8 =
        // 4294967288). Larger requests go to bgn before the multiply.
        if (536870911u < _Capacity)
            bgn(_this);

        uint size = _Capacity * 8;
        // After allocation, first and last both point at the block start, giving size 0 and
        // capacity _Capacity. End is the block plus the byte size; for example, 10 doubles give
        // block + 80.
        int block = (int)@new(size);
        *(int*)((byte*)_this + 4) = block;
        *(int*)((byte*)_this + 8) = block;
        *(int*)((byte*)_this + 12) = (int)size + block;
        return true;
    }

    public static unsafe void bcn(std.ay* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
            Module.delete((void*)ptr);

        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    /// <summary>
    /// Fills _Count doubles starting at _Ptr with *_Val via bof, and returns the position just past
    /// them. The addition is in double units, so a _Count of 3 moves 24 bytes.
    /// </summary>
    public static unsafe double* bco(std.ay* _this, double* _Ptr, uint _Count, double* _Val)
    {
        var tag = default(std._Scalar_ptr_iterator_tag);
        bof(_Ptr, _Count, _Val, (std.ax*)_this, tag);
        return _Ptr + _Count;
    }

    public static unsafe std.bm* bcp(std.bm* _this, std.ax* _Al)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.ax* bcq(std.ax* _this)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.az._Node** bcr(std.az._Node* _Pnode)
    {
        return (std.az._Node**)_Pnode;
    }

    public static unsafe std.az._Node** bcs(std.az._Node* _Pnode)
    {
        return (std.az._Node**)((byte*)_Pnode + 4);
    }

    public static unsafe void bcu(std.bn* _this, std.az._Node* _Ptr, uint __unnamed001)
    {
        Module.delete((void*)_Ptr);
    }

    /// <summary>
    /// Unlike bbx, bcg and bda, this destroy step hands the node to bnn. The node's memory is freed
    /// by a separate call to bcu.
    /// </summary>
    public static unsafe void bcv(std.bn* _this, std.az._Node* _Ptr)
    {
        bnn(_Ptr);
    }

    public static unsafe std.ba._Node** bcw(std.ba._Node* _Pnode)
    {
        return (std.ba._Node**)_Pnode;
    }

    public static unsafe std.ba._Node** bcx(std.ba._Node* _Pnode)
    {
        return (std.ba._Node**)((byte*)_Pnode + 4);
    }

    public static unsafe void bcz(std.bo* _this, std.ba._Node* _Ptr, uint __unnamed001)
    {
        Module.delete((void*)_Ptr);
    }

    public static unsafe void bda(std.bo* _this, std.ba._Node* _Ptr)
    {
    }

    /// <summary>
    /// Capacity in Receptacles: (end - first) / 312, with end at offset 12. azf uses offset 8
    /// instead to get the live count.
    /// </summary>
    public static unsafe uint bdb(std.x* _this)
    {
        uint start = (uint)*(int*)((byte*)_this + 4);
        if (start == 0)
            return 0;

        return (uint)((*(int*)((byte*)_this + 12) - (int)start) / 312);
    }

    /// <summary>
    /// Same allocation scheme as bcm, with 312-byte elements. 13765920 * 312 = 4294967040, the
    /// largest such product below 2^32, so counts above it go to bgy first.
    /// </summary>
    public static unsafe bool bdd(std.x* _this, uint _Capacity)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        if (_Capacity == 0)
            return false;

        if (13765920u < _Capacity)
            bgy(_this);

        uint size = _Capacity * 312;
        int block = (int)@new(size);
        *(int*)((byte*)_this + 4) = block;
        *(int*)((byte*)_this + 8) = block;
        *(int*)((byte*)_this + 12) = (int)size + block;
        return true;
    }

    /// <summary>
    /// Runs bln over the Receptacles in [_First, _Last), passing this vector as the allocator. No
    /// memory is freed, and the vector's three pointers are left as they are.
    /// </summary>
    public static unsafe void bde(std.x* _this, Receptacle* _First, Receptacle* _Last)
    {
        var tag = default(std._Nonscalar_ptr_iterator_tag);
        bln(_First, _Last, (std.bb*)_this, tag);
    }

    public static unsafe void bdf(std.x* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
        {
            var tag = default(std._Nonscalar_ptr_iterator_tag);
            bln((Receptacle*)ptr, (Receptacle*)*(int*)((byte*)_this + 8), (std.bb*)_this, tag);
            Module.delete((void*)*(int*)((byte*)_this + 4));
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    /// <summary>
    /// Fills _Count Receptacles from *_Val via bog, and returns _Ptr advanced by _Count * 312
    /// bytes. For example, a _Count of 2 gives _Ptr + 624.
    /// </summary>
    public static unsafe Receptacle* bdg(std.x* _this, Receptacle* _Ptr, uint _Count, Receptacle* _Val)
    {
        var tag = default(std._Nonscalar_ptr_iterator_tag);
        bog(_Ptr, _Count, _Val, (std.bb*)_this, tag);
        return (Receptacle*)((byte*)_Ptr + _Count * 312);
    }

    public static unsafe std.bp* bdh(std.bp* _this, std.bb* _Al)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.bb* bdi(std.bb* _this)
    {
        /* do nothing */
        return _this;
    }

    public static unsafe std.bq._Node** bdj(std.bq._Node* _Pnode)
    {
        return (std.bq._Node**)_Pnode;
    }

    public static unsafe std.w* azj(std.w* _this, std.bc* _Al)
    {
        *(int*)((byte*)_this + 4) = (int)bdr(_this);
        *(int*)((byte*)_this + 8) = 0;
        return _this;
    }

    public static unsafe std.w.iterator* bdk(std.w* _this, std.w.iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// The empty test reads only the count at offset 8, not the head pointer.
    /// </summary>
    public static unsafe bool bdl(std.w* _this)
    {
        return *(int*)((byte*)_this + 8) == 0;
    }

    /// <summary>
    /// Swaps the head pointer and the count between the two lists with plain word exchanges; no
    /// nodes are copied or freed. Swapping a list with itself leaves it unchanged.
    /// </summary>
    public static unsafe void bdo(std.w* _this, std.w* _Right)
    {
        int head = *(int*)((byte*)_this + 4);
        *(int*)((byte*)_this + 4) = *(int*)((byte*)_Right + 4);
        *(int*)((byte*)_Right + 4) = head;
        uint size = (uint)*(int*)((byte*)_this + 8);
        *(int*)((byte*)_this + 8) = *(int*)((byte*)_Right + 8);
        *(int*)((byte*)_Right + 8) = (int)size;
    }

    public static unsafe void bds(std.w* _this)
    {
        bhd(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe std.br* bdt(std.br* _this, std.bc* _Al)
    {
        return _this;
    }

    public static unsafe std.bc* bdu(std.bc* _this)
    {
        return _this;
    }

    /// <summary>
    /// Building version of the allocation: 440-byte elements. 9761289 * 440 = 4294967160 is the
    /// largest such product below 2^32, so larger counts go to bho first.
    /// </summary>
    public static unsafe bool bdv(std.q* _this, uint _Capacity)
    {
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
        if (_Capacity == 0)
            return false;

        if (9761289u < _Capacity)
            bho(_this);

        uint size = _Capacity * 440;
        int block = (int)@new(size);
        *(int*)((byte*)_this + 4) = block;
        *(int*)((byte*)_this + 8) = block;
        *(int*)((byte*)_this + 12) = (int)size + block;
        return true;
    }

    public static unsafe void bdw(std.q* _this)
    {
        uint ptr = (uint)*(int*)((byte*)_this + 4);
        if (ptr != 0)
        {
            var tag = default(std._Nonscalar_ptr_iterator_tag);
            bmw((Building*)ptr, (Building*)*(int*)((byte*)_this + 8), (std.be*)_this, tag);
            Module.delete((void*)*(int*)((byte*)_this + 4));
        }
        *(int*)((byte*)_this + 4) = 0;
        *(int*)((byte*)_this + 8) = 0;
        *(int*)((byte*)_this + 12) = 0;
    }

    public static unsafe std.bs* bdx(std.bs* _this, std.be* _Al)
    {
        return _this;
    }

    public static unsafe std.be* bdy(std.be* _this)
    {
        return _this;
    }

    public static unsafe std.q.iterator* azw(std.q.iterator* _this, Building* _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    public static unsafe Building* bdz(std.q.iterator* _this)
    {
        return (Building*)*(int*)_this;
    }

    /// <summary>
    /// Pre-increment moves forward by one Building, which is 440 bytes.
    /// </summary>
    public static unsafe std.q.iterator* azy(std.q.iterator* _this)
    {
        *(int*)_this = *(int*)_this + 440;
        return _this;
    }

    public static unsafe std.q.const_iterator* beb(std.q.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe bool bec(std.q.const_iterator* _this, std.q.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    /// <summary>
    /// Wraps a node address in the iterator. bdk builds the begin iterator of std.w from the head
    /// at offset 4.
    /// </summary>
    public static unsafe std.w.iterator* bed(std.w.iterator* _this, std.bq._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    public static unsafe int* bef(std.w.const_iterator* _this)
    {
        return (int*)(*(int*)_this + 8);
    }

    public static unsafe bool beg(std.w.const_iterator* _this, std.w.const_iterator* _Right)
    {
        return *(int*)_this != *(int*)_Right;
    }

    public static unsafe std.x.iterator* bab(std.x.iterator* _this, Receptacle* _Ptr)
    {
        *(int*)_this = (int)_Ptr;
        return _this;
    }

    /// <summary>
    /// Moves forward by one Receptacle (312 bytes). beh handles any number of steps.
    /// </summary>
    public static unsafe std.x.iterator* bae(std.x.iterator* _this)
    {
        *(int*)_this = *(int*)_this + 312;
        return _this;
    }

    /// <summary>
    /// Moves by _Off whole Receptacles: an _Off of 2 adds 624 bytes, and a negative _Off moves
    /// backward. The arithmetic is done in int, and no bounds are checked.
    /// </summary>
    public static unsafe std.x.iterator* beh(std.x.iterator* _this, int _Off)
    {
        *(int*)_this = *(int*)_this + _Off * 312;
        return _this;
    }

    public static unsafe std.x.const_iterator* bei(std.x.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Receptacle* bej(std.x.const_iterator* _this)
    {
        return (Receptacle*)*(int*)_this;
    }

    public static unsafe bool bek(std.x.const_iterator* _this, std.x.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    public static unsafe std.y.iterator* bah(std.y.iterator* _this, std.bg._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    public static unsafe std.y.const_iterator* bel(std.y.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Eggs_Cohort* bem(std.y.const_iterator* _this)
    {
        return (Eggs_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool ben(std.y.const_iterator* _this, std.y.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    public static unsafe std.z.iterator* bam(std.z.iterator* _this, std.at._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    public static unsafe std.z.const_iterator* beo(std.z.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Larvae_Cohort* bep(std.z.const_iterator* _this)
    {
        return (Larvae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool beq(std.z.const_iterator* _this, std.z.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    public static unsafe std.aa.iterator* bar(std.aa.iterator* _this, std.aw._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    public static unsafe std.aa.const_iterator* ber(std.aa.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Pupae_Cohort* bes(std.aa.const_iterator* _this)
    {
        return (Pupae_Cohort*)(*(int*)_this + 8);
    }

    public static unsafe bool bet(std.aa.const_iterator* _this, std.aa.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    public static unsafe std.ab.iterator* baw(std.ab.iterator* _this, std.az._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }

    public static unsafe std.ab.const_iterator* beu(std.ab.const_iterator* _this)
    {
        *(int*)_this = 0;
        return _this;
    }

    public static unsafe Female_Adult* bev(std.ab.const_iterator* _this)
    {
        return (Female_Adult*)(*(int*)_this + 8);
    }

    public static unsafe bool bew(std.ab.const_iterator* _this, std.ab.const_iterator* _Right)
    {
        return *(int*)_this == *(int*)_Right;
    }

    /// <summary>
    /// Returns the raw az node address held by the iterator, not the Female_Adult payload at node +
    /// 8.
    /// </summary>
    public static unsafe std.az._Node* bex(std.ab.const_iterator* _this)
    {
        return (std.az._Node*)*(int*)_this;
    }

    public static unsafe std.ac.iterator* bbb(std.ac.iterator* _this, std.ba._Node* _Pnode)
    {
        *(int*)_this = (int)_Pnode;
        return _this;
    }
}
