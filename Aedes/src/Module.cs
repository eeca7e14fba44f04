/*
 * Declares, as bodiless static extern methods of Module, the native routines the program calls.
 * These are C runtime string, memory, stdio, number-parsing, time, directory and process
 * functions; C++ runtime exception hooks; and short-named routines that take pointers to std
 * structures such as _Lockit, _Mutex, _Locinfo, ios_base, locale and _String_base. Each carries
 * MethodImplOptions.Unmanaged with PreserveSig, so a call goes straight to native code with the
 * signature exactly as written, and SuppressUnmanagedCodeSecurity, which skips the permission
 * stack walk per call. Only strlen names a library through DllImport. Sizes and counts are
 * declared as uint, so they are 32 bits wide on this side.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module
{
    /// <summary>
    /// Counts the bytes before the first zero byte, so p0 must point at a zero-terminated buffer;
    /// for the bytes 'a','b',0 it returns 2.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [DllImport("libc")]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strlen(sbyte* p0);

    /// <summary>
    /// Returns a pointer of the same type as p0; like cks, ckx, both cla overloads, bsn and clj, it
    /// is marked SpecialName.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std._Lockit* ckm(std._Lockit* p0, int p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckl(std._Lockit* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckn(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cko(std.ios_base* p0, int p1, bool p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckp(std._Mutex* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckq(std._Mutex* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std._Locinfo* cks(std._Locinfo* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckr(std._Locinfo* p0);

    /// <summary>
    /// Pairs with __CxxRegisterExceptionObject: each object registered by a handler is unregistered
    /// once that handler finishes, and the int passes along whether the exception is being
    /// rethrown.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void __CxxUnregisterExceptionObject(void* p0, int p1);

    /// <summary>
    /// Raises a native C++ exception from object p0, described by the throw information in p1;
    /// control does not come back to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void _CxxThrowException(void* p0, _s__ThrowInfo* p1);

    /// <summary>
    /// Registers the exception that p0 refers to, using p1 as storage that must be at least as
    /// large as __CxxQueryExceptionSize reports.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxRegisterExceptionObject(void* p0, void* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int __CxxQueryExceptionSize();

    /// <summary>
    /// Returns nonzero when the exception that p0 refers to is a rethrow, which is the value later
    /// handed to __CxxUnregisterExceptionObject.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxDetectRethrow(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int __CxxExceptionFilter(void* p0, void* p1, int p2, void* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckt(std._String_base* p0);

    /// <summary>
    /// The return is marshalled as a single byte (U1), so only that byte of the native result is
    /// read as the bool.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    [return: MarshalAs(UnmanagedType.U1)]
    public static extern bool cku();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckv(std._String_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckw(std.locale.facet* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe bad_cast* ckx(bad_cast* p0, sbyte* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale.facet* cky(std.locale* p0, uint p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void ckz(exception* p0);

    /// <summary>
    /// Two overloads share this name: this one receives a second exception pointer besides the
    /// target, and the next one receives only the target.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* cla(exception* p0, exception* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe exception* cla(exception* p0);

    /// <summary>
    /// Returns numeric formatting data for the current C locale in a structure owned by the
    /// runtime, which later locale changes may overwrite, so copy any field you need to keep.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe lconv* localeconv();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* clb(uint p0);

    /// <summary>
    /// Scans the first p2 bytes for p1, converted to unsigned char, and returns a pointer to the
    /// first match or null.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memchr(void* p0, int p1, uint p2);

    /// <summary>
    /// Returns the length of the leading run of p0 that contains no byte of p1; for "abc,d" and ","
    /// it returns 3.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strcspn(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns 0 on success and EOF on failure; either way, do not use the stream pointer again.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fclose(_iobuf* p0);

    /// <summary>
    /// Returns null when the file cannot be opened, with the reason left in errno.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* fopen(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Appends p1 after p0's terminator and returns p0, so p0 must have room for both strings and
    /// one zero byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strcat(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns seconds since the epoch and also stores them through p0 when p0 is not null; the int
    /// declaration fixes the value at 32 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int time(int* p0);

    /// <summary>
    /// Returns the conversion vector by value, so each call yields its own copy.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _Cvtvec _Getcvt();

    /// <summary>
    /// Like cln through clw further down, this and the next four take no arguments and return
    /// nothing, so any effect they have is on native state alone.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clc();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cld();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cle();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clf();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clg();

    /// <summary>
    /// Unlike a plain copy, it gives a correct result when the two ranges overlap; it returns p0.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void* memmove(void* p0, void* p1, uint p2);

    /// <summary>
    /// Writes p0 followed by a newline to standard output and returns EOF on error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int puts(sbyte* p0);

    /// <summary>
    /// Compares the bytes as unsigned values; for "ab" and "ac" with p2 = 2 the result is negative,
    /// and equal ranges give zero.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int memcmp(void* p0, void* p1, uint p2);

    /// <summary>
    /// Returns by value the character-class table that _Tolower and _Toupper expect by pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern _Ctypevec _Getctype();

    /// <summary>
    /// Accepts only C-heap pointers, such as a buffer that _getcwd allocated; passing null does
    /// nothing.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void free(void* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clh(std.ios_base* p0);

    /// <summary>
    /// Maps p0 through the table at p1, which should be the address of a _Ctypevec taken from
    /// _Getctype.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _Tolower(int p0, _Ctypevec* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _Toupper(int p0, _Ctypevec* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cli(std._Mutex* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std.locale* bsn(std.locale* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SpecialName]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe std._Mutex* clj(std._Mutex* p0);

    /// <summary>
    /// Must be called before any other operation on the stream; p2 selects full, line or no
    /// buffering, and a nonzero return means the request was refused.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int setvbuf(_iobuf* p0, sbyte* p1, int p2, uint p3);

    /// <summary>
    /// With a null stream, flushes every output stream; returns EOF on a write error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fflush(_iobuf* p0);

    /// <summary>
    /// Pushes one character back for the next read; passing EOF leaves the stream unchanged and
    /// returns EOF.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ungetc(int p0, _iobuf* p1);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void clk(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe void cll(std.ios_base* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe _iobuf* clm(sbyte* p0, int p1, int p2);

    /// <summary>
    /// Returns the number of whole items of p1 bytes written, so a result below p2 signals an
    /// error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint fwrite(void* p0, uint p1, uint p2, _iobuf* p3);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fputc(int p0, _iobuf* p1);

    /// <summary>
    /// Returns int so that EOF (-1) stays distinct from the byte value 255.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fgetc(_iobuf* p0);

    /// <summary>
    /// Stores the position as a 64-bit value through p1, which fsetpos accepts to return to that
    /// spot.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fgetpos(_iobuf* p0, long* p1);

    /// <summary>
    /// The offset is a 32-bit int, measured from the origin p2 (start, current position or end).
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fseek(_iobuf* p0, int p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fsetpos(_iobuf* p0, long* p1);

    /// <summary>
    /// Flushes and closes open streams and runs registered exit handlers before ending the process;
    /// it never returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void exit(int p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cln();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clo();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clp();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clq();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clr();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void cls();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clt();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clu();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clv();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern void clw();

    /// <summary>
    /// Depends on the current C locale, and characters that are not letters pass through unchanged;
    /// 97 ('a') becomes 65 ('A').
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern int toupper(int p0);

    /// <summary>
    /// Base 0 lets the prefix choose the base; on overflow it returns the largest value and sets
    /// errno to ERANGE, and p1 receives the address where parsing stopped.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe uint strtoul(sbyte* p0, sbyte** p1, int p2);

    /// <summary>
    /// Points at the calling thread's errno; set it to 0 before a strtol-style call so that a later
    /// ERANGE clearly comes from that call.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int* _errno();

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int strtol(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe long _strtoi64(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe ulong _strtoui64(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe float _Stof(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double _Stod(sbyte* p0, sbyte** p1, int p2);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe double _Stold(sbyte* p0, sbyte** p1, int p2);

    /// <summary>
    /// Keeps hidden state between calls: pass the string first, then null to continue. It writes
    /// zero bytes into the string, so two tokenizations must not be interleaved.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* strtok(sbyte* p0, sbyte* p1);

    /// <summary>
    /// Returns a pointer to a static text buffer ending in a newline, which the next call
    /// overwrites.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* ctime(int* p0);

    /// <summary>
    /// Returns -1 on failure, and the int result limits positions to 32 bits.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int ftell(_iobuf* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _mkdir(sbyte* p0);

    /// <summary>
    /// Declared next to chdir below with the same argument and result shape.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int _chdir(sbyte* p0);

    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int chdir(sbyte* p0);

    /// <summary>
    /// Unlike puts, adds no newline.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int fputs(sbyte* p0, _iobuf* p1);

    /// <summary>
    /// Reads at most p1 - 1 bytes, stopping after a newline, and zero-terminates the buffer; with
    /// p1 = 5 and the input "hello\n" it yields "hell". Returns null at end of file before any byte
    /// is read, or on error.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* fgets(sbyte* p0, int p1, _iobuf* p2);

    /// <summary>
    /// Runs p0 through the command processor; a null p0 only asks whether one is available.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe int system(sbyte* p0);

    /// <summary>
    /// Fills p0, whose size is p1; with a null p0 it allocates the buffer, which must be released
    /// with free. Returns null when the buffer is too small.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern unsafe sbyte* _getcwd(sbyte* p0, int p1);

    /// <summary>
    /// The C runtime entry that sets up the runtime, runs main and exits with main's result.
    /// </summary>
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    [SuppressUnmanagedCodeSecurity]
    public static extern uint _mainCRTStartup();
}
