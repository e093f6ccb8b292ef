/*
 * Seven routines work on guest state held in a CpuContext and a flat RAM byte array, following the
 * MIPS convention the code shows: register 29 is the stack pointer, 31 the return address, 4 to 7
 * carry arguments and 2 carries the result. Each routine first lets RuntimeDispatcher.CheckEntry
 * claim the call, then reserves a stack frame and saves the registers it reuses. It works through
 * Ps2Memory reads and writes and direct calls, then restores everything and hands register 31 to
 * RuntimeDispatcher.OnReturn. Several routines repeat one lookup on a record passed in register 4:
 * the word at +148 plus 924 locates a descriptor, and the word at +144 feeds sub_001C0238, which
 * fills stack slots that are read back at once. sub_00122D50 chains into sub_00122E10, while
 * sub_00122FF8 and sub_00123058 set up and take down the same object layout.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00122D10 @ 0x00122D10
    public static unsafe void sub_00122D10(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true the routine exits before touching the stack, so on that
        // path no frame is pushed or popped.
        if (RuntimeDispatcher.CheckEntry(0x00122D10u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        // A nonzero argument in register 5 skips the call and returns 66 in register 2; only a
        // zero argument leads to sub_0047DC18.
        bool argIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetS32(29) + 0))), ctx->GetU64(31));
        if (!(argIsZero)) {
            ctx->SetS32(2, 66);
        }
        else {
            // Register 31 is loaded before each direct call so the callee's OnReturn has the point
            // to resume at; the same pattern precedes every call below.
            ctx->SetU64(31, 1191212UL);
            sub_0047DC18(ctx, ram);
            ctx->SetS32(3, 3);
            {
                // Signed division of the callee's result by 3 leaves the quotient in LO and the
                // remainder in HI, and only HI is used. C# remainder keeps the dividend's sign, so
                // the result spans 56 to 60: for 7, 7 % 3 = 1 gives 59; for -7, the remainder -1
                // gives 57.
                int dividend = (ctx->GetS32(2));
                int divisor = (ctx->GetS32(3));
                if (divisor == 0) { ctx->LO = (ulong)(dividend < 0 ? 1L : -1L); ctx->HI = (ulong)dividend; }
                else if (dividend == int.MinValue && divisor == -1) { ctx->LO = unchecked((ulong)(long)int.MinValue); ctx->HI = 0; }
                else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
            }
            if (ctx->GetU64(3) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, 7); }
            ctx->SetU64(4, ctx->HI);
            ctx->SetS32(2, (ctx->GetS32(4) + 58));
        }
        // Register 31 must come back from the frame and the 16 bytes must be popped before
        // OnReturn, which reads register 31 to resume the caller.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetS32(29) + 0)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00122D50 @ 0x00122D50
    public static unsafe void sub_00122D50(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00122D50u, ctx, ram)) return;
        // The 80-byte frame holds 128-bit copies of registers 16, 17 and 18 at +64, +48 and +32
        // and the return address at +16; the low 16 bytes are out slots for callees.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 64)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 48)), ctx->GetVec(17));
        // Arguments 4, 5 and 6 are copied into saved registers 16, 17 and 18 so they survive
        // sub_00114650 and can be handed on to sub_00104050 later.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(31, 1191284UL);
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        sub_00114650(ctx, ram);
        // Register 6 is set to the stack pointer so that sp+0 serves as the first out slot for
        // sub_001C0238 in the nonzero branch.
        bool noSlot = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!(noSlot)) {
            // In the nonzero branch, sub_001C0238 gets the word at record+144, the constant 66 and
            // out pointers sp and sp|4 (sp+4 when sp is 8-byte aligned). The pointer it leaves at
            // sp+0 is then dereferenced to get the value passed on in register 6.
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16) + 144)))));
            ctx->SetU64(7, (ctx->GetU64(29) | 4UL));
            ctx->SetU64(31, 1191308UL);
            ctx->SetS32(5, 66);
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(29) + 0))))));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16) + 148)))));
            ctx->SetS32(7, -1);
            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Register 1 is assembled from an upper and a lower half and moved bit-for-bit into
            // FPU register 12. It goes to sub_003F19B0 along with 1, -1 and 0 in registers 5, 7
            // and 8, on the descriptor at record+148 plus 924.
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, (ctx->GetU64(1) | 39322UL));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 1191352UL);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003F19B0(ctx, ram);
            // This path discards sub_003F19B0's result and returns 2.
            ctx->SetS32(2, 2);
            goto Lframe_done;
        }
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1191372UL);
        ctx->SetU64(5, (ctx->GetU64(29) | 8UL));
        // In the zero branch, sub_00122E10 receives the record and the out slot sp+8. It clears
        // that slot first and fills it only on success.
        sub_00122E10(ctx, ram);
        // The flag is taken before register 2 is overwritten with the out slot, so it reflects the
        // 0 or 1 that sub_00122E10 returned.
        bool noFrame = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(29) + 8))))));
        // If the lookup succeeded, a nonzero out value forwards to sub_00104050 and a zero one
        // returns 2. If the lookup failed, sub_00104050 is called anyway, and its result becomes
        // this routine's result.
        if (!(noFrame)) {
            bool hasValue = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            if (hasValue) goto Lframe_call;
            ctx->SetS32(2, 2);
            goto Lframe_done;
        }
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Lframe_call: ;
        // Registers 5 and 6 are reloaded from saved registers 17 and 18 because the calls above
        // overwrote the incoming arguments.
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 1191412UL);
        ctx->SetU64(6, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00104050(ctx, ram);
        Lframe_done: ;
        // Saved registers are restored on every path, including the early returns of 2 that jump
        // here.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00122E10 @ 0x00122E10
    public static unsafe void sub_00122E10(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00122E10u, ctx, ram)) return;
        // The out pointer from register 5 is kept in register 18 and the record from register 4 in
        // register 17. The out word is zeroed at once, so it reads 0 on every failure path.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 48)), ctx->GetVec(17));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 64)), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(0));
        // The descriptor is the word at record+148 plus 924. Its word at +8 is an index, and a
        // negative index means there is no entry.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 148)))));
        ctx->SetS32(3, (ctx->GetS32(2) + 924));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3) + 8)))));
        bool isNegative = ctx->GetS64(4) < 0L;
        ctx->SetS32(2, 208);
        if (!(isNegative)) {
            // The entry address is the word at descriptor+76 plus index times 208, truncated to 32
            // bits. For example, index 2 over a base of 0x1000 gives 0x1000 + 416 = 0x11A0.
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3) + 76)))));
            { long product = ((long)ctx->GetS32(4) * (long)ctx->GetS32(2)); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); };
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
        }
        else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // A null entry returns 0 in register 2. This comes from a negative index, or from a zero
        // table base with index 0.
        bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 66);
        if (!(noEntry)) {
            // The entry's word at +140 points to a block whose word at +8 is kept in register 16
            // as the expected value.
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 140)))));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 144)))));
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 8)))));
            ctx->SetU64(31, 1191544UL);
            ctx->SetU64(7, (ctx->GetU64(29) | 4UL));
            // sub_001C0238 takes the word at record+144, the constant 66 and out pointers sp and
            // sp|4. The pointer it writes to sp+0 is followed to read the current value.
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(29) + 0))))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            // Only a match with the expected value queries sub_003F3B20 on the descriptor with 33,
            // stores its result through the out pointer and returns 1. A mismatch returns 0 and
            // leaves the out word at 0.
            if (ctx->GetU64(2) == ctx->GetU64(16)) {
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 148)))));
                ctx->SetS32(5, 33);
                ctx->SetU64(31, 1191580UL);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_003F3B20(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                ctx->SetS32(2, 1);
                goto Li48_done;
            }
        }
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        Li48_done: ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00122EC0 @ 0x00122EC0
    public static unsafe void sub_00122EC0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00122EC0u, ctx, ram)) return;
        // The frame mirrors sub_00122E10's, but here the out word lives at sp+0, reached through
        // register 18. Because of that, sub_001C0238's out pointers move up to sp|4 and sp|8.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 48)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 64)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetU64(31));
        // Clearing sp+0 first means the later read yields 0 whenever the match branch did not
        // store a result.
        Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetS32(29) + 0))), ctx->GetU32(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 148)))));
        ctx->SetS32(3, (ctx->GetS32(2) + 924));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3) + 8)))));
        // The index, entry and match steps repeat sub_00122E10 inline. The lookup counts as found
        // only when the value behind the sp+4 pointer equals the block's word at +8.
        bool isNegative = ctx->GetS64(4) < 0L;
        ctx->SetU64(18, (ctx->GetU64(29) + ctx->GetU64(0)));
        if (!(isNegative)) {
            ctx->SetS32(2, 208);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(3) + 76)))));
            { long product = ((long)ctx->GetS32(4) * (long)ctx->GetS32(2)); ctx->LO = (ulong)(int)product; ctx->HI = (ulong)(int)(product >> 32); ctx->SetS32(2, (int)product); };
            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(2)));
        }
        else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        bool noEntry = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 66);
        if (!(noEntry)) {
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 140)))));
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 144)))));
            ctx->SetU64(6, (ctx->GetU64(29) | 4UL));
            ctx->SetS32(16, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 8)))));
            ctx->SetU64(31, 1191720UL);
            ctx->SetU64(7, (ctx->GetU64(29) | 8UL));
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(29) + 4)))));
            ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            if (!(ctx->GetU64(2) == ctx->GetU64(16))) {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else {
                ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(17) + 148)))));
                ctx->SetS32(5, 33);
                ctx->SetU64(31, 1191752UL);
                ctx->SetS32(4, (ctx->GetS32(4) + 924));
                sub_003F3B20(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18)), ctx->GetU32(2));
                ctx->SetS32(2, 1);
            }
        }
        else {
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        }
        // On a match, the result is 1 when sub_003F3B20 returned 0 and 0 otherwise, by the
        // unsigned test value < 1. Without a match, the record goes to sub_00114650 and its result
        // is returned.
        bool found = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(29) + 0))))));
        if (!(found)) {
            ctx->SetU64(31, 1191784UL);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00114650(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        }
        else {
            ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 1UL) ? 1 : 0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 64))));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 48))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00122F90 @ 0x00122F90
    public static unsafe void sub_00122F90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00122F90u, ctx, ram)) return;
        // The frame keeps register 16 at +32 and the return address at +16. The slots sp+0 and
        // sp+4 are out slots for sub_001C0238.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(31, 1191844UL);
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_00114650(ctx, ram);
        // A zero from sub_00114650 is returned unchanged. Otherwise the same sub_003F19B0 call as
        // in sub_00122D50 is made, and whatever it leaves in register 2 is returned.
        bool noRecord = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 66);
        if (!(noRecord)) {
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16) + 144)))));
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 1191868UL);
            ctx->SetU64(7, (ctx->GetU64(29) | 4UL));
            sub_001C0238(ctx, ram);
            ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(29) + 0))))));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16) + 148)))));
            ctx->SetS32(7, -1);
            ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3)))));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(1, 1050214400);
            ctx->SetU64(1, (ctx->GetU64(1) | 39322UL));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(31, 1191912UL);
            ctx->SetS32(4, (ctx->GetS32(4) + 924));
            sub_003F19B0(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00122FF8 @ 0x00122FF8
    public static unsafe void sub_00122FF8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00122FF8u, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        // Register 2 is built from two immediates into a 32-bit word stored at object+24;
        // sub_00123058 writes the same word there.
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + -30424));
        Ps2Memory.Write64(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetU64(31));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        // Register 3 points at object+8, so the stores through it at +8 and +4 clear object+16 and
        // object+12. Together with the stores at +4 and +8, this zeroes the words from +4 through
        // +16.
        ctx->SetS32(3, (int)(((int)(uint)(ctx->GetU64(16) + ctx->GetU64(0)) + (int)(short)8)));
        // The second argument is kept at object+0 and later passed to sub_00123440.
        Ps2Memory.Write32(ctx, ram, ((uint)((ctx->GetS32(16) + 0))), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16) + 24)), ctx->GetU32(2));
        ctx->SetS32(4, 8);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((ctx->GetS32(16) + (int)(short)4)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((ctx->GetS32(16) + (int)(short)8)), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(int)((ctx->GetS32(3) + (int)(short)8)), ctx->GetU32(0));
        ctx->SetU64(31, 1191988UL);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((ctx->GetS32(3) + (int)(short)4)), ctx->GetU32(0));
        // sub_003C03B0 is called with 8 in register 4. Its result and the word at object+0 then go
        // to sub_00123440, whose result is stored at object+4.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(16) + 0))))));
        ctx->SetU64(31, 1192000UL);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00123440(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(int)((ctx->GetS32(16) + (int)(short)4)), ctx->GetU32(2));
        // The object pointer itself is returned in register 2.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00123058 @ 0x00123058
    public static unsafe void sub_00123058(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x00123058u, ctx, ram)) return;
        // The frame keeps the return address at sp+0, register 17 at +16 and register 16 at +32.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 4915200);
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 32)), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + -30424));
        Ps2Memory.Write128(ctx, ram, ((uint)(ctx->GetS32(29) + 16)), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ((uint)((ctx->GetS32(29) + 0))), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16) + 24)), ctx->GetU32(2));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(16) + 4)))));
        bool noHandler = ctx->GetU64(6) == ctx->GetU64(0);
        // The second argument is kept in register 17 and later masked to bit 0. That bit decides
        // whether sub_003C0480 runs on the object at the end.
        ctx->SetU64(17, (ctx->GetU64(5) + ctx->GetU64(0)));
        // A nonzero word at +4 is treated as an object with a table at its own +4. The table's
        // signed 16-bit word at +8 is added to that object's address to form register 4, and its
        // word at +12 is the routine called through CallIndirect with 3 in register 5.
        if (!(noHandler)) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(6) + 4))));
            ctx->SetS32(5, 3);
            ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx, ram, ((uint)(ctx->GetS32(2) + 8)))));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(2) + 12))));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 1192092UL);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // After the call, +4 is cleared, so a later call on the same object skips this step.
            Ps2Memory.Write32(ctx, ram, ((uint)(ctx->GetS32(16) + 4)), ctx->GetU32(0));
        }
        // Register 4 points at object+8, register 3 starts at the word at +8, and register 5 holds
        // the word at +12.
        ctx->SetS32(4, (int)(((int)(uint)(ctx->GetU64(16) + ctx->GetU64(0)) + (int)(short)8)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(16) + 8))))));
        ctx->SetS32(5, ((int)Ps2Memory.Read32(ctx, ram, ((uint)(ctx->GetS32(4) + 4)))));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(17, (ctx->GetU64(17) & 1UL));
        // Register 3 steps by 4 while it stays below register 5 as an unsigned value. Starting at
        // 0x100 with a limit of 0x10A, it passes 0x104 and 0x108 and stops at 0x10C.
        if (!(atEnd)) {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true) {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(5)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
        }
        // The word at object+8 is passed to sub_003C0540 only when it is nonzero.
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx, ram, ((uint)((ctx->GetS32(4) + 0))))));
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) {
            ctx->SetU64(31, 1192172UL);
            sub_003C0540(ctx, ram);
        }
        // sub_003C0480 receives the object only when bit 0 of the second argument was set.
        if (ctx->GetU64(17) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        }
        else {
            ctx->SetU64(31, 1192188UL);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 32))));
        }
        // Register 17, the return address and the 48-byte frame are restored before OnReturn
        // resumes the caller.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((uint)(ctx->GetS32(29) + 16))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((uint)((ctx->GetS32(29) + 0)))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
