/*
 * Two routines work on one object whose address arrives in register 4 and stays in register 16.
 * Registers follow the MIPS convention the context models: 29 is the stack pointer, 31 the return
 * address, 4 and 5 the arguments, and 2 and 3 hold results and scratch values. sub_002C7420 stores
 * fixed addresses into offsets 280, 292 and 132, and when the first word is nonzero it passes
 * fields to a series of helpers. It then replaces two of those addresses and, if bit 0 of its
 * second argument is set, hands the object to sub_003C0480. sub_002C7588 acts on the state word at
 * offset 308 and the flag at 312: it may leave early, step a floating countdown at offset 340, or
 * dispatch through a 20-entry address table. Both routines keep callee-saved registers in a
 * 48-byte frame and finish by passing the return address to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002C7420(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, frame setup included.
        if (RuntimeDispatcher.CheckEntry(0x002C7420U, ctx, ram)) return;

        // Opens a 48-byte frame. The full 128-bit registers 16 and 17 go to sp+32 and sp+16 and
        // the 64-bit return address to sp, and they are restored from the same slots at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 0x004D0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        ctx->SetS32(3, 0x004D0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        // Register 16 holds the object pointer across every call below. Register 17 keeps the
        // second argument so its bit 0 can be tested at the end.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(4, 0x004D0000);
        ctx->SetS32(2, ctx->GetS32(2) + 0x00003920);
        ctx->SetS32(3, ctx->GetS32(3) + 0x00003900);
        ctx->SetS32(4, ctx->GetS32(4) + 0x00003950);
        // Register 6 gets the object's first word. When it is zero, all helper calls are skipped
        // and control goes straight to the later field stores.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // These stores happen before any helper runs, so every call below sees 0x004D3920,
        // 0x004D3900 and 0x004D3950 at offsets 280, 292 and 132. The last two are replaced after
        // the helpers finish.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 280U, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292U, ctx->GetU32(3));
        bool bc = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(4));
        if (!bc)
        {
            // Each helper gets a word loaded from the object in register 4 and an address inside
            // the object in register 5: offset 4 with object+40, offset 8 with object+56, offset
            // 12 with object+72. Before each call, register 31 is set to a return address, the
            // value a MIPS jal would leave.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4U));
            ctx->SetU64(31, 0x002C7470UL);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8U));
            ctx->SetU64(31, 0x002C747CUL);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12U));
            ctx->SetU64(31, 0x002C7488UL);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            // Register 4 becomes 1 when either the word at object+96 or the word at object+88 is
            // nonzero. For example, 0 at +96 and 5 at +88 still yields 1. Register 5 already holds
            // object+88 for the sub_002807D8 call.
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool bc0 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bc0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88U));
                if (ctx->GetU64(2) == ctx->GetU64(0)) goto bb0;
            }
            ctx->SetS32(4, 1);
            bb0:
            bool bc1 = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to object+104 on both paths. It is reloaded after the call because
            // callees do not preserve register 3.
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!bc1)
            {
                ctx->SetU64(31, 0x002C74BCUL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16U));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }
            // Same test for the words at object+112 and object+104. When either is nonzero,
            // sub_0027C518 receives the word at offset 20 and the address object+104.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
            bool bc2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!bc2)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104U));
                if (ctx->GetU64(2) == ctx->GetU64(0)) goto bb1;
            }
            ctx->SetS32(4, 1);
            bb1:
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
            }
            else
            {
                ctx->SetU64(31, 0x002C74F0UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20U));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24U));
            }
            // Register 4 already holds the word at offset 24, loaded on both paths above. This
            // block and the next three each call a helper only when their word is nonzero, with
            // the word at offset 124 as the second argument. Each then loads the next word (28,
            // 32, 36) for the following test.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
            }
            else
            {
                ctx->SetU64(31, 0x002C7504UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
            }
            else
            {
                ctx->SetU64(31, 0x002C7518UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32U));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            }
            else
            {
                ctx->SetU64(31, 0x002C752CUL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36U));
            }
            // Register 2 gets 0x004D0000 before the branch, so the jump to bb2 arrives with the
            // same base that the fall-through path sets again after sub_0027B058.
            bool bc3 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 0x004D0000);
            if (bc3) goto bb2;
            ctx->SetU64(31, 0x002C7540UL);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124U));
            sub_0027B058(ctx, ram);
        }
        ctx->SetS32(2, 0x004D0000);
        bb2:
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        // The base plus 0x39A8 gives 0x004D39A8, which replaces the 0x004D3900 written to offset
        // 292 at entry. sub_002BB530 then gets object+136 and 0.
        ctx->SetS32(2, ctx->GetS32(2) + 0x000039A8);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002C7558UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 292U, ctx->GetU32(2));
        sub_002BB530(ctx, ram);
        // 0x004C0000 plus -2192 is 0x004BF770, which replaces the 0x004D3950 stored at offset 132
        // at entry.
        ctx->SetS32(2, 0x004C0000);
        // The object goes to sub_003C0480 only when bit 0 of the second argument is set, for
        // example 1 or 3 but not 2. This happens after every other field update.
        ctx->SetU64(3, ctx->GetU64(17) & 0x0000000000000001UL);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool bc4 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132U, ctx->GetU32(2));
        if (!bc4)
        {
            ctx->SetU64(31, 0x002C7574UL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        // Restores registers 16, 17 and 31 from the frame and releases the 48 bytes before handing
        // the return address to the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_002C7588(CpuContext* ctx, byte* ram)
    {
        // As above, a true result from CheckEntry skips the body.
        if (RuntimeDispatcher.CheckEntry(0x002C7588U, ctx, ram)) return;

        // A 48-byte frame saves register 16 at sp+32 and the return address at sp+16. The word at
        // sp itself is later used as an out-value slot.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A nonzero word at offset 284 ends the call at once. In this routine only bb2 writes it,
        // setting it to 2.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 284U));
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto bb15;
        // Follows the pointer stored at 0x00510000+20252 and reads offset 332 of what it points
        // to. XOR with 3 turns 3 into 0, so register 4 ends as 1 only when the value is nonzero
        // and not 3. The routine continues only for 0 or 3.
        ctx->SetS32(3, 0x00510000);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20252U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332U));
        bool bc = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!bc)
        {
            ctx->SetU64(2, ctx->GetU64(2) ^ 0x0000000000000003UL);
            ctx->SetU64(4, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
        }
        if (!(ctx->GetU64(4) == ctx->GetU64(0))) goto bb15;
        // Register 3 holds the state word at offset 308 for the branches below. Register 2 records
        // whether that word is signed below 8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308U));
        ctx->SetS32(2, 7);
        bool bc0 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 8L ? 1 : 0));
        if (!bc0)
        {
            // For states other than 7 and below 8, only -1 is handled here: it is reset to 0 and
            // sub_002C7AE0 is called with 0. At 8 or above, 22 sets offset 284 and leaves, and 23
            // loads the countdown at offset 340 into F1. Every other value goes to the bb4 chain.
            bool bc1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, -1);
            if (!bc1)
            {
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(0));
                    goto bb1;
                }
                goto bb4;
            }
            else
            {
                ctx->SetS32(2, 22);
                bool bc2 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 23);
                if (bc2) goto bb2;
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 340U));
                    goto bb3;
                }
                // pc is 1, so this jump is always taken. The state is reloaded first because bb4
                // compares register 3.
                int pc = 1;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308U));
                if (pc != 0) goto bb4;
            }
            bb1:
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002C7618UL);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002C7AE0(ctx, ram);
            // The state is reloaded after sub_002C7AE0 so that bb4 tests whatever value the call
            // left.
            int pc0 = 1;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308U));
            if (pc0 != 0) goto bb4;
            bb2:
            ctx->SetS32(2, 2);
            int pc1 = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 284U, ctx->GetU32(2));
            if (pc1 != 0) goto bb15;
        }
        // State 7 is replaced by 21 before sub_002C83E0 runs, and the value after the call drives
        // bb4.
        ctx->SetS32(2, 21);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002C763CUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(2));
        sub_002C83E0(ctx, ram);
        int pc2 = 1;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308U));
        if (pc2 != 0) goto bb4;
        bb3:
        ctx->SetFpuBits(2, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[1]);
        bool bc3 = !ctx->Cop1Condition;
        ctx->SetS32(2, 0x004A0000);
        if (bc3) goto bb15;
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 572U));
        ctx->F[0] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
        bool bc4 = !ctx->Cop1Condition;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340U, ctx->GetFpuBits(0));
        if (bc4) goto bb15;
        // Offsets 312 and 308 both become 1 only when the new countdown is below zero. If the
        // stored float were 1.0, an F1 of 0.5 would give -0.5 and trigger this, while a result of
        // exactly 0.0 would not.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312U, ctx->GetU32(2));
        int pc3 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(2));
        if (pc3 != 0) goto bb15;
        bb4:
        bool bc5 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 4);
        if (!bc5)
        {
            bool bc6 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 18);
            if (!bc6)
            {
                bool bc7 = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 6);
                if (!bc7)
                {
                    bool bc8 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(2, 22);
                    if (!bc8)
                    {
                        bool bc9 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetS32(2, 21);
                        if (!bc9)
                        {
                            bool bca = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(2, 5);
                            if (!bca)
                            {
                                bool bcb = ctx->GetU64(3) == ctx->GetU64(2);
                                // For any other state, a zeroed word at sp is the out-value.
                                // sub_0034F260 receives its address in register 5, along with the
                                // word at offset 300.
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                if (!bcb)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 300U));
                                    ctx->SetU64(31, 0x002C76C8UL);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                                    sub_0034F260(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                                    // A nonzero out-value goes on to the flag check. Zero makes
                                    // sub_002BB5E0 run on object+136, clears the flag and sets the
                                    // state to 7 before leaving.
                                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312U));
                                        goto bb5;
                                    }
                                    ctx->SetU64(31, 0x002C76DCUL);
                                    ctx->SetS32(4, ctx->GetS32(16) + 136);
                                    sub_002BB5E0(ctx, ram);
                                    ctx->SetS32(2, 7);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312U, ctx->GetU32(0));
                                    int pc4 = 1;
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(2));
                                    if (pc4 != 0) goto bb15;
                                }
                            }
                        }
                    }
                }
            }
        }
        // The flag at offset 312 gates the dispatch. Zero means a return with no further work.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 312U));
        bb5:
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            goto bb16;
        }
        // The state minus one is the table index. The unsigned compare below 20 admits states 1
        // through 20, while state 0 wraps to a huge value and is rejected. The flag is cleared
        // whether or not a dispatch follows.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 308U));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 20UL ? 1 : 0));
        bool bc10 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312U, ctx->GetU32(0));
        if (bc10)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            goto bb16;
        }
        // Table entries are 4 bytes starting at 0x004D01D0, so state 3 gives index 2 and reads
        // 0x004D01D8. Known entry addresses map to local blocks. Any other address goes to
        // JumpIndirect, which ends this call without the epilogue below.
        ctx->SetS32(2, 0x004D0000);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << 2));
        ctx->SetS32(2, ctx->GetS32(2) + 464);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        switch (ctx->GetU32(4))
        {
        case 0x002C7728U: goto bb9;
        case 0x002C7758U: goto bb10;
        case 0x002C7768U: goto bb11;
        case 0x002C7778U: goto bb12;
        case 0x002C77A4U: goto bb13;
        case 0x002C77B4U: goto bb14;
        case 0x002C77C4U: goto bb6;
        case 0x002C77CCU: goto bb15;
        default:
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
        }
        bb9:
        ctx->SetU64(31, 0x002C7730UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C77E0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
            goto bb16;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 328U));
        bool bc11 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, 3);
        if (!bc11)
        {
            ctx->SetS32(2, 2);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(2));
        ctx->SetS32(2, 1);
        int pc5 = 1;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312U, ctx->GetU32(2));
        if (pc5 != 0) goto bb15;
        bb10:
        ctx->SetU64(31, 0x002C7760UL);
        ctx->SetS32(4, ctx->GetS32(16) + 300);
        sub_0034F520(ctx, ram);
        int pc6 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (pc6 != 0) goto bb16;
        bb11:
        ctx->SetU64(31, 0x002C7770UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C8078(ctx, ram);
        int pc7 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (pc7 != 0) goto bb16;
        bb12:
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316U, ctx->GetU32(0));
        ctx->SetS32(4, 0x00510000);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 308U, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + 0x00004BB0);
        ctx->SetU64(31, 0x002C7794UL);
        ctx->SetS32(5, 1);
        sub_003499F8(ctx, ram);
        ctx->SetU64(31, 0x002C779CUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C81B8(ctx, ram);
        int pc8 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (pc8 != 0) goto bb16;
        bb13:
        ctx->SetU64(31, 0x002C77ACUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C84C8(ctx, ram);
        int pc9 = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (pc9 != 0) goto bb16;
        bb14:
        ctx->SetU64(31, 0x002C77BCUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002E2218(ctx, ram);
        int pca = 1;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (pca != 0) goto bb16;
        bb6:
        ctx->SetU64(31, 0x002C77CCUL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002C82C0(ctx, ram);
        bb15:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        bb16:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
