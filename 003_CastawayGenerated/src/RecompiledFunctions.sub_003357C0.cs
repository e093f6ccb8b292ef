/*
 * Runs one guest routine over an emulated MIPS register file (ctx) and guest memory (ram), with
 * register 4 arriving as an object pointer that register 18 keeps throughout. It first notifies
 * the object and the elements of the list embedded at its offset 1392 through table-driven
 * indirect calls. It then picks an entry from an array and searches a table reached from
 * sub_00455030's result. Two value pairs from helper calls are range-checked; when both pass, it
 * walks a candidate chain and builds at most one new linked object, otherwise it skips that step.
 * Both paths then derive two float triples and a scaled value for sub_003361C0, release their
 * stack buffers and return through RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the guest register file and the base of guest RAM; every guest address below is a
    /// 32-bit value resolved by Ps2Memory. Arguments and results travel in ctx registers, not in C#
    /// parameters: register 4 is the first argument of each call, register 2 carries each callee's
    /// result, and FPU register 12 carries a float argument. When RuntimeDispatcher.CheckEntry
    /// returns true the method returns at once, before any frame is built.
    /// </summary>
    public static unsafe void sub_003357C0(CpuContext* ctx, byte* ram)
    {
        {if (RuntimeDispatcher.CheckEntry(3364800u, ctx, ram)) return; }
        // Opens a 256-byte frame by lowering register 29, the stack pointer. Every save below sits
        // at a fixed offset in this frame, so the matching +256 at the end must stay in step with
        // it.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -256));
        // Saves the full 128 bits of registers 16–23 and 30, the 64-bit register 31 and the raw
        // bits of FPU registers 20–23. The body overwrites all of them, and the caller gets them
        // back at the end.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(16));
        // Register 18 keeps the incoming object pointer because register 4 is reused as an
        // argument. Adding register 0, which always reads zero, is just a register copy, and this
        // idiom recurs throughout.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 248u), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 232u), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetFpuBits(20));
        // A non-zero word at object offset 28 selects the first notification call. The same word
        // is read again near the end to decide on a second call.
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u)));
        bool cond0 = (ctx->GetU64(5) == ctx->GetU64(0));
        ctx->SetS32(17, (int)(ctx->GetS32(18) + 1392));
        if (!(cond0))
        {
        {
            // This is an indirect call through the object's function table: the signed halfword at
            // table+392 is added to the object pointer to form register 4, and the word at
            // table+396 is the target. For example, an object at 0x1000 with a halfword of -8
            // passes 0xFF8.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 392u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 396u))));
            uint target = ctx->GetU32(3);
            // Register 31 is loaded with this call site's own continuation value before the call,
            // as at every call below.
            ctx->SetU64(31, (ulong)(3364896u));
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
        }
            // Register 17 is set to object+1392 again, so the list walk starts from that header on
            // either path.
            ctx->SetS32(17, (int)(ctx->GetS32(18) + 1392));
        }
        // Registers 30 and 21 point at two three-float triples in the frame, at sp+32 and sp+48.
        // Both are filled near the end and passed to sub_003361C0.
        ctx->SetS32(30, (int)(ctx->GetS32(29) + 32));
        // The word at header+4 is the first node, and a zero head skips the walk. Register 23
        // keeps the header address for the later sub_003DCF30 call.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u)));
        ctx->SetU64(23, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        bool cond1 = (ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(21, (int)(ctx->GetS32(29) + 48));
        if (!(cond1))
        {
        {
            // The word at header+8 gates each element call. It is read before the first node and
            // re-read after each one, so if it turns zero, later elements get no call while the
            // walk still runs to the end of the chain.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            do
            {
            {
                // Each node holds its element pointer at offset 0 and the next node at offset 4.
                // The next link is captured before the call, so a change to it during the call is
                // not seen.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
                bool cond2 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
                if (!(cond2))
                {
                {
                    // Makes the same table-driven call shape on the element, using the halfword at
                    // table+8 and the target at table+12.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 8u))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 12u))));
                    uint target = ctx->GetU32(3);
                    ctx->SetU64(31, (ulong)(3364960u));
                    ctx->SetS32(4, (int)(ctx->GetS32(5) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                }
                // Moves to the saved next node; a zero link ends the loop.
                ctx->SetU64(3, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u)));
            }
            } while (true);
        }
        }
        ctx->SetU64(31, (ulong)(3364980u));
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        sub_003DD0C0(ctx, ram);
        // Register 16 holds the object stored at offset 912. sub_00215868 gets that object+132
        // with 0 in register 5, and the signed halfword at the address it returns becomes an index
        // in register 7.
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(3364996u));
        ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
        sub_00215868(ctx, ram);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
        ctx->SetS32(7, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0u))));
        // Follows the offset-912 object's pointer at +232 to a holder at +192 whose first word is
        // an array base. The limit is the word 4 bytes before that base, since 4294967292u wraps
        // to -4; a zero base gives a limit of 0.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 192u))));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
        {
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        }
        }
        else
        {
        {
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u)));
        }
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
        // Applies a signed bound: an index not below the limit is replaced by 0. For example, with
        // limit 3, index 5 gives 5<3 false and becomes 0, while index 2 stays 2.
        ctx->SetU64(2, (ulong)(((long)ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
        if (ctx->GetU64(2) == 0UL)
        {
        {
            ctx->SetU64(7, (ulong)(ctx->GetU64(0)));
        }
        }
        // Registers 3 and 5 are each built from an upper part plus a signed offset. The word at
        // register 3 + 412 and the address in register 5 become the two arguments of sub_00455030.
        ctx->SetS32(3, (int)((5308416)));
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u)));
        ctx->SetS32(3, (int)(ctx->GetS32(3) + 19760));
        // Array entries are 32 bytes apart, so the index is shifted left by 5; index 2 gives byte
        // offset 64. The first word of the chosen entry is kept in register 19 as a fallback
        // argument for the final sub_00331CD8 call.
        ctx->SetS32(7, (int)((int)(ctx->GetU32(7) << 5)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 412u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(5, (int)((5111808)));
        ctx->SetS32(5, (int)(ctx->GetS32(5) + -25272));
        // Register 20 starts at 0 and becomes non-zero only if the search below finds a match.
        ctx->SetU64(20, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(7)));
        ctx->SetU64(31, (ulong)(3365096u));
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        sub_00455030(ctx, ram);
        // In sub_00455030's result, the word at +4 points to a word holding the table start, which
        // is copied into registers 3, 5 and 6. The search key in register 4 is the first word at
        // the array base from the same holder.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 232u)));
        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192u)));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        // Register 8 is the table start minus 32768, so adding 32764 later reaches start-4, where
        // the loop limit sits just before the table.
        ctx->SetS32(8, (int)(ctx->GetS32(3) + -32768));
        ctx->SetU64(5, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4))));
        ctx->SetU64(6, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
        do
        {
        {
            // Performs a linear search over 16-byte entries. Each pass re-derives the limit, which
            // is 0 when the table start is zero so nothing is searched, and stops once the index
            // in register 7 reaches it.
            bool cond4 = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (!(cond4))
            {
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 32764u)));
            }
            }
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(7) < ctx->GetS64(2)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            // Register 5 advances before the match test and register 6 only after it, so on a
            // match register 6 still addresses the matching entry. For example, a match at index 2
            // leaves register 20 at start+32.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
            bool cond3 = (ctx->GetU64(2) == ctx->GetU64(4));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 16));
            if (cond3)
            {
            {
                ctx->SetU64(20, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                break;
            }
            }
            ctx->SetS32(6, (int)(ctx->GetS32(6) + 16));
            ctx->SetS32(7, (int)(ctx->GetS32(7) + 1));
        }
        } while (true);
        // sub_00253ED0 fills a buffer at sp from the offset-912 object, and sub_00248DB8 then
        // reads a value from that buffer. A negative value skips both range checks and leads to
        // the first branch below.
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)(3365196u));
        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00253ED0(ctx, ram);
        ctx->SetU64(31, (ulong)(3365204u));
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_00248DB8(ctx, ram);
        bool cond5 = (ctx->GetS64(2) < 0L);
        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
        // spawnChildren becomes true only when both pairs pass. The value from sub_00248DB8 must
        // be non-negative and at most sub_001E4378's limit, and the value from sub_00248DC0 must
        // be non-negative and at most sub_001E4380's limit. Both limit calls take the word 22880
        // bytes below the base in register 17.
        bool spawnChildren = false;
        if (!(cond5))
        {
        {
            ctx->SetU64(31, (ulong)(3365220u));
            ctx->SetS32(17, (int)((5308416)));
            sub_00248DB8(ctx, ram);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u)));
            ctx->SetU64(31, (ulong)(3365232u));
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            sub_001E4378(ctx, ram);
            // The comparison gives 1 when limit < value, and only a 0 result continues. For
            // example, value 10 with limit 15 passes, while value 20 with limit 15 fails.
            ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
            {
                ctx->SetU64(31, (ulong)(3365252u));
                ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_00248DC0(ctx, ram);
                if (!(ctx->GetS64(2) < 0L))
                {
                {
                    ctx->SetU64(31, (ulong)(3365268u));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00248DC0(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944416u)));
                    ctx->SetU64(31, (ulong)(3365280u));
                    ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    sub_001E4380(ctx, ram);
                    ctx->SetU64(2, (ulong)(((long)ctx->GetS64(2) < ctx->GetS64(16)) ? 1 : 0));
                    bool cond6 = (ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 4 = sp+16 set here becomes the first argument of sub_00254C50 in
                    // the second branch, which does not set register 4 itself.
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    spawnChildren = cond6;
                }
                }
            }
            }
        }
        }
        if (!spawnChildren)
        {
        {
            // Loads the floats at offsets 56 and 52 of the object stored at offset 1264 into FPU
            // registers 23 and 22. A second buffer at sp+16 is then filled from the offset-912
            // object.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1264u)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u)));
            ctx->SetFpuBits(23, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u)));
            ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u)));
            ctx->SetU64(31, (ulong)(3365320u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00253ED0(ctx, ram);
            ctx->SetS32(5, (int)((1)));
            ctx->SetU64(31, (ulong)(3365332u));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
            // sub_00215868 is called with 1 this time. The signed halfword at its result is
            // converted to float and multiplied by the constant whose bits are built in register
            // 1; the product is stored at object+1304 and later passed in FPU register 12.
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0u))));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(1, (int)((1061748736)));
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 4059ul));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(21, (uint)(ctx->GetU32(3)));
            // CvtSW treats the register's bits as a signed 32-bit integer and converts it to float
            // before the multiply.
            ctx->F[21] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(21)));
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->SetU64(31, (ulong)(3365376u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1304u), (ctx->GetFpuBits(21)));
            // The two integers read back from the sp+16 buffer become floats offset by FPU
            // registers 22 and 23. Together they form the triple at sp+32 as (first+f22,
            // second+f23, 0).
            sub_00248DB8(ctx, ram);
            ctx->SetFpuBits(20, (uint)(ctx->GetU32(2)));
            ctx->F[20] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, (ulong)(3365400u));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
            sub_00248DC0(ctx, ram);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            // All three floats of the triple at sp+48 get the same constant, whose bits are
            // written straight from FPU register 1.
            ctx->SetS32(1, (int)((1065353216)));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetFpuBits(20)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (ctx->GetU32(0)));
            ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
            ctx->SetU64(5, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), (ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 8u), (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4u), (ctx->GetFpuBits(1)));
            ctx->SetU64(31, (ulong)(3365468u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetFpuBits(1)));
            // sub_003361C0 receives the object in register 4, the triple addresses sp+32 and sp+48
            // in registers 5 and 6, and the scaled value in FPU register 12. Both stack buffers
            // are then released with argument 2, sp+16 first, and register 16 is restored here.
            sub_003361C0(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, (ulong)(3365480u));
            ctx->SetS32(5, (int)((2)));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3365492u));
            ctx->SetS32(5, (int)((2)));
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        }
        }
        else
        {
        {
            // Gathers candidates by calling sub_00254C50 with sp+16, sp and 0. Afterwards the word
            // at sp+20 is the current candidate, and zero means there are none.
            ctx->SetU64(5, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3365512u));
            ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00254C50(ctx, ram);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
            bool cond7 = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)((3473408)));
            if (!(cond7))
            {
            {
                // Register 22 holds a fixed address that is stored into the new object at offset
                // 52.
                ctx->SetS32(22, (int)(ctx->GetS32(2) + -14696));
                ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                bool hasNext;
                do
                {
                {
                    ctx->SetU64(31, (ulong)(3365544u));
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    // Candidates that sub_0034CED0 rejects are passed over by sub_00220208, which
                    // moves the cursor at sp+16 on, and the loop ends when sp+20 reads zero. The
                    // first accepted candidate builds one object and leaves through a break, so at
                    // most one object is made.
                    sub_0034CED0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                    {
                        ctx->SetU64(31, (ulong)(3365560u));
                        // The new object comes from sub_003BFC60, called with sub_003BD250's
                        // result, 1520, 16 and two zero arguments. It then goes to sub_0047C480
                        // with 0 and 1520, and to sub_00330070, whose result is used from here on.
                        sub_003BD250(ctx, ram);
                        ctx->SetU64(7, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(5, (int)((1520)));
                        ctx->SetU64(31, (ulong)(3365584u));
                        ctx->SetS32(6, (int)((16)));
                        sub_003BFC60(ctx, ram);
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(6, (int)((1520)));
                        ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(3365604u));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0047C480(ctx, ram);
                        ctx->SetU64(31, (ulong)(3365612u));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00330070(ctx, ram);
                        // Links the new object: the candidate is written at offsets 64 and 912,
                        // this object's offset-1264 word is copied to 1264, and register 22's
                        // address goes at 52. sub_00331CD8 then gets the word at the matched
                        // entry+4.
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1264u)));
                        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 64u), (ctx->GetU32(17)));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 1264u), (ctx->GetU32(3)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 52u), (ctx->GetU32(22)));
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 912u), (ctx->GetU32(17)));
                        ctx->SetU64(31, (ulong)(3365648u));
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u)));
                        sub_00331CD8(ctx, ram);
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 472u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 476u))));
                        uint target = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(3365668u));
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                        // Makes a table-driven call on the new object using the halfword at
                        // table+472 and the target at table+476. sub_003DCF30 then receives the
                        // list header at object+1392, the same list walked at the start, with the
                        // new object in register 5.
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(3365680u));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(23) + ctx->GetU64(0)));
                        sub_003DCF30(ctx, ram);
                        // Sets bit 35 of the 64-bit value at new object+1264, since 32768 is bit
                        // 15 and the shift adds 20.
                        ctx->SetU64(3, (ulong)(Ps2Memory.Read64(ctx, ram, ctx->GetU32(16) + 1264u)));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) | 32768ul));
                        ctx->SetU64(2, (ulong)((long)(ctx->GetU64(2)) << 20));
                        ctx->SetU64(3, (ulong)(ctx->GetU64(3) | ctx->GetU64(2)));
                        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(16) + 1264u), (ctx->GetU64(3)));
                        // If the word at offset 28 is non-zero, this object is also called through
                        // its table slot at 384/388 with that word in register 5. Either exit then
                        // loads register 19 from the matched entry+8, replacing the array word
                        // picked earlier.
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28u)));
                        if (ctx->GetU64(5) == ctx->GetU64(0))
                        {
                        {
                            ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
                            break;
                        }
                        }
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 384u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 388u))));
                        uint ownerTarget = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(3365732u));
                        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(ownerTarget, ctx, ram);
                        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8u)));
                        break;
                    }
                    }
                    ctx->SetU64(31, (ulong)(3365748u));
                    ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
                    sub_00220208(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                    hasNext = !(ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u)));
                }
                } while (hasNext);
            }
            }
            // Passes register 19 to sub_00331CD8 for this object. It holds the matched entry's
            // word at +8 if an object was built, and otherwise the array entry's first word.
            ctx->SetU64(5, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3365772u));
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_00331CD8(ctx, ram);
            // Repeats the offset floats, scaled halfword and both triples exactly as in the first
            // branch.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1264u)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 912u)));
            ctx->SetFpuBits(23, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u)));
            ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u)));
            ctx->SetU64(31, (ulong)(3365800u));
            ctx->SetU64(5, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00253ED0(ctx, ram);
            ctx->SetS32(5, (int)((1)));
            ctx->SetU64(31, (ulong)(3365812u));
            ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0u))));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetS32(1, (int)((1061748736)));
            ctx->SetU64(1, (ulong)(ctx->GetU64(1) | 4059ul));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(21, (uint)(ctx->GetU32(3)));
            ctx->F[21] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(21)));
            ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
            ctx->SetU64(31, (ulong)(3365856u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 1304u), (ctx->GetFpuBits(21)));
            sub_00248DB8(ctx, ram);
            ctx->SetFpuBits(20, (uint)(ctx->GetU32(2)));
            ctx->F[20] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(20)));
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, (ulong)(3365880u));
            ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[22]);
            sub_00248DC0(ctx, ram);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->SetS32(1, (int)((1065353216)));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 32u), (ctx->GetFpuBits(20)));
            ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(21)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 40u), (ctx->GetU32(0)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[23]);
            ctx->SetU64(5, (ulong)(ctx->GetU64(30) + ctx->GetU64(0)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 36u), (ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 8u), (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(21) + 4u), (ctx->GetFpuBits(1)));
            ctx->SetU64(31, (ulong)(3365948u));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 48u), (ctx->GetFpuBits(1)));
            sub_003361C0(ctx, ram);
            ctx->SetS32(4, (int)(ctx->GetS32(29) + 16));
            ctx->SetU64(31, (ulong)(3365960u));
            ctx->SetS32(5, (int)((2)));
            sub_00248BE0(ctx, ram);
            // Unlike the first branch, a table-driven call on this object, with the halfword at
            // table+80 and the target at table+84, sits between releasing the sp+16 buffer and
            // releasing the sp buffer.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
            ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 80u))));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 84u))));
            uint handlerTarget = ctx->GetU32(3);
            ctx->SetU64(31, (ulong)(3365980u));
            ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(handlerTarget, ctx, ram);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)(3365992u));
            ctx->SetS32(5, (int)((2)));
            sub_00248BE0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        }
        }
        // Restores the saved registers from the same frame offsets used at entry. The frame is
        // then closed, and control leaves through RuntimeDispatcher.OnReturn with the restored
        // register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(23, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u)));
        ctx->SetFpuBits(22, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u)));
        ctx->SetFpuBits(21, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 232u)));
        ctx->SetFpuBits(20, (uint)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 224u)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 256));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
