/*
 * Each method runs one routine of a MIPS-style program against the register file in ctx and the
 * memory in ram. It enters through RuntimeDispatcher.CheckEntry and leaves through
 * RuntimeDispatcher.OnReturn with the address in register 31. Register 29 serves as the stack
 * pointer: a routine that calls out lowers it, saves register 31 and the full 128-bit registers it
 * reuses, and restores them before returning. Most routines follow the word at offset 1828 of an
 * object, either to forward a call or to reach the object at offset 1520 and call through its
 * table. Indirect calls read a signed 16-bit adjustment and a code address from a table entry, add
 * the adjustment to the object pointer to form register 4, and go through
 * RuntimeDispatcher.CallIndirect. Two routines end with the same clears of words 168, 172 and 180
 * of their first argument plus one fixed memory word.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x003487B0</summary>
    public static void sub_003487B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so neither the stack nor any register
        // is touched here; every other path ends in OnReturn.
        if (RuntimeDispatcher.CheckEntry(0x003487B0, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -32);
        // Register 16 is saved in full because the body keeps the first argument in it across the
        // calls below; register 31 is saved because each call replaces it.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(16));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1836));
        // A zero word at offset 1836 ends the routine at once: register 16 is restored and the
        // field is left as it is.
        if ((*ctx).GetU64(5) == (*ctx).GetU64(0))
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        }
        else
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)192));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)196));
            // The object at offset 1836 is called through its table: its first word points to a
            // table whose entry at 192 holds a signed 16-bit adjustment and, at 196, the code
            // address. The adjustment is added to the object pointer to form register 4; an object
            // at 0x1000 with adjustment -8 is called with 0x0FF8.
            uint ptr_0 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, (ulong)3442656);
            (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_0, ctx, ram);
            // A zero result in register 2 skips both the second call and sub_00186B70. On either
            // path register 6 ends up holding the word at offset 1836, read again after the calls
            // rather than reused from register 5.
            if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1836));
            }
            else
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1836));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)192));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)196));
                // The same table entry at 192/196 is called again on the object just read from
                // offset 1836. Its result in register 2 becomes register 4 for sub_00186B70, with
                // register 5 read again from offset 1836.
                uint ptr_1 = (*ctx).GetU32(2);
                (*ctx).SetU64(31, (ulong)3442688);
                (*ctx).SetS32(4, (*ctx).GetS32(5) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_1, ctx, ram);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1836));
                (*ctx).SetU64(31, (ulong)3442700);
                (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                sub_00186B70(ctx, ram);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1836));
            }
            // Register 5 is set to 3 on both paths, so when the object is non-null the call
            // through its table entry at 48/52 receives 3 as its second argument.
            bool isZero_0 = (*ctx).GetU64(6) == (*ctx).GetU64(0);
            (*ctx).SetS32(5, 3);
            if (!isZero_0)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)48));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)52));
                uint ptr_2 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, (ulong)3442732);
                (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_2, ctx, ram);
            }
            // This store runs whether or not the object was null, so on the non-empty path offset
            // 1836 is zero on return.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + (uint)1836, (*ctx).GetU32(0));
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        // Register 31 is read back from the frame first, so OnReturn gets the address held on
        // entry, not the ones set for the calls.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348840</summary>
    public static void sub_00348840(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348840, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // The 112-byte frame keeps registers 18, 19, 16 and 17 at offsets 64, 48, 96 and 80, and
        // register 31 at 32. Bytes 0 to 31 stay free and serve as the buffer passed to
        // sub_003D6990 and sub_00412B08.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)64, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)48, (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)96, (*ctx).GetVec(16));
        (*ctx).SetU64(19, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)80, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)8));
        // Register 19 keeps the second argument and register 18 the first. A zero word at offset 8
        // of the second argument skips the whole body, leaving offset 380 of the first untouched.
        bool isZero_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!isZero_0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)1828));
            (*ctx).SetS32(16, 5111808);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -27272);
            (*ctx).SetU64(31, (ulong)3442812);
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)236));
            // sub_001D9E90 receives the word at offset 236 of the structure at offset 1828. Its
            // result becomes the third argument of sub_003D6990, with the address built in
            // register 16 as the second and the stack buffer as the first.
            sub_001D9E90(ctx, ram);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)3442828);
            (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            sub_003D6990(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)3442840);
            (*ctx).SetS32(5, 1);
            // sub_00412B08 gets the filled stack buffer and 1. Its result replaces register 16 and
            // is the second argument of sub_00412A50 and of the first sub_004127D8 call.
            sub_00412B08(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5832704);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(17, (*ctx).GetS32(2) + -30144);
            (*ctx).SetU64(31, (ulong)3442864);
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            sub_00412A50(ctx, ram);
            // Each step runs only when the previous one returned nonzero: a zero from sub_00412A50
            // skips sub_004127D8, and a zero from that skips sub_004114C8.
            bool isZero_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            if (!isZero_1)
            {
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, (ulong)3442888);
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // Registers 6 and 7 are cleared by adding register 0 to itself, which is how this
                // code loads zero.
                sub_004127D8(ctx, ram);
                bool isZero_2 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                if (!isZero_2)
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, (ulong)3442908);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // sub_004114C8 receives the result of sub_004127D8 as its second argument and
                    // zero as its third.
                    sub_004114C8(ctx, ram);
                }
            }
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)380));
            // A nonzero word at offset 380 is passed to sub_004525B8 and then cleared; a zero word
            // skips both, so sub_004525B8 is never called with zero here.
            if ((*ctx).GetU64(4) == (*ctx).GetU64(0))
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)8));
            }
            else
            {
                (*ctx).SetU64(31, (ulong)3442928);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)380, (*ctx).GetU32(0));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + (uint)8));
            }
            (*ctx).SetS32(4, 5832704);
            (*ctx).SetS32(4, (*ctx).GetS32(4) + -16576);
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)3442956);
            (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // This second sub_004127D8 call uses another fixed address in register 4, with
            // register 5 reloaded from offset 8 of the second argument. Its result is stored at
            // offset 380, replacing the value handled above.
            sub_004127D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)380, (*ctx).GetU32(2));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)96));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)80));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)64));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)48));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348930</summary>
    public static void sub_00348930(CpuContext* ctx, byte* ram)
    {
        // Register 4 is replaced by the word at offset 1828 of the object it points to, and the
        // other argument registers go unchanged to sub_001DD5D8. The 16-byte frame only keeps
        // register 31 across the call.
        if (RuntimeDispatcher.CheckEntry(0x00348930, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)3443008);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)1828));
        sub_001DD5D8(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348950</summary>
    public static void sub_00348950(CpuContext* ctx, byte* ram)
    {
        // Same forwarding through offset 1828, here to sub_001DD550.
        if (RuntimeDispatcher.CheckEntry(0x00348950, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)3443040);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)1828));
        sub_001DD550(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348970</summary>
    public static void sub_00348970(CpuContext* ctx, byte* ram)
    {
        // Frees 16 bytes of stack and continues in sub_00348978 without an OnReturn of its own.
        // With register 29 at 0x1000 on entry, the frame is built at 0x1000 again and the caller
        // gets back 0x1010.
        if (RuntimeDispatcher.CheckEntry(0x00348970, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        sub_00348978(ctx, ram);
    }

    /// <summary>Function at 0x00348978</summary>
    public static void sub_00348978(CpuContext* ctx, byte* ram)
    {
        // Forwards through offset 1828 to sub_001DD450.
        if (RuntimeDispatcher.CheckEntry(0x00348978, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)3443080);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)1828));
        sub_001DD450(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348998</summary>
    public static void sub_00348998(CpuContext* ctx, byte* ram)
    {
        // Forwards through offset 1828 to sub_001DD520.
        if (RuntimeDispatcher.CheckEntry(0x00348998, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)3443112);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)1828));
        sub_001DD520(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x003489B8</summary>
    public static void sub_003489B8(CpuContext* ctx, byte* ram)
    {
        // Forwards through offset 1828 to sub_001DD478.
        if (RuntimeDispatcher.CheckEntry(0x003489B8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(31, (ulong)3443144);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + (uint)1828));
        sub_001DD478(ctx, ram);
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x003489E8</summary>
    public static void sub_003489E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003489E8, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // The 64-byte frame keeps register 31 at offset 0 and registers 18, 17 and 16 at 16, 32
        // and 48. Register 18 keeps the first argument for the clears at the end.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)48, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(17));
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)32));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)1932));
        // Register 17 is the object at offset 32 of the second argument, and its word at offset
        // 1932 gates the three indirect calls. Register 16, the word at offset 152 of the first
        // argument, is loaded on both paths.
        bool isZero_0 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)152));
        if (!isZero_0)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)96));
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(12, (*ctx).GetU32(1));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)616));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)620));
            // Here the table pointer comes from offset 96 of the object in register 16, not from
            // the object's first word. Entry 616/620 is called with floating-point register 12 set
            // to the fixed bit pattern loaded into register 1.
            uint ptr_0 = (*ctx).GetU32(3);
            (*ctx).SetU64(31, (ulong)3443244);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_0, ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)1828));
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)1520));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)216));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)220));
            // Between the two calls to that entry, the object at offset 1520 of the structure at
            // offset 1828 is called through its entry at 216/220, with register 16 as the second
            // argument.
            uint ptr_2 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, (ulong)3443276);
            (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_2, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)96));
            (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)4));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + (uint)616));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)620));
            // Entry 616/620 is called again, now with floating-point register 12 holding the raw
            // bits of the word at offset 4 of register 17's object. The order is fixed value, then
            // the 1520 call, then the stored value.
            uint ptr_3 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, (ulong)3443300);
            (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(ptr_3, ctx, ram);
        }
        // Words 172, 180 and 168 of the first argument are zeroed on both paths.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)172, (*ctx).GetU32(0));
        (*ctx).SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)180, (*ctx).GetU32(0));
        // Adding 4294944440 wraps modulo 2^32, so the target is 5308416 - 22856 = 5285560, a fixed
        // word cleared with the object's fields.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)4294944440, (*ctx).GetU32(0));
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)168, (*ctx).GetU32(0));
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)48));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)32));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)16));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>Function at 0x00348A90</summary>
    public static void sub_00348A90(CpuContext* ctx, byte* ram)
    {
        // Frees 32 bytes and continues in sub_00348A98, whose 128-byte frame then starts 96 bytes
        // below this routine's entry stack pointer. On return register 29 is 32 higher than at
        // entry.
        if (RuntimeDispatcher.CheckEntry(0x00348A90, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 32);
        sub_00348A98(ctx, ram);
    }

    /// <summary>Function at 0x00348A98</summary>
    public static void sub_00348A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348A98, ctx, ram)) return;

        (*ctx).SetS32(29, (*ctx).GetS32(29) + -128);
        // The 128-byte frame keeps register 31 at 64 and registers 18, 17 and 16 at 80, 96 and
        // 112, leaving bytes 0 to 63 for a copied 64-byte block.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)80, (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)112, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)96, (*ctx).GetVec(17));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)64, (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)56));
        (*ctx).SetU64(2, (*ctx).GetU64(2) & 2ul);
        // Only bit value 2 of the word at offset 56 of the second argument is tested. When it is
        // set the routine only restores registers: a word of 6 skips the body, a word of 5 runs
        // it.
        bool isSet_0 = (*ctx).GetU64(2) != (*ctx).GetU64(0);
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!isSet_0)
        {
            (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + (uint)32));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1932));
            // As in sub_003489E8, offset 32 of the second argument gives the object, here register
            // 16, whose word at 1932 gates the inner block. Offset 152 of the first argument gives
            // register 17.
            bool isZero_1 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + (uint)152));
            if (!isZero_1)
            {
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(16) + (uint)272));
                (*ctx).SetS32(6, (*ctx).GetS32(16) + 272);
                (*ctx).SetS32(4, (*ctx).GetS32(16) + 924);
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // The 64 bytes at offset 272 of register 16 are copied into the frame in four
                // 128-bit moves. Register 7 points to this copy, so sub_00404058 receives the
                // frame copy, not the block itself.
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29), (*ctx).GetVec(2));
                (*ctx).SetU64(7, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + (uint)16));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)16, (*ctx).GetVec(2));
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + (uint)32));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)32, (*ctx).GetVec(3));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(6) + (uint)48));
                Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + (uint)48, (*ctx).GetVec(2));
                (*ctx).SetU64(31, (ulong)3443460);
                (*ctx).SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)380));
                // Register 6 served as the copy's source and is now overwritten with the word at
                // offset 380. Register 4 points at offset 924 of the same object, and register 5
                // holds register 17.
                sub_00404058(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)1828));
                (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                (*ctx).SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + (uint)1520));
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8)));
                (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)208));
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)212));
                // The object at offset 1520 of the structure at offset 1828 is called through its
                // entry at 208/212, with register 17 as the second argument and zeros as the third
                // and fourth.
                uint ptr_0 = (*ctx).GetU32(3);
                (*ctx).SetU64(31, (ulong)3443500);
                (*ctx).SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
                RuntimeDispatcher.CallIndirect(ptr_0, ctx, ram);
            }
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, (ulong)3443512);
            (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // sub_003210D0 runs with registers 16 and 17 whether or not the gated block ran, and
            // is followed by the same four clears that end sub_003489E8.
            sub_003210D0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)172, (*ctx).GetU32(0));
            (*ctx).SetS32(2, 5308416);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)180, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + (uint)4294944440, (*ctx).GetU32(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + (uint)168, (*ctx).GetU32(0));
        }
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)112));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)96));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)80));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)64));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 128);
        // When bit value 2 was set the routine arrives here directly, so neither sub_003210D0 nor
        // the clears have run.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
