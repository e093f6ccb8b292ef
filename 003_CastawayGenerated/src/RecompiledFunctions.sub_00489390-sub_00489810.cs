/*
 * Guest routines that run against a CpuContext and a raw RAM pointer. Each one first asks
 * RuntimeDispatcher.CheckEntry whether to run and returns at once when it says so. It then works
 * through numbered registers and Ps2Memory reads and writes, and ends either through OnReturn with
 * register 31 or by falling into another routine. Register 29 serves as the stack pointer, and
 * saved registers are spilled to its frame and reloaded from it. Arguments arrive in registers 4
 * to 7, results leave in register 2, and register 0 is read as a constant zero. The set holds
 * syscall stubs, a word copy, a word search, a pair that clears or sets bit 16 of coprocessor-0
 * register 12, a length-checked string join, and sub_00489760, which runs several setup routines
 * in a fixed order.
 */
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00482970 with argument 4 (32 &gt;&gt; 3) and returns 1 in register 2 when mask 4
    /// &lt;&lt; 16 (0x40000) is set in its result, else 0; when it is set, it also calls
    /// sub_004829E0 and then sub_0048ABB8 twice, first with arguments (1, 1) and then with (0, 1).
    /// </summary>
    public static void sub_00489390(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756368, ctx, ram)) return;
        // The 16-byte frame holds only the saved register 31, which must be reloaded before
        // OnReturn because every call below overwrites it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-16)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 4756384);
        ctx->SetS32(4, (int)(32 >> 3));
        sub_00482970(ctx, ram);
        ctx->SetS32(3, (int)(4 << 16));
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        // The test is taken before register 2 is zeroed, so the clear path returns that zero,
        // while the other path's register 2 is overwritten by the calls and then forced to 1.
        bool isClear = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!isClear)
        {
            ctx->SetU64(31, 4756408);
            sub_004829E0(ctx, ram);
            ctx->SetS32(4, (int)(1));
            ctx->SetU64(31, 4756420);
            ctx->SetS32(5, (int)(1));
            sub_0048ABB8(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 4756432);
            ctx->SetS32(5, (int)(1));
            sub_0048ABB8(ctx, ram);
            ctx->SetS32(2, (int)(1));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(16)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a NUL-terminated string in register 4. If its length plus 11 reaches 81, it calls
    /// sub_00484B68 with the string as second argument and returns 0. Otherwise it joins the string
    /// held at register 17's fixed address with the argument in a stack buffer, and passes that
    /// buffer to sub_00489238, whose result it returns.
    /// </summary>
    public static void sub_004893E0(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756448, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-128)));
        ctx->SetS32(2, (int)(81 << 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU64(31));
        // Register 16 keeps the string start for the later copy and for the reject call, because
        // the length scan advances register 4.
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 0))));
        // (81 << 16) - 24400 gives 0x50A0B0, the string copied first into the buffer.
        ctx->SetS32(17, (int)(ctx->GetS32(2) + (int)(-24400)));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Register 3 points 11 bytes before the start, so the difference after the scan is
            // length + 11; for "abc", register 4 stops at start + 3, giving 14, and an empty
            // string gives 11.
            ctx->SetS32(3, (int)(ctx->GetS32(16) + (int)(-11)));
            do {
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(1)));
                ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 0))));
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) - ctx->GetS32(3)));
        } else {
            ctx->SetS32(3, (int)(ctx->GetS32(16) + (int)(-11)));
            ctx->SetS32(2, (int)(ctx->GetS32(4) - ctx->GetS32(3)));
        }
        // The unsigned compare accepts lengths 0 to 69 (69 + 11 = 80 < 81) and rejects 70 or more.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 81ul ? 1 : 0));
        bool fits = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (int)(81 << 16));
        if (!fits)
        {
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 4756556);
            // (81 << 16) - 24384 gives 0x50A0C0, the first argument to sub_00484B68 on the reject
            // path.
            ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(-24384)));
            sub_00484B68(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        } else {
            ctx->SetU64(31, 4756572);
            // sub_004853F0 is called with 0, then sub_00485590 with whatever registers the first
            // call leaves; neither result is read here.
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_004853F0(ctx, ram);
            ctx->SetU64(31, 4756580);
            sub_00485590(ctx, ram);
            // The signed load ends the loop and the unsigned copy is what gets stored; both are
            // zero together, so an empty prefix goes straight to the argument copy.
            ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 0))));
            // The joined string is written from the frame base upward; the saved registers begin
            // 80 bytes above it.
            ctx->SetU64(3, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 0)));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 0)));
                do {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(4)));
                    ctx->SetS32(17, (int)(ctx->GetS32(17) + (int)(1)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(1)));
                    ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 0)));
                    ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(17) + 0))));
                } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
                // Register 5 was loaded with the argument's first byte before the loop, so the
                // argument copy starts with that byte.
                ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            } else {
                ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 0)));
                ctx->SetU64(4, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
            }
            // An empty argument writes only the terminator; otherwise each byte is stored before
            // advancing, and the terminator follows the last one.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(0)));
            } else {
                do {
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(4)));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + (int)(1)));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + (int)(1)));
                    ctx->SetS32(2, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(16) + 0))));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
                Ps2Memory.Write8(ctx, ram, (ctx->GetU32(3) + 0), (byte)(ctx->GetU32(0)));
            }
            // The buffer goes to sub_00489238 with 0 as second argument. Register 2 is not touched
            // afterwards, so its result becomes this method's result.
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 4756700);
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00489238(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Clears bit 16 of coprocessor-0 register 12 and returns its state on entry as 1 or 0.
    /// </summary>
    public static void sub_004894F0(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756720, ctx, ram)) return;
        ctx->SetS32(3, (int)(ctx->Cop0[(int)(12)]));
        ctx->SetS32(2, (int)(1 << 16));
        ctx->SetU64(3, (ulong)(ctx->GetU64(3) & ctx->GetU64(2)));
        // Register 4 records whether the bit was set, because registers 2 and 3 are reused by the
        // loop.
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1 : 0));
        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
        {
            // Runs only when the bit started set. The mask 4294901759 keeps every bit except bit
            // 16, and the register is re-read until the bit reads back as 0.
            do {
                ctx->Cop0[(int)(12)] = ctx->Cop0[(int)(12)] & 4294901759u;
                ctx->SetS32(2, (int)(ctx->Cop0[(int)(12)]));
                ctx->SetS32(3, (int)(1 << 16));
                ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Sets bit 16 of coprocessor-0 register 12 and returns 1 if it was already set, else 0.
    /// </summary>
    public static void sub_00489540(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756800, ctx, ram)) return;
        ctx->SetS32(2, (int)(ctx->Cop0[(int)(12)]));
        ctx->SetS32(3, (int)(1 << 16));
        // The bit is sampled before the OR, so the result reflects the state on entry and not the
        // value just written.
        ctx->SetU64(2, (ulong)(ctx->GetU64(2) & ctx->GetU64(3)));
        ctx->Cop0[(int)(12)] = ctx->Cop0[(int)(12)] | 65536u;
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Builds two records on the stack, at offsets 0 and 32. Each has 1 at +4 and +8 and an address
    /// at +20: 0x50A0E0 for the first and 0x50A0F0 for the second, from (81 &lt;&lt; 16) minus
    /// 24352 and 24336. Each record is passed to sub_00482560, and the two results are stored at
    /// (74 &lt;&lt; 16) + 21664 and + 21668.
    /// </summary>
    public static void sub_00489558(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756824, ctx, ram)) return;
        ctx->SetS32(2, (int)(81 << 16));
        ctx->SetS32(5, (int)(81 << 16));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-80)));
        ctx->SetS32(3, (int)(1));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + (int)(-24352)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(-24336)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 20), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 52), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 8), ctx->GetU32(3));
        ctx->SetU64(31, 4756884);
        // This store of the second record's +4 field still comes before the first call, so both
        // records are complete before either is used.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36), ctx->GetU32(3));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, (int)(74 << 16));
        ctx->SetS32(4, (int)(ctx->GetS32(29) + (int)(32)));
        ctx->SetU64(31, 4756900);
        // The first result must be stored before the second call, since that call overwrites
        // register 2.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 21664), ctx->GetU32(2));
        sub_00482560(ctx, ram);
        ctx->SetS32(3, (int)(74 << 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3) + 21668), ctx->GetU32(2));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(80)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies the byte count in register 6, rounded down to whole 32-bit words, from register 5's
    /// address to register 4's, ascending, and returns 0. A count of 10 copies 2 words, and any
    /// count under 4 copies nothing.
    /// </summary>
    public static void sub_004895C0(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756928, ctx, ram)) return;
        // The logical shift treats the count as an unsigned 32-bit value.
        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 2));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            do {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0))));
                ctx->SetS32(7, (int)(ctx->GetS32(7) + (int)(1)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(4)));
                // The loop continues while the word counter in register 7 is below the word count;
                // both pointers advance by 4 per word.
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(6) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), ctx->GetU32(3));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(4)));
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Scans 32-bit words upward from register 4 for the value in register 6, bounded by register
    /// 5. It returns the address of the match, or 0.
    /// </summary>
    public static void sub_004895F8(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4756984, ctx, ram)) return;
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))));
        bool found = ctx->GetU64(2) == ctx->GetU64(6);
        // The bound is tested at the address being examined, so a match counts only if that
        // address is below register 5, and the first word is read even when the start is not below
        // the bound.
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
        if (!found)
        {
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(4)));
                while (true)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 0))));
                    found = ctx->GetU64(2) == ctx->GetU64(6);
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < ctx->GetU64(5) ? 1 : 0));
                    if (found)
                        break;
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                        break;
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(4)));
                }
            }
        }
        // Register 2 holds the last bound test, so a match at or past the end, or running off the
        // end, returns 0. With start 0x100, end 0x108 and words 5, 7, 9, searching for 7 returns
        // 0x104, while searching for 9 reads 0x108 but returns 0.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises syscall 131. Arguments stay in the registers as the caller set them, and the result
    /// is whatever the dispatcher leaves in register 2; sub_00489650 uses that result as an
    /// address.
    /// </summary>
    public static void sub_00489638(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757048, ctx, ram)) return;
        ctx->SetS32(3, (int)(131));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises register 29 by 32 and continues into sub_00489650 without an OnReturn of its own, so
    /// sub_00489650's return ends both. Its frame therefore sits 32 bytes higher than on a direct
    /// call.
    /// </summary>
    public static void sub_00489648(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757064, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(32)));
        sub_00489650(ctx, ram);
    }

    /// <summary>
    /// Raises syscall 116 twice, with word pairs read from (74 &lt;&lt; 16) + 21648 (words 0 and 1,
    /// then words 2 and 3). It then calls sub_00489638 twice with different third arguments and
    /// re-runs whichever result is lower, until the first result minus 524 equals the second minus
    /// 360. That common value is stored at (74 &lt;&lt; 16) + 21640.
    /// </summary>
    public static void sub_00489650(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757072, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-128)));
        ctx->SetS32(2, (int)(74 << 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(20));
        ctx->SetS32(21, (int)(73 << 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(19));
        ctx->SetS32(20, (int)(73 << 16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetU64(31));
        // Register 16 = 0x4A5490, the base of the four argument words.
        ctx->SetS32(16, (int)(ctx->GetS32(2) + (int)(21648)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetU64(22));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 21648))));
        ctx->SetU64(31, 4757136);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4))));
        sub_00489750(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
        ctx->SetU64(31, 4757148);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))));
        sub_00489750(ctx, ram);
        // The first two sub_00489638 calls take int.MinValue (0x80000000) and -32760 << 16
        // (0x80080000) as their first two arguments; later calls pass the previous result plus 4
        // as the first argument instead.
        ctx->SetS32(4, (int)((-1 << 31)));
        ctx->SetS32(5, (int)((-32760 << 16)));
        ctx->SetU64(31, 4757164);
        // Registers 21 and 20 survive the calls, so the third argument for each kind of search is
        // rebuilt from them every time.
        ctx->SetS32(6, (int)(ctx->GetS32(21) + (int)(-27144)));
        sub_00489638(ctx, ram);
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)((-1 << 31)));
        ctx->SetS32(5, (int)((-32760 << 16)));
        ctx->SetU64(31, 4757184);
        ctx->SetS32(6, (int)(ctx->GetS32(20) + (int)(-27200)));
        sub_00489638(ctx, ram);
        // Register 17 tracks the first result minus 524 and register 16 the second result minus
        // 360; only these adjusted values are compared.
        ctx->SetS32(17, (int)(ctx->GetS32(19) + (int)(-524)));
        ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(16, (int)(ctx->GetS32(18) + (int)(-360)));
        bool sameStart = ctx->GetU64(17) == ctx->GetU64(16);
        ctx->SetS32(22, (int)(74 << 16));
        if (!sameStart)
        {
            // Each pass repeats the search whose adjusted value is lower, starting 4 past its last
            // result. Results 0x1000 and 0x1200 give 0xDF4 and 0x1098, so the first search
            // advances. The loop exits only when the two values are equal.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(16) ? 1 : 0));
            bool differ;
            do {
                bool firstIsLower = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, (int)(ctx->GetS32(19) + (int)(4)));
                if (firstIsLower)
                {
                    ctx->SetS32(5, (int)((-32760 << 16)));
                    ctx->SetU64(31, 4757228);
                    ctx->SetS32(6, (int)(ctx->GetS32(21) + (int)(-27144)));
                    sub_00489638(ctx, ram);
                    ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(17, (int)(ctx->GetS32(19) + (int)(-524)));
                } else {
                    ctx->SetS32(4, (int)(ctx->GetS32(18) + (int)(4)));
                    ctx->SetS32(5, (int)((-32760 << 16)));
                    ctx->SetU64(31, 4757256);
                    ctx->SetS32(6, (int)(ctx->GetS32(20) + (int)(-27200)));
                    sub_00489638(ctx, ram);
                    ctx->SetU64(18, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(16, (int)(ctx->GetS32(18) + (int)(-360)));
                }
                differ = !(ctx->GetU64(17) == ctx->GetU64(16));
                ctx->SetU64(2, (ulong)(ctx->GetU64(17) < ctx->GetU64(16) ? 1 : 0));
            } while (differ);
        }
        // Registers 17 and 16 are equal here, so either one holds the stored value.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22) + 21640), ctx->GetU32(17));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 112)));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 96)));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16)));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(128)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises syscall 116 with the caller's argument registers. sub_00489650 calls it twice.
    /// </summary>
    public static void sub_00489750(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757328, ctx, ram)) return;
        ctx->SetS32(3, (int)(116));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs sub_00489558, sub_00489650, sub_00489B88, sub_00489D00 (argument 2, from 64 &gt;&gt;
    /// 5), sub_00489E60, sub_00483150, sub_00489888 and sub_0048AE28 in that order.
    /// </summary>
    public static void sub_00489760(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757344, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(-16)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        ctx->SetU64(31, 4757360);
        sub_00489558(ctx, ram);
        ctx->SetU64(31, 4757368);
        sub_00489650(ctx, ram);
        ctx->SetU64(31, 4757376);
        sub_00489B88(ctx, ram);
        ctx->SetU64(31, 4757384);
        ctx->SetS32(4, (int)(64 >> 5));
        sub_00489D00(ctx, ram);
        ctx->SetU64(31, 4757392);
        sub_00489E60(ctx, ram);
        ctx->SetU64(31, 4757400);
        sub_00483150(ctx, ram);
        ctx->SetU64(31, 4757408);
        sub_00489888(ctx, ram);
        ctx->SetU64(31, 4757416);
        sub_0048AE28(ctx, ram);
        // Register 31 is reloaded and the frame freed before continuing into sub_0048AB80, so that
        // routine's OnReturn goes straight back to this method's caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + (int)(16)));
        sub_0048AB80(ctx, ram);
    }

    /// <summary>
    /// Raises syscall 116 with the caller's argument registers.
    /// </summary>
    public static void sub_004897B8(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757432, ctx, ram)) return;
        ctx->SetS32(3, (int)(116));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises syscall 90 with the caller's argument registers; the result is whatever the
    /// dispatcher leaves in register 2.
    /// </summary>
    public static void sub_004897C8(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757448, ctx, ram)) return;
        ctx->SetS32(3, (int)(90));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does the same word copy as sub_004895C0: the byte count in register 6 is rounded down to
    /// words, copied from register 5 to register 4, and 0 is returned.
    /// </summary>
    public static void sub_004897D8(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757464, ctx, ram)) return;
        ctx->SetS32(6, (int)(ctx->GetU32(6) >> 2));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(ctx->GetU64(6) == ctx->GetU64(0)))
        {
            do {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 0))));
                ctx->SetS32(7, (int)(ctx->GetS32(7) + (int)(1)));
                ctx->SetS32(5, (int)(ctx->GetS32(5) + (int)(4)));
                ctx->SetU64(2, (ulong)(ctx->GetU64(7) < ctx->GetU64(6) ? 1 : 0));
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 0), ctx->GetU32(3));
                ctx->SetS32(4, (int)(ctx->GetS32(4) + (int)(4)));
            } while(!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Raises syscall 91 with the caller's argument registers; the result is whatever the
    /// dispatcher leaves in register 2.
    /// </summary>
    public static void sub_00489810(CpuContext* ctx, byte* ram)
    {
        if(RuntimeDispatcher.CheckEntry(4757520, ctx, ram)) return;
        ctx->SetS32(3, (int)(91));
        RuntimeDispatcher.Syscall(ctx, ram, 0);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
