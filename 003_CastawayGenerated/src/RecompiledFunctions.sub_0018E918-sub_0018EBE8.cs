/*
 * Each method here steps an emulated CPU context through guest RAM: general registers 4 to 9 carry
 * arguments, 2 carries results, 29 is the stack pointer and 31 the return address. Register 0 is
 * read as zero throughout, so "x + GetU64(0)" is a plain register copy. sub_0018E918 advances a
 * small state word stored in an object, and most of its branches finish by calling sub_002737C8 on
 * a lazily created global. sub_0018EBE8 fills a three-float vector chosen by a kind word and
 * returns the destination pointer in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4 and dispatches on the word at object+12, which the
    /// code treats as a state number. Each handler writes a new state value before doing its work.
    /// </summary>
    public static unsafe void sub_0018E918(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped entirely and no stack frame is built.
        if (RuntimeDispatcher.CheckEntry(0x0018E918, ctx, ram)) return;
        // Reserves a 48-byte frame: ra goes at sp+0, register 17 at sp+16 and register 16 at
        // sp+32. Both are 128-bit saves, and every exit path restores them from these slots.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // The object pointer is copied into register 17 because the calls below may overwrite
        // register 4, while register 17 is saved and restored by this method.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12));
        // This is an unsigned compare, so a negative state also counts as "not below 7" and takes
        // the fallback path at L_0018eb8c.
        ctx->SetU64(2, ctx->GetU64(3) < 7UL ? 1UL : 0UL);
        bool c = ctx->GetU64(2) == (ctx->GetU64(0) + 0);
        ctx->SetS32(2, 4915200);
        if (c) { goto L_0018eb8c; }
        // The jump table entry is at 4915200 + 8192 + state*4. For example, state 3 gives offset
        // 12 into the table.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + 8192);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        // The fetched word is a code address, and it is mapped to a local label. An address
        // outside the seven known ones goes to JumpIndirect and returns from here without running
        // the epilogue.
        switch (ctx->GetU32(4))
        {
            default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            case 0x0018E954: goto L_0018e954;
            case 0x0018E9A0: goto L_0018e9a0;
            case 0x0018E9E0: goto L_0018e9e0;
            case 0x0018EA34: goto L_0018ea34;
            case 0x0018EADC: goto L_0018eadc;
            case 0x0018EB30: goto L_0018eb30;
            case 0x0018EB8C: goto L_0018eb8c;
        }
// This handler sets the state to 1, then calls sub_0018FE50 with the object pointer.
L_0018e954:
        ctx->SetS32(2, 1);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        // Register 31 is loaded with the address just after each call, because the callee's
        // OnReturn uses it as the return target.
        ctx->SetU64(31, 0x0018E968);
        // The global base is put in register 16 before the call, so it is still valid afterwards.
        ctx->SetS32(16, 4784128);
        sub_0018FE50(ctx, ram);
        // If the word at base+10540 is zero, it is created first: sub_003C03B0 is called with 140,
        // its result is passed to sub_00273678, and that result is stored back. Later entries
        // reuse the stored pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool d = !(ctx->GetU64(2) == (ctx->GetU64(0) + 0));
        ctx->SetS32(2, 4915200);
        if (!d)
        {
            ctx->SetU64(31, 0x0018E97C);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018E984);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            // Register 2 is reloaded because the calls above left their result in it.
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(31, 0x0018E998);
        // Each handler passes sub_002737C8 a different word from the 4915200 region: 7956 here,
        // then 7960, 7964, 7968, 7972 and 7976, moving in 4-byte steps.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7956));
        sub_002737C8(ctx, ram);
        // Register 16 is restored inside each branch, because the shared epilogue at L_0018ebd4
        // only restores register 17 and ra.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// This handler sets state 2 and does no work before the lazy creation check. The state write comes
// after the global is read but before any call.
L_0018e9a0:
        ctx->SetS32(16, 4784128);
        ctx->SetS32(2, 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool f = !(ctx->GetU64(3) == (ctx->GetU64(0) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        if (!f)
        {
            ctx->SetU64(31, 0x0018E9BC);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018E9C4);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
        }
        ctx->SetS32(2, 4915200);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(31, 0x0018E9D8);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7960));
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// This handler sets state 3 and calls sub_003502D0 with (object+32, 0, 1) before the shared
// check-and-call sequence.
L_0018e9e0:
        ctx->SetS32(2, 3);
        ctx->SetS32(4, ctx->GetS32(17) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x0018E9FC);
        ctx->SetS32(16, 4784128);
        sub_003502D0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool h = !(ctx->GetU64(2) == (ctx->GetU64(0) + 0));
        ctx->SetS32(2, 4915200);
        if (!h)
        {
            ctx->SetU64(31, 0x0018EA10);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018EA18);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(31, 0x0018EA2C);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7964));
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// This handler sets state 4 and calls sub_003502D0(object+32, k, 1) six times, for k = 0 through
// 5.
L_0018ea34:
        ctx->SetS32(2, 4);
        // object+32 is kept in register 16 because it survives the calls. It is copied into
        // register 4 again before every call, since a callee may change register 4.
        ctx->SetS32(16, ctx->GetS32(17) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0018EA50);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        // From here on, register 17 holds the global base instead of the object pointer. The
        // object pointer is not needed again in this handler, and the epilogue restores register
        // 17 from the stack.
        ctx->SetS32(17, 4784128);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 1);
        ctx->SetU64(31, 0x0018EA64);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 0x0018EA74);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 3);
        ctx->SetU64(31, 0x0018EA84);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 4);
        ctx->SetU64(31, 0x0018EA94);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 5);
        ctx->SetU64(31, 0x0018EAA4);
        ctx->SetS32(6, 1);
        sub_003502D0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        bool j = !(ctx->GetU64(2) == (ctx->GetU64(0) + 0));
        ctx->SetS32(2, 4915200);
        if (!j)
        {
            ctx->SetU64(31, 0x0018EAB8);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018EAC0);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540, ctx->GetU32(2));
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540));
        ctx->SetU64(31, 0x0018EAD4);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7968));
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// This handler sets state 5 and then follows the same sequence as the state-3 handler, using word
// 7972.
L_0018eadc:
        ctx->SetS32(2, 5);
        ctx->SetS32(4, ctx->GetS32(17) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x0018EAF8);
        ctx->SetS32(16, 4784128);
        sub_003502D0(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool l = !(ctx->GetU64(2) == (ctx->GetU64(0) + 0));
        ctx->SetS32(2, 4915200);
        if (!l)
        {
            ctx->SetU64(31, 0x0018EB0C);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018EB14);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(31, 0x0018EB28);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7972));
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// This handler sets state 6, calls sub_003502D0(object+32, 0, 1), and then calls sub_001986D8 with
// the object pointer itself.
L_0018eb30:
        ctx->SetS32(2, 6);
        ctx->SetS32(4, ctx->GetS32(17) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x0018EB4C);
        ctx->SetS32(16, 4784128);
        sub_003502D0(ctx, ram);
        ctx->SetU64(31, 0x0018EB54);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001986D8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        bool n = !(ctx->GetU64(2) == (ctx->GetU64(0) + 0));
        ctx->SetS32(2, 4915200);
        if (!n)
        {
            ctx->SetU64(31, 0x0018EB68);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 0x0018EB70);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 10540, ctx->GetU32(2));
            ctx->SetS32(2, 4915200);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 10540));
        ctx->SetU64(31, 0x0018EB84);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 7976));
        sub_002737C8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        goto L_0018ebd4;
// The fallback path is reached when the state is 7 or higher, or through its table entry. It
// clears the word at object+0 before the lookup.
L_0018eb8c:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        ctx->SetS32(4, 5308416);
        ctx->SetS32(5, 4915200);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(31, 0x0018EBA8);
        ctx->SetS32(5, ctx->GetS32(5) + 8176);
        // Called with arguments (5308416+19760, 4915200+8176, 0). Its result in register 2 is
        // checked below.
        sub_0034A810(ctx, ram);
        // A zero result leaves argument 2 as 0. Otherwise argument 2 is the first word at the
        // returned address.
        bool p = ctx->GetU64(2) == (ctx->GetU64(0) + 0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (!p) { ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0)); }
        ctx->SetS32(7, 4915200);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(7, ctx->GetS32(7) + 6912);
        ctx->SetS32(5, 1);
        ctx->SetS32(8, 1);
        ctx->SetU64(31, 0x0018EBD0);
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        // Called with (object, 1, that word or 0, 4915200+6912, 1, 0) in registers 4 through 9.
        sub_0018F048(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
// This is the shared epilogue. It restores register 17 and ra, releases the 48 bytes, and hands
// control to the return address.
L_0018ebd4:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes a destination pointer in register 4 and a record pointer in register 5. It writes
    /// three 32-bit float words at dest+0, +4 and +8, and returns dest in register 2.
    /// </summary>
    public static unsafe void sub_0018EBE8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0018EBE8, ctx, ram)) return;
        // The word at record+0 selects the path: 2 for the table-plus-offset path, 3 for the
        // indexed path at L_0018ec64, and anything else for a plain copy.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        ctx->SetS32(2, 2);
        bool d = ctx->GetU64(3) == (ctx->GetU64(2) + 0);
        // dest is copied into register 6 because register 4 is reused as a base pointer below.
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (!d)
        {
            ctx->SetS32(2, 3);
            bool e = ctx->GetU64(3) == (ctx->GetU64(2) + 0);
            ctx->SetS32(2, 5308416);
            if (e) { goto L_0018ec64; }
            // The default path preloads the first word from 5308416-17664 here, and L_0018ecb8
            // copies the other two words.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) - 17664u)));
            goto L_0018ecb8;
        }
        // In kind 2, the index is record+8. An index equal to 2 selects the offset vector at
        // 5308416-17600, and any other index selects the one at 5308416-17616.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        bool g = ctx->GetU64(5) != (ctx->GetU64(3) + 0);
        ctx->SetS32(2, 5308416);
        if (!g)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(4, ctx->GetS32(2) + -17600);
            goto L_0018ec28;
        }
        ctx->SetS32(4, ctx->GetS32(2) + -17616);
L_0018ec28:
        ctx->SetS32(2, 12);
        ctx->SetS32(3, 5308416);
        // Entries are 12 bytes, holding three floats each. For example, index 3 gives byte offset
        // 36 into the table at 5308416-17080. LO and HI receive the product's low and high 32
        // bits, but only the low half is used.
        long b = (long)ctx->GetS32(5) * ctx->GetS32(2);
        ctx->LO = (ulong)(int)b;
        ctx->HI = (ulong)(int)(b >> 32);
        ctx->SetS32(2, (int)b);
        ctx->SetS32(3, ctx->GetS32(3) + -17080);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        // Each component is table value plus offset value, paired by offset: 8 with 8, 0 with 0
        // and 4 with 4.
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[5]);
        goto L_0018eca8;
// In kind 3, the index is record+12, the table is at 5308416-16384 and the offset vector is always
// at 5308416-17616, with the same 12-byte entry stride.
L_0018ec64:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        ctx->SetS32(4, 12);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(5, 5308416);
        long c = (long)ctx->GetS32(2) * ctx->GetS32(4);
        ctx->LO = (ulong)(int)c;
        ctx->HI = (ulong)(int)(c >> 32);
        ctx->SetS32(2, (int)c);
        ctx->SetS32(3, ctx->GetS32(3) + -16384);
        ctx->SetS32(4, ctx->GetS32(5) + -17616);
        // F5 holds offset component 0 and F4 holds component 4. That is why the additions below
        // pair F1 with F5 and F2 with F4.
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) - 17616u)));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[5]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
L_0018eca8:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(2));
        goto L_0018ecd0;
// This path copies the three words at 5308416-17664 into dest unchanged, with no arithmetic.
L_0018ecb8:
        ctx->SetS32(2, ctx->GetS32(2) + -17664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(1));
L_0018ecd0:
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
