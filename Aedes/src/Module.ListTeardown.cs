internal static partial class Module
{
    /// <summary>
    /// Const-iterator overload of aya: stores the pointer at offset 4 of the std.y into _Result and
    /// returns _Result.
    /// </summary>
    public static unsafe std.y.const_iterator* aya(std.y* _this, std.y.const_iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// Runs the same three steps as axy: call bfr, free the block at offset 4, then zero that slot.
    /// </summary>
    public static unsafe void bbm(std.y* _this)
    {
        bfr(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe std.z.const_iterator* ayg(std.z* _this, std.z.const_iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    /// <summary>
    /// Same shape for std.z using ayi, as in aye. bcc and bbi below follow it with ayo for std.aa
    /// and bfm for std.ap.
    /// </summary>
    public static unsafe void bbt(std.z* _this)
    {
        ayi(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe std.aa.const_iterator* aym(std.aa* _this, std.aa.const_iterator* _Result)
    {
        *(int*)_Result = *(int*)((byte*)_this + 4);
        return _Result;
    }

    public static unsafe void bcc(std.aa* _this)
    {
        ayo(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }

    public static unsafe void bbi(std.ap* _this)
    {
        bfm(_this);
        Module.delete((void*)*(int*)((byte*)_this + 4));
        *(int*)((byte*)_this + 4) = 0;
    }
}
