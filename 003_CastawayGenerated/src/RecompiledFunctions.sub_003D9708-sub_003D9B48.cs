/*
 * Each method carries out the guest routine at the address in its name. It works on the CpuContext
 * register file and the ram buffer using MIPS conventions: arguments arrive in A0–A3, results
 * leave in V0, and frames on the guest stack at SP hold the saved RA and registers 16/17. The
 * routines fall into a few groups. Some set up or clear fields of a structure passed in A0.
 * sub_003D97B0 and sub_003D9800 pass the fields at +4, +28, +32 and +36 through helper routines.
 * Three routines compute a table-driven 32-bit checksum over a byte count, a NUL-terminated
 * string, or a normalized name. The rest are constant or empty stubs. Every method starts at the
 * RuntimeDispatcher.CheckEntry gate and leaves through OnReturn with the value in RA.
 */
#nullable disable
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// These are register numbers in MIPS order: V0/V1 carry results, A0–A3 carry arguments, and RA
    /// holds the return address. Registers 16 and 17 appear as bare literals below; they are
    /// callee-saved, so each method that uses them stores them on the guest stack first and reloads
    /// them before returning. Register 0 reads as zero, so "X + register 0" is a plain copy.
    /// </summary>
    private const ulong A0 = 4, A1 = 5, A2 = 6, A3 = 7;
    private const ulong T0 = 8, T1 = 9, T2 = 10, T3 = 11, T4 = 12, T5 = 13, T6 = 14, T7 = 15;
    private const ulong GP = 28, SP = 29, FP = 30, RA = 31;
    private const ulong V0 = 2, V1 = 3;
    /// <summary>
    /// Calls sub_003D9D68 with A0 unchanged and A1 pointing at a stack slot. It then copies the
    /// first word of that slot to the address passed in A1 and returns the original A0 in V0.
    /// </summary>
    public static void sub_003D9708(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9708u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 32u, ctx->GetVec(17));
        // Both arguments are parked in registers 16 and 17 so they survive sub_003D9D68, which may
        // overwrite A0–A3.
        ctx->SetU64(16, ctx->GetU64(A0) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(A1) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        // RA is loaded with the guest address that follows the call, as a jump-and-link would
        // leave it. The callee's OnReturn therefore receives the right continuation address.
        ctx->SetU64(RA, 0x003D9728ul);
        ctx->SetU64(A1, ctx->GetU64(SP) + ctx->GetU64(0));
        sub_003D9D68(ctx, ram);
        ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP)));
        // V0 must be copied from register 16 before register 16 is reloaded from the stack on the
        // next line; otherwise the caller's own value would be returned.
        ctx->SetU64(V0, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 48u));
        // The word is stored through register 17 while it still holds the caller's A1. Register 17
        // is only restored afterwards.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(V1));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Initializes the structure at A0 and returns it in V0. It stores a fixed word at offset 0 and
    /// zeroes the 12-byte regions at +4 and +16 plus the words at +28, +32 and +36.
    /// </summary>
    public static void sub_003D9748(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9748u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -16);
        // The word written to offset 0 (by the store through register 4, which is A0) is 5242880 −
        // 6288 = 5236592.
        ctx->SetS32(V1, 5242880);
        // These three stores zero SP..SP+11. That 12-byte stack block is the source for the region
        // copies below.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(SP) + 8u, ctx->GetU32(0));
        ctx->SetS32(V1, ctx->GetS32(V1) + -6288);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(SP) + 4u, ctx->GetU32(0));
        ctx->SetU64(V0, ctx->GetU64(A0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(SP), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(V1));
        // The left/right load pair moves the eight bytes SP..SP+7 into V1 whatever their
        // alignment. Together with the word at +8, this copies 12 bytes.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(SP) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(SP));
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24u, ctx->GetU32(A1));
        // The region at +4 is filled by copying back from +16, which was just written. Both
        // regions therefore end up holding the same zeroed 12 bytes.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 16u);
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(4) + 11u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(4) + 4u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12u, ctx->GetU32(A1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(0));
        ctx->SetS32(SP, ctx->GetS32(SP) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Passes parts of the structure in A0 to helper routines, with the caller's A1 as the running
    /// first argument. sub_003D1970 receives the address of the block at +4. sub_003D1760 is then
    /// called three times with the words at +28, +32 and +36.
    /// </summary>
    public static void sub_003D97B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D97B0u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(A0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetU64(A0, ctx->GetU64(A1) + ctx->GetU64(0));
        ctx->SetU64(RA, 0x003D97CCul);
        ctx->SetS32(A1, ctx->GetS32(16) + 4);
        sub_003D1970(ctx, ram);
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
        ctx->SetU64(RA, 0x003D97D8ul);
        // Each helper's V0 becomes the next call's A0, so every result is chained into the
        // following step. These are the same offsets that sub_003D9800 fills.
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
        sub_003D1760(ctx, ram);
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
        ctx->SetU64(RA, 0x003D97E4ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
        sub_003D1760(ctx, ram);
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
        ctx->SetU64(RA, 0x003D97F0ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
        sub_003D1760(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Unless a global halfword flag is set, this fills the structure in A0 (kept in register 17)
    /// from helper routines. The caller's A1 is the starting first argument, and the fields written
    /// are +28, +32 and +36 after sub_003D1B40 has handled +4.
    /// </summary>
    public static void sub_003D9800(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9800u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -64);
        ctx->SetS32(V0, 6029312);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 32u, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(A0) + ctx->GetU64(0));
        // The unsigned offset wraps in 32 bits, so this reads the halfword 32538 bytes below
        // 6029312. If it is nonzero, the whole body is skipped and no field changes.
        ctx->SetZ32(V1, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(V0) + 4294934758u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 48u, ctx->GetVec(16));
        ctx->SetU64(A0, ctx->GetU64(A1) + ctx->GetU64(0));
        var branchIt = ctx->GetU64(V1) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetU64(RA));
        if (!branchIt)
        {
            ctx->SetU64(RA, 0x003D982Cul);
            ctx->SetS32(A1, ctx->GetS32(17) + 4);
            sub_003D1B40(ctx, ram);
            // The result of sub_003D1B40 is kept in register 16 because the first two sub_003DE0C0
            // calls both start from it.
            ctx->SetU64(16, ctx->GetU64(V0) + ctx->GetU64(0));
            // The first read lands in a stack slot at SP. Its word is then copied to +28. The
            // reads for +32 and +36 write their destinations directly.
            ctx->SetU64(A1, ctx->GetU64(SP) + ctx->GetU64(0));
            ctx->SetU64(RA, 0x003D983Cul);
            ctx->SetU64(A0, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DE0C0(ctx, ram);
            ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(SP)));
            ctx->SetU64(A0, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(A1, ctx->GetS32(17) + 32);
            ctx->SetU64(RA, 0x003D9850ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(V1));
            sub_003DE0C0(ctx, ram);
            // The third call starts from the V0 returned by the second, not from the value in
            // register 16.
            ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
            ctx->SetU64(RA, 0x003D985Cul);
            ctx->SetS32(A1, ctx->GetS32(17) + 36);
            sub_003DE0C0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Computes a 32-bit checksum of A1 bytes starting at A0 and returns it in V0. It uses a
    /// byte-at-a-time table-driven CRC structure: the state starts at all ones, and each step is
    /// state = table[(state &amp; 255) ^ byte] ^ (state &gt;&gt;&gt; 8).
    /// </summary>
    public static void sub_003D9878(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9878u, ctx, ram)) return;
        ctx->SetS32(A2, -65536);
        ctx->SetU64(T0, ctx->GetU64(A0) + ctx->GetU64(0));
        ctx->SetU64(A2, ctx->GetU64(A2) | 65535ul);
        var branchIt = ctx->GetU64(A1) == ctx->GetU64(0);
        // A3 starts at count − 1 and the loop stops when it reaches −1 (T1), so the body runs
        // exactly count times. A count of 0 skips the loop.
        ctx->SetS32(A3, ctx->GetS32(A1) + -1);
        if (!branchIt)
        {
            ctx->SetS32(V0, 4849664);
            ctx->SetS32(T1, -1);
            // The 256-entry word table starts at 4849664 − 1832 = 4847832. An index i is therefore
            // read at 4847832 + 4·i.
            ctx->SetS32(A1, ctx->GetS32(V0) + -1832);
            do
            {
                ctx->SetZ32(V1, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(T0)));
                ctx->SetU64(V0, ctx->GetU64(A2) & 255ul);
                ctx->SetS32(A0, (int)ctx->GetU32(A2) >>> 8);
                ctx->SetS32(T0, ctx->GetS32(T0) + 1);
                ctx->SetU64(V0, ctx->GetU64(V0) ^ ctx->GetU64(V1));
                ctx->SetS32(A3, ctx->GetS32(A3) + -1);
                // Example for the first byte 0x41: (255 ^ 65) = 190, shifted left by 2 gives 760,
                // so the word at 4847832 + 760 is XORed with 0x00FFFFFF.
                ctx->SetS32(V0, (int)ctx->GetU32(V0) << 2);
                ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(A1));
                ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
                branchIt = ctx->GetU64(A3) != ctx->GetU64(T1);
                ctx->SetU64(A2, ctx->GetU64(A0) ^ ctx->GetU64(V1));
            } while (branchIt);
        }
        // The final inversion means a zero-length input returns ~(all ones) = 0.
        ctx->SetU64(V0, ~(ctx->GetU64(0) | ctx->GetU64(A2)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Runs the same table-driven checksum as sub_003D9878, but over a NUL-terminated string at A0
    /// instead of a byte count. The terminator is not hashed, and an empty string returns 0.
    /// </summary>
    public static void sub_003D98D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D98D0u, ctx, ram)) return;
        ctx->SetU64(A2, ctx->GetU64(A0) + ctx->GetU64(0));
        ctx->SetS32(A1, -65536);
        ctx->SetS32(V0, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(A2)));
        ctx->SetU64(A1, ctx->GetU64(A1) | 65535ul);
        var branchIt = ctx->GetU64(V0) == ctx->GetU64(0);
        // The byte at the current position is loaded twice. The signed copy decides whether the
        // loop runs; the zero-extended copy in A3 is the byte hashed on the next pass.
        ctx->SetZ32(A3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(A2)));
        if (!branchIt)
        {
            ctx->SetS32(V0, 4849664);
            ctx->SetS32(T0, ctx->GetS32(V0) + -1832);
            do
            {
                ctx->SetS32(V0, (int)ctx->GetU32(A3) << 24);
                ctx->SetU64(V1, ctx->GetU64(A1) & 255ul);
                ctx->SetS32(V0, ctx->GetS32(V0) >> 24);
                ctx->SetS32(A2, ctx->GetS32(A2) + 1);
                ctx->SetU64(V1, ctx->GetU64(V1) ^ ctx->GetU64(V0));
                ctx->SetS32(A1, (int)ctx->GetU32(A1) >>> 8);
                ctx->SetS32(V1, (int)ctx->GetU32(V1) << 2);
                // The following byte is fetched before the current lookup finishes, and the loop
                // condition tests it. The loop therefore stops as soon as the next byte is NUL.
                ctx->SetS32(A0, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(A2)));
                ctx->SetS32(V1, ctx->GetS32(V1) + ctx->GetS32(T0));
                ctx->SetZ32(A3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(A2)));
                ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V1)));
                branchIt = ctx->GetU64(A0) != ctx->GetU64(0);
                ctx->SetU64(A1, ctx->GetU64(A1) ^ ctx->GetU64(V0));
            } while (branchIt);
        }
        ctx->SetU64(V0, ~(ctx->GetU64(0) | ctx->GetU64(A1)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Checksums a NUL-terminated string at A0 after normalizing each character. Lowercase a–z are
    /// turned into uppercase, A–Z and 0–9 are kept, and every other byte is hashed as 95
    /// (underscore). A1 supplies an optional seed.
    /// </summary>
    public static void sub_003D9930(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9930u, ctx, ram)) return;
        ctx->SetS32(A3, -65536);
        ctx->SetU64(T0, ctx->GetU64(A0) + ctx->GetU64(0));
        var branchIt = ctx->GetU64(A1) == ctx->GetU64(0);
        ctx->SetU64(A3, ctx->GetU64(A3) | 65535ul);
        if (!branchIt)
        {
            // A nonzero A1 seeds the state with ~A1. Passing an earlier result back in undoes its
            // final inversion and continues the same checksum over more text.
            ctx->SetU64(A3, ~(ctx->GetU64(0) | ctx->GetU64(A1)));
            ctx->SetZ32(A1, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(T0)));
        }
        else
        {
            // With A1 zero, the start depends on the first character. A leading ASCII digit
            // (48–57) seeds the state from the table word 1192 bytes below 4849664.
            ctx->SetZ32(V1, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(T0)));
            ctx->SetS32(V0, ctx->GetS32(V1) + -48);
            ctx->SetU64(V0, ctx->GetU64(V0) < 10ul ? 1ul : 0ul);
            branchIt = ctx->GetU64(V0) == ctx->GetU64(0);
            ctx->SetU64(A1, ctx->GetU64(V1) + ctx->GetU64(0));
            if (!branchIt)
            {
                ctx->SetS32(V0, 4849664);
                ctx->SetS32(V1, 16711680);
                // That address is table base + 640, i.e. entry 160 = 255 ^ 95. XORed with
                // 0x00FFFFFF, it equals the state after hashing one underscore from all ones, so a
                // leading digit hashes as if "_" came first.
                ctx->SetS32(A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0) + 4294966104u));
                ctx->SetU64(V1, ctx->GetU64(V1) | 65535ul);
                ctx->SetU64(A3, ctx->GetU64(A0) ^ ctx->GetU64(V1));
            }
        }
        // A2 holds the current character and A1 the next one. An empty string skips the loop and
        // returns ~seed.
        ctx->SetU64(A2, ctx->GetU64(A1) + ctx->GetU64(0));
        branchIt = ctx->GetU64(A2) == ctx->GetU64(0);
        ctx->SetS32(V0, 4849664);
        if (!branchIt)
        {
            ctx->SetS32(T2, 95);
            ctx->SetS32(T1, ctx->GetS32(V0) + -1832);
            do
            {
                ctx->SetS32(V1, (int)ctx->GetU32(A2) << 24);
                ctx->SetS32(V1, ctx->GetS32(V1) >> 24);
                // The unsigned compare (c − 97) < 26 selects lowercase letters. Subtracting 32
                // maps them to uppercase; for example, 'a' (97) hashes as 'A' (65).
                ctx->SetS32(V0, ctx->GetS32(V1) + -97);
                ctx->SetU64(V0, ctx->GetU64(V0) < 26ul ? 1ul : 0ul);
                branchIt = ctx->GetU64(V0) == ctx->GetU64(0);
                ctx->SetS32(V0, ctx->GetS32(V1) + -32);
                if (!branchIt)
                {
                    ctx->SetS32(V0, (int)ctx->GetU32(V0) << 24);
                    ctx->SetS32(V1, ctx->GetS32(V0) >> 24);
                    ctx->SetU64(V0, ctx->GetU64(A3) & 255ul);
                }
                else
                {
                    // Uppercase letters pass unchanged. The digit test below decides whether any
                    // other byte becomes 95.
                    ctx->SetS32(V0, ctx->GetS32(V1) + -65);
                    ctx->SetU64(V0, ctx->GetU64(V0) & 255ul);
                    ctx->SetU64(V0, ctx->GetU64(V0) < 26ul ? 1ul : 0ul);
                    branchIt = !(ctx->GetU64(V0) == ctx->GetU64(0));
                    ctx->SetU64(V0, ctx->GetU64(A3) & 255ul);
                    if (!branchIt)
                    {
                        ctx->SetS32(V0, ctx->GetS32(V1) + -48);
                        ctx->SetU64(V0, ctx->GetU64(V0) & 255ul);
                        ctx->SetU64(V0, ctx->GetU64(V0) < 10ul ? 1ul : 0ul);
                        if (ctx->GetU64(V0) == 0ul)
                        {
                            ctx->SetU64(V1, ctx->GetU64(T2));
                        }
                        ctx->SetU64(V0, ctx->GetU64(A3) & 255ul);
                    }
                }
                ctx->SetS32(T0, ctx->GetS32(T0) + 1);
                ctx->SetU64(V0, ctx->GetU64(V0) ^ ctx->GetU64(V1));
                // The next byte is loaded sign-extended. A zero byte ends the loop, so the
                // terminator is never hashed.
                ctx->SetS32(A1, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(T0)));
                ctx->SetS32(V0, (int)ctx->GetU32(V0) << 2);
                ctx->SetS32(A0, (int)ctx->GetU32(A3) >>> 8);
                ctx->SetS32(V0, ctx->GetS32(V0) + ctx->GetS32(T1));
                ctx->SetU64(A2, ctx->GetU64(A1) + ctx->GetU64(0));
                ctx->SetS32(V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(V0)));
                branchIt = ctx->GetU64(A1) != ctx->GetU64(0);
                ctx->SetU64(A3, ctx->GetU64(A0) ^ ctx->GetU64(V1));
            } while (branchIt);
        }
        ctx->SetU64(V0, ~(ctx->GetU64(0) | ctx->GetU64(A3)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Returns the constant 1 in V0.
    /// </summary>
    public static void sub_003D9A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A10u, ctx, ram)) return;
        ctx->SetS32(V0, 1);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// This method and the next three do nothing beyond the entry gate and return; their registers
    /// are left as the caller set them.
    /// </summary>
    public static void sub_003D9A18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A18u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    public static void sub_003D9A20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A20u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    public static void sub_003D9A28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A28u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    public static void sub_003D9A30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A30u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Clears the word at offset 0 of the structure in A0, resets its other fields through
    /// sub_003D9AF8, and returns the structure in V0.
    /// </summary>
    public static void sub_003D9A80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9A80u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetU64(16, ctx->GetU64(A0) + ctx->GetU64(0));
        ctx->SetU64(RA, 0x003D9A98ul);
        // Offset 0 is zeroed before the call. sub_003D9AF8 passes that word to sub_003BFF60, which
        // therefore receives 0 here.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        sub_003D9AF8(ctx, ram);
        ctx->SetU64(V0, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Resets the structure in A0 through sub_003D9AF8, then calls sub_003C0480 on it only when bit
    /// 0 of A1 is set.
    /// </summary>
    public static void sub_003D9AB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9AB0u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 32u, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(A0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        ctx->SetU64(RA, 0x003D9ACCul);
        // The flag is moved into register 16 so it survives the call to sub_003D9AF8. Register 17
        // likewise keeps the structure pointer for sub_003C0480.
        ctx->SetU64(16, ctx->GetU64(A1) + ctx->GetU64(0));
        sub_003D9AF8(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(16) & 1ul);
        var branchIt = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 16 is reloaded right after its bit has been tested, and again after
        // sub_003C0480. The caller sees its saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        if (!branchIt)
        {
            ctx->SetU64(RA, 0x003D9AE0ul);
            ctx->SetU64(A0, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 32u));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Resets the fields of the structure in A0: +4, +8 and +16 become 0 and +12 becomes all ones.
    /// It then passes the word at offset 0, together with the V0 from sub_003BD250, to sub_003BFF60
    /// and clears offset 0.
    /// </summary>
    public static void sub_003D9AF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9AF8u, ctx, ram)) return;
        ctx->SetS32(SP, ctx->GetS32(SP) + -32);
        ctx->SetS32(V0, -65536);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(SP) + 16u, ctx->GetVec(16));
        ctx->SetU64(V0, ctx->GetU64(V0) | 65535ul);
        ctx->SetU64(16, ctx->GetU64(A0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(SP), ctx->GetU64(RA));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        ctx->SetU64(RA, 0x003D9B24ul);
        // −65536 | 65535 gives all ones, so +12 is set to 0xFFFFFFFF rather than zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(V0));
        sub_003BD250(ctx, ram);
        ctx->SetS32(A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(RA, 0x003D9B30ul);
        ctx->SetU64(A0, ctx->GetU64(V0) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        // Offset 0 is cleared only after sub_003BFF60 has received its old value in A1.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(SP) + 16u));
        ctx->SetU64(RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(SP)));
        ctx->SetS32(SP, ctx->GetS32(SP) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
    /// <summary>
    /// Returns in V0 the 32-bit word stored at the address in A0.
    /// </summary>
    public static void sub_003D9B48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003D9B48u, ctx, ram)) return;
        ctx->SetS32(V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(A0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(RA));
    }
}
