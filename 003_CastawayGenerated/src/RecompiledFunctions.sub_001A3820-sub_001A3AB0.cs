/*
 * Runs three routines on an emulated MIPS CPU state. Register 29 is the stack pointer for the
 * frame in ram, registers 4 to 7 carry arguments, register 2 carries results and register 31 holds
 * the return address, which every routine passes to RuntimeDispatcher.OnReturn. sub_001A3820 looks
 * up the key in register 5 through helpers working on offsets 60 and 64 of the object in register
 * 4. When register 6 is nonzero, it writes that value into the found or newly created entry. When
 * register 6 is zero, it runs a removal path on a found entry. sub_001A39B0 resets an object's
 * fields and attaches a second object, and sub_001A3AB0 steps an object's value toward a target
 * and then drives a bounded loop of sub_001A3FD0 calls.
 */
using System.Runtime;
using System.Runtime.Intrinsics;
using System.Numerics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions {
    /// <summary>
    /// Takes the object in register 4, a key in register 5 and a value in register 6. The 192-byte
    /// frame holds five 16-byte register saves at 112 to 176, the return address at 96, the key at
    /// 80, and scratch slots at 0, 16, 32, 48 and 64 that the helpers fill and compare.
    /// </summary>
    public static void sub_001A3820(CpuContext* ctx, byte* ram) {
        // When the dispatcher reports it has taken this entry address, the whole body is skipped.
        if (RuntimeDispatcher.CheckEntry(0x001A3820, ctx, ram)) return;
        // Opens a 192-byte frame; every save, restore and scratch offset below is relative to this
        // new stack pointer.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        // Adding register 0, which always reads zero, is a plain move; s1 keeps the object pointer
        // because the argument registers are reused for every call.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // The return address is saved because each call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        bool s4IsZero = ctx->GetU64(20) == ctx->GetU64(0);
        // The key is spilled to sp+80 so the helpers can receive it by address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(5));
        // A nonzero value takes the store path; a zero value takes the removal path in the else
        // branch.
        if (!s4IsZero) {
            ctx->SetS32(18, ctx->GetS32(29) + 80);
            ctx->SetS32(19, ctx->GetS32(17) + 60);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            // Each SetU64(31, ...) before a call acts as a jump-and-link, loading the address
            // after the call so the callee's OnReturn gets the right return point.
            ctx->SetU64(31, 0x001A3868);
            // s0 starts at 0 and becomes 1 when a new entry must be created for the key.
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            // Fills sp+0 from the structure at object+60 for the key at sp+80; sp+16 is then
            // filled from object+64 and the first words of the two slots are compared.
            sub_001E53E0(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x001A3874);
            ctx->SetS32(5, ctx->GetS32(17) + 64);
            sub_001E53C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            // Equal words mean the lookup ended at the same position sub_001E53C0 gives for
            // object+64, which sets the create flag.
            if (ctx->GetU64(3) == ctx->GetU64(2)) {
                ctx->SetS32(16, 1);
            } else {
                ctx->SetU64(31, 0x001A388C);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                // sub_001E5420 returns in register 2 a pointer to the found entry, whose first
                // word is compared with the key.
                sub_001E5420(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                // This is an unsigned compare: key 5 against an entry holding 9 sets s0 to 1,
                // while key 9 against 9 leaves s0 at 0 and the existing entry is reused.
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1u : 0u);
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetS32(16, 1);
                }
            }
            // The flag is read before s0 is reused as the address sp+32.
            bool s0IsZero = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(29) + 32);
            if (!s0IsZero) {
                // Copies slot sp+0 into sp+48 and builds a pair at sp+64 (the key, then zero at
                // sp+68). sub_001E5460 then receives sp+32 as its result slot, object+60, sp+48
                // and sp+64.
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x001A38B4);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_001E53D0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(3));
                ctx->SetS32(6, ctx->GetS32(29) + 48);
                ctx->SetU64(31, 0x001A38D4);
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                sub_001E5460(ctx, ram);
                // The result slot's first word replaces sp+0, so the dereference below reaches the
                // new entry.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(2));
            }
            ctx->SetU64(31, 0x001A38E4);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // Whether the entry was found or created, its word at offset 4 receives the value held
            // in s4.
            sub_001E5420(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(20));
        } else {
            // s0 keeps object+60 because its offset 20 (object+80) is decremented if an entry is
            // found.
            ctx->SetS32(16, ctx->GetS32(17) + 60);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x001A3900);
            ctx->SetS32(6, ctx->GetS32(29) + 80);
            // sub_001E5498 fills sp+0 for the key at sp+80. As on the store path, unequal words
            // against the object+64 slot mean an entry was found.
            sub_001E5498(ctx, ram);
            ctx->SetS32(18, ctx->GetS32(17) + 64);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 0x001A3910);
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_001E53C0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            bool v1EqualsV0 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(4, ctx->GetS32(29) + 48);
            if (!v1EqualsV0) {
                ctx->SetU64(31, 0x001A3928);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                // Copies sp+0 to sp+48 and then to sp+64, so the found position survives in sp+64
                // after sp+48 is passed to sub_001E5430.
                sub_001E53D0(ctx, ram);
                ctx->SetS32(4, ctx->GetS32(29) + 64);
                ctx->SetU64(31, 0x001A3934);
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                sub_001E53D0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                ctx->SetS32(4, ctx->GetS32(29) + 48);
                // The word at object+80 drops by one for the entry being handled.
                ctx->SetS32(3, ctx->GetS32(3) + -1);
                ctx->SetU64(31, 0x001A3948);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
                sub_001E5430(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                ctx->SetU64(31, 0x001A3954);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_0046B8B8 gets the first word of sp+64 and object+64.
                sub_0046B8B8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                // sub_003C0540 is called with that same word only when it is nonzero.
                if (ctx->GetU64(4) == ctx->GetU64(0)) {
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                } else {
                    ctx->SetU64(31, 0x001A3968);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                }
                ctx->SetU64(31, 0x001A3974);
                ctx->SetS32(5, ctx->GetS32(29) + 48);
                sub_001E53D0(ctx, ram);
            }
        }
        // Both paths meet here: the result of sub_001DB668 is stored at the fixed address
        // 0x00490000 + 8944, then sub_001A35F8 runs on the same object.
        ctx->SetU64(31, 0x001A397C);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001DB668(ctx, ram);
        ctx->SetS32(3, 0x00490000);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x001A398C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8944u, ctx->GetU32(2));
        sub_001A35F8(ctx, ram);
        // Restores s0 to s4 and the return address from their entry offsets; these reads must come
        // before register 29 is moved back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initializes the object in register 4 and attaches the object in register 5 at offset 0;
    /// register 2 holds the first object's pointer on every exit path.
    /// </summary>
    public static void sub_001A39B0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001A39B0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 2 becomes 0x004B0000 + 29608 and is stored at offset 148.
        ctx->SetS32(2, 0x004B0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Staged constants: -1 goes to offset 72, 1024 to offset 116 and 512 to offset 120.
        ctx->SetS32(8, -1);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(7, 1024);
        ctx->SetS32(3, 512);
        ctx->SetS32(2, ctx->GetS32(2) + 29608);
        // Clears most word fields; offsets 0, 16 and 76 are set after the calls, and offset 12 is
        // cleared again there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(16) + 84);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        ctx->SetS32(6, 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(3));
        ctx->SetU64(31, 0x001A3A48);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(2));
        // sub_0047C480 receives object+84, 0 and 32 in registers 4 to 6.
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, 0x001A3A50);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The second object's pointer is stored at offset 0 only after sub_00452638 has run on it.
        sub_00452638(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
        // Offset 16 takes the second object's word at offset 32 only when its word at offset 36 is
        // positive as a signed value; otherwise offset 16 stays 0.
        if (!(ctx->GetS64(2) > 0L)) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
        }
        // If offset 16 holds a nonzero pointer whose word at offset 4 is positive, that pointer's
        // first word is copied to offset 124; otherwise offset 124 stays 0.
        bool v1IsZero = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 2 is reset to the object pointer in each branch so it carries the return value.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!v1IsZero) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
            bool v0NotPositive = ctx->GetS64(2) <= 0L;
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (!v0NotPositive) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns at once unless offset 48 is nonzero and offset 52 is zero; otherwise it steps a
    /// value toward a target and then runs a bounded loop.
    /// </summary>
    public static void sub_001A3AB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x001A3AB0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // Both early exits only restore the saved registers and leave the object untouched.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 48u));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 52u));
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            } else {
                // Offset 128 switches stepping on; when it is zero, register 2 goes straight to
                // the word at offset 132.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                } else {
                    ctx->SetU64(31, 0x001A3AF4);
                    // sub_001DBAF0 gets the object (register 4 still equals s0) and the word at
                    // offset 136; its result becomes the current value in register 6.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                    sub_001DBAF0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    bool v1IsNonZero = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    // A zero step at offset 144 turns the switch at 128 off; the value then passes
                    // to sub_001A3E88 unchanged.
                    if (!v1IsNonZero) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                    // Register 3 is 1 when the step is 0 or less, register 4 is its opposite, and
                    // register 2 is 1 when the current value is below the target at offset 140,
                    // all compared signed.
                    ctx->SetU64(3, ctx->GetS64(3) < 1L ? 1u : 0u);
                    ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0u);
                    bool v0IsZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(3) ^ 1u);
                    // The step is negated when it points away from the target: below the target a
                    // non-positive step flips, and at or above it a positive step flips. With
                    // current 10, target 30 and step -5, the step becomes +5.
                    bool negate = !v0IsZero
                        ? ctx->GetU64(3) != ctx->GetU64(0)
                        : ctx->GetU64(4) != ctx->GetU64(0);
                    if (negate) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    } else {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 144u));
                    }
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    bool v1NotPositive = ctx->GetS64(3) <= 0L;
                    // Register 6 becomes current plus step, for example 10 + 5 = 15.
                    ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(3));
                    // Register 4 flags an overshoot: with a positive step, a result past the
                    // target counts; with a negative step, a result below it counts; a zero step
                    // never counts.
                    if (!v1NotPositive) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                        ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1u : 0u);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(4, 1);
                        }
                    } else if (ctx->GetS64(3) < 0L) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1u : 0u);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(4, 1);
                        }
                    }
                    // On overshoot the result is clamped to the target (28 + 5 = 33 becomes 30)
                    // and the switch at 128 is cleared, so later calls stop stepping.
                    if (ctx->GetU64(4) == ctx->GetU64(0)) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                    } else {
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 140u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 136u));
                    }
                    ctx->SetU64(31, 0x001A3B94);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_001A3E88 receives the object, the word at offset 136 and the new value;
                    // register 2 then takes offset 132 so both branches reach the next test with
                    // it.
                    sub_001A3E88(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 132u));
                }
                // A nonzero word at 132 while the switch at 128 is still on calls sub_001DBA30,
                // clears offset 132 and skips the loop.
                bool flagIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 0x00510000);
                bool skipLoop = false;
                if (!flagIsZero) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 128u));
                    bool activeIsZero = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 0x00510000);
                    if (!activeIsZero) {
                        ctx->SetU64(31, 0x001A3BB4);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001DBA30(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(0));
                        skipLoop = true;
                    }
                }
                if (!skipLoop) {
                    // The loop limit in s1 comes from offset 20 of a pointer read at the fixed
                    // address 0x00510000 + 1424; a negative limit first triggers sub_001DBA30.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    if (!(ctx->GetS64(17) < 0L)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    } else {
                        ctx->SetU64(31, 0x001A3BD4);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        sub_001DBA30(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    }
                    // s2 counts loop passes starting from 0.
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    while (true) {
                        bool countIsZero = ctx->GetU64(3) == ctx->GetU64(0);
                        // The loop runs while object+20 is nonzero and, compared unsigned, not
                        // above s1; a negative value on either side therefore compares as very
                        // large.
                        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(3) ? 1u : 0u);
                        if (countIsZero || ctx->GetU64(2) != ctx->GetU64(0)) break;
                        // A negative word at object+20 calls sub_001DBA30 before that pass's
                        // sub_001A3FD0.
                        if (ctx->GetS64(3) < 0L) {
                            ctx->SetU64(31, 0x001A3BF0);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DBA30(ctx, ram);
                        }
                        ctx->SetU64(31, 0x001A3BF8);
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        // Offset 20 is re-read after each pass, so only changes made through these
                        // calls end the loop.
                        sub_001A3FD0(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                        // The test uses the count before it is incremented: passes 1 to 101 see 0
                        // to 100 and skip the call, and from the 102nd pass on sub_001DBA30 runs
                        // after each sub_001A3FD0.
                        ctx->SetU64(3, ctx->GetS64(3) < 101L ? 1u : 0u);
                        bool belowLimit = ctx->GetU64(3) != ctx->GetU64(0);
                        ctx->SetS32(18, ctx->GetS32(18) + 1);
                        if (!belowLimit) {
                            ctx->SetU64(31, 0x001A3C10);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_001DBA30(ctx, ram);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
                    }
                }
                // s0 is restored here for both the loop and the skipped-loop path; s1, s2 and the
                // return address follow below.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            }
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
