/*
 * Emulates one PS2 routine against a guest CPU context and RAM. It takes an object pointer as the
 * first argument (register 4), keeps it in register 19 throughout, and builds a 448-byte stack
 * frame that holds float pairs and a work area at sp+0x30. Words reached through the object's
 * pointer at +0x88 decide whether sub_0027A268 or sub_0027A1D0 is called, in two separate
 * selections. The work area is then driven through a long chain of calls whose float inputs first
 * pass through sub_003582F0, and an integer field at +0x18 of the +0x88 target is clamped into
 * range. Callee-saved registers are spilled at entry and reloaded before control returns through
 * RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Mmi;

public static partial class RecompiledFunctions
{
    // PS2 function at 0x002AA5F8
    public static unsafe void sub_002AA5F8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher reports that it handled this entry point, the function returns before
        // touching the stack pointer, so no frame is built and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(2795000, ctx, ram)) return; // guest 0x002AA5F8
        // Register 29 is the stack pointer. The 448 bytes reserved here are given back by the
        // matching +448 at the end, and every sp-relative offset used below (0x00 to 0x1b8) falls
        // inside this frame.
        ctx->SetS32(29, (ctx->GetS32(29) + -448));
        // Float constants are made by loading a raw IEEE-754 bit pattern into register 1 and
        // moving those bits unchanged into an FPU register. The same two-step pattern recurs
        // throughout.
        ctx->SetS32(1, 1111490560);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Registers 16–23 and 30 are saved as full 128-bit values and register 31 as 64 bits. They
        // are callee-saved, and this routine reuses them to keep pointers and a base value alive
        // across its many calls. The reloads at the end read the same offsets.
        Write128(ctx, ram, ctx->GetU32(29) + 0x160, ctx->GetVec(19));
        Write128(ctx, ram, ctx->GetU32(29) + 0x190, ctx->GetVec(16));
        // Register 19 receives the first argument only after its previous contents were saved two
        // statements earlier; swapping the order would lose the caller's value. Register 0 always
        // reads as zero, so adding it is a plain move.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Write128(ctx, ram, ctx->GetU32(29) + 0x180, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 0x170, ctx->GetVec(18));
        Write128(ctx, ram, ctx->GetU32(29) + 0x150, ctx->GetVec(20));
        Write128(ctx, ram, ctx->GetU32(29) + 0x140, ctx->GetVec(21));
        Write128(ctx, ram, ctx->GetU32(29) + 0x130, ctx->GetVec(22));
        Write128(ctx, ram, ctx->GetU32(29) + 0x120, ctx->GetVec(23));
        Write128(ctx, ram, ctx->GetU32(29) + 0x110, ctx->GetVec(30));
        Write64(ctx, ram, ctx->GetU32(29) + 0x100, ctx->GetU64(31));
        // FPU registers 20–23 are callee-saved as well. They are spilled as 32-bit words at 8-byte
        // spacing because they later hold constants that must survive the calls.
        Write32(ctx, ram, ctx->GetU32(29) + 0x1b8, ctx->GetFpuBits(23));
        Write32(ctx, ram, ctx->GetU32(29) + 0x1b0, ctx->GetFpuBits(22));
        Write32(ctx, ram, ctx->GetU32(29) + 0x1a8, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 0x1a0, ctx->GetFpuBits(20));
        ctx->SetS32(1, 1107296256);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 6 gets the pointer stored at +0x88 of the object. Later blocks reload it from
        // the object instead of keeping it, because calls may overwrite argument registers.
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        // The float pairs at sp+0x00/0x04 and sp+0x10/0x14 start as constants. A later branch may
        // replace the 0x10 pair, while the 0x00 pair is not written again by this routine. All
        // four words are later fed to sub_003582F0.
        Write32(ctx, ram, ctx->GetU32(29) + 0x04, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x00, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetFpuBits(0));
        // First selection. If the word at +0x08 of the +0x88 target is nonzero, that word goes as
        // the fourth argument to sub_0027A268. Otherwise the word at +0x0c decides which value is
        // passed to sub_0027A1D0.
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x08));
        ctx->SetS32(2, 5046272);
        // Each call in this selection runs only if both the word at +0x00 of the object and the
        // word at +0x1c are nonzero; otherwise the call is skipped. Register 5 gets the same
        // base-minus-14352 value on every path.
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
            // 5046272 plus a signed 16-bit offset is the usual MIPS two-part way to form a 32-bit
            // constant. The same base is paired with other offsets below: -14336, -14384, -14368,
            // -14312, -14304 and -6752.
            ctx->SetS32(5, (ctx->GetS32(2) + -14352));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                    // Register 31 is loaded with the guest address where execution continues, as a
                    // MIPS jump-and-link would do. Register 8 is cleared so the callee receives
                    // zero in that argument slot.
                    ctx->SetU64(31, 2795148);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A268(ctx, ram);
                }
            }
        }
        else
        {
            // When +0x08 is zero, the +0x0c word is read into register 6. A nonzero value is
            // passed through to sub_0027A1D0 unchanged, and zero is replaced by a fixed constant
            // built in the branch below.
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x0c));
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(2, 5046272);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(5, (ctx->GetS32(2) + -14352));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        // The upper half is loaded here and the low 16 bits are ORed in two
                        // statements later. Together they form one 32-bit fourth argument that
                        // replaces the zero read from +0x0c.
                        ctx->SetS32(6, -769654784);
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                        ctx->SetU64(6, ctx->GetU64(6) | 20885);
                        ctx->SetU64(31, 2795256);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            else
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(5, (ctx->GetS32(2) + -14352));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                        ctx->SetU64(31, 2795204);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
        }
        // Second selection, with the same shape as the first but using the words at +0x10 and
        // +0x14 of the +0x88 target and base-minus-14336 in register 5. Every path through it
        // leaves register 18 equal to sp+0x20 before that register is used as a pointer further
        // down.
        ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        ctx->SetS32(8, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x10));
        ctx->SetS32(2, 5046272);
        if (ctx->GetU64(8) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
            ctx->SetS32(5, (ctx->GetS32(2) + -14336));
            // Register 18 is set to sp+0x20 before the null checks, so the later store through
            // register 18 lands at sp+0x24 whether or not the call happens.
            ctx->SetS32(18, (ctx->GetS32(29) + 32));
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                    ctx->SetU64(31, 2795312);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A268(ctx, ram);
                }
            }
        }
        else
        {
            ctx->SetS32(6, (int)Read32(ctx, ram, ctx->GetU32(6) + 0x14));
            ctx->SetS32(5, (ctx->GetS32(2) + -14336));
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(18, (ctx->GetS32(29) + 32));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                    // sp+0x30 is the work area that the later calls through registers 16 and 20
                    // operate on. It is set here and again unconditionally once the selection is
                    // over.
                    ctx->SetS32(16, (ctx->GetS32(29) + 48));
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                        ctx->SetU64(31, 2795368);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
            else
            {
                // When both +0x10 and +0x14 are zero, sp+0x20 and sp+0x24 get one constant, and
                // those 8 bytes are then copied into sp+0x10/0x14, replacing the values stored
                // there at entry.
                ctx->SetS32(1, 1111490560);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(3, (ctx->GetS32(29) + 32));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(2, 5046272);
                Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(0));
                ctx->SetS32(5, (ctx->GetS32(2) + -14336));
                Write32(ctx, ram, ctx->GetU32(3) + 0x04, ctx->GetFpuBits(0));
                ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
                // The LDL/LDR pair assembles the bytes at sp+0x20..0x27 into register 2, and the
                // SDL/SDR pair writes them to sp+0x10..0x17. Together they form a 64-bit copy that
                // does not depend on alignment.
                LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x27);
                LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x20);
                StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x17);
                StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x10);
                ctx->SetS32(16, (ctx->GetS32(29) + 48));
                // This test uses the word at +0x00 of the object, read into register 4 above.
                // sub_0027A1D0 runs only if that word and the word at +0x1c are both nonzero, and
                // it receives a two-half constant as its fourth argument.
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x1c));
                    ctx->SetS32(17, 5046272);
                    if (ctx->GetU64(4) != ctx->GetU64(0))
                    {
                        ctx->SetS32(6, -1617756160);
                        ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x7c));
                        ctx->SetU64(6, ctx->GetU64(6) | 65396);
                        ctx->SetU64(31, 2795468);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A1D0(ctx, ram);
                    }
                }
            }
        }
        // From here the path is the same for every outcome above. The work area at sp+0x30 is
        // passed to sub_0027CA40 and then to sub_0027D850, and its address stays in register 20
        // for the chain of calls that follows.
        ctx->SetS32(16, (ctx->GetS32(29) + 48));
        ctx->SetS32(17, 5046272);
        // FPU registers 22, 21 and 23 get constants that are reused many times below. Because they
        // are callee-saved they survive all the calls, which is why the prologue spilled them.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(22, ctx->GetU32(1));
        ctx->SetU64(31, 2795492);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027CA40(ctx, ram);
        ctx->SetS32(1, 1103101952);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetS32(1, 1090519040);
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetU64(31, 2795516);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027D850(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2795532);
        // Each call on the work area takes it in register 4 plus one value in register 5.
        // sub_0027DA00 gets a base-plus-offset constant, and sub_0027DB58 and sub_0027E458 get
        // small integers (97 and 12).
        ctx->SetS32(5, (ctx->GetS32(17) + -14312));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2795544);
        ctx->SetS32(5, 97);
        sub_0027DB58(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // base-14384 and base-14368 are kept in callee-saved registers 22 and 23 because the
        // second half of the routine passes them to sub_0027DA00 again.
        ctx->SetS32(22, (ctx->GetS32(2) + -14384));
        ctx->SetU64(31, 2795564);
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2795576);
        ctx->SetS32(5, 12);
        sub_0027E458(ctx, ram);
        ctx->SetS32(2, 5046272);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(23, (ctx->GetS32(2) + -14368));
        ctx->SetU64(31, 2795596);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2795608);
        ctx->SetS32(5, 12);
        sub_0027E458(ctx, ram);
        // The float at sp+0x00 is multiplied by f22, subtracted from f21, and then f23 is added.
        // The result, f21 - sp[0x00]*f22 + f23, replaces the word at sp+0x20.
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(21, (ctx->GetS32(29) + 80));
        ctx->SetS32(1, 1116078080);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->F[0] = Mul(ctx->F[0], ctx->F[22]);
        ctx->SetS32(1, 1138098176);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetS32(1, 1119617024);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Sub(ctx->F[21], ctx->F[0]);
        ctx->F[0] = Add(ctx->F[0], ctx->F[23]);
        Write32(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetFpuBits(0));
        // Register 18 is sp+0x20 on every path, so this store sets sp+0x24. Register 21 is
        // sp+0x50. The pair at 0x50/0x54 gets constants, the pairs at 0x60/0x64 and 0x80/0x84 get
        // f21, and the pair at 0x70/0x74 gets zero.
        Write32(ctx, ram, ctx->GetU32(18) + 0x04, ctx->GetFpuBits(3));
        Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(21) + 0x04, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetFpuBits(21));
        Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetFpuBits(21));
        ctx->SetFpuBits(0, ctx->GetFpuBits(21));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0x84, ctx->GetFpuBits(1));
        // sub_00261F98 receives the address 4 bytes past the start of the +0x88 target. Its result
        // in register 2 decides whether the pairs are adjusted.
        ctx->SetS32(4, (ctx->GetS32(4) + 4));
        Write32(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetU32(0));
        ctx->SetU64(31, 2795712);
        Write32(ctx, ram, ctx->GetU32(29) + 0x74, ctx->GetU32(0));
        sub_00261F98(ctx, ram);
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 0x64));
        // For a nonzero result, let c be the constant loaded next. sp+0x64 grows by c, sp+0x54
        // shrinks by c, sp+0x74 is set to c, and sp+0x70 takes the current value of sp+0x50.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(1, 1102053376);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 0x54));
            ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
            ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 0x50));
            ctx->F[2] = Sub(ctx->F[2], ctx->F[0]);
            Write32(ctx, ram, ctx->GetU32(29) + 0x74, ctx->GetFpuBits(0));
            Write32(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetFpuBits(3));
            Write32(ctx, ram, ctx->GetU32(29) + 0x64, ctx->GetFpuBits(1));
            Write32(ctx, ram, ctx->GetU32(29) + 0x54, ctx->GetFpuBits(2));
        }
        ctx->SetFpuBits(3, Read32(ctx, ram, ctx->GetU32(29) + 0x80));
        // Register 30 gets the bare base constant, not the call result, because register 2 is
        // reloaded just before the move. Being callee-saved, register 30 still holds that base
        // when base-6752 is rebuilt near the end.
        ctx->SetS32(2, 5046272);
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 0x70));
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 0x60));
        ctx->SetS32(2, (ctx->GetS32(2) + -6752));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetS32(16, (ctx->GetS32(29) + 208));
        ctx->SetS32(1, 1098907648);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        Write32(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetFpuBits(22));
        // Each of the four pair heads moves by f20: sp+0x80 and sp+0x60 gain it, while sp+0x70 and
        // sp+0x50 lose it. For example, sp+0x60 was set to f21 above, so it becomes f21 + f20.
        ctx->F[3] = Add(ctx->F[3], ctx->F[20]);
        Write32(ctx, ram, ctx->GetU32(29) + 0xc8, ctx->GetU32(2));
        ctx->F[2] = Sub(ctx->F[2], ctx->F[20]);
        Write32(ctx, ram, ctx->GetU32(29) + 0x90, ctx->GetU32(0));
        ctx->F[1] = Add(ctx->F[1], ctx->F[20]);
        ctx->F[0] = Sub(ctx->F[0], ctx->F[20]);
        Write32(ctx, ram, ctx->GetU32(29) + 0x80, ctx->GetFpuBits(3));
        Write32(ctx, ram, ctx->GetU32(29) + 0x70, ctx->GetFpuBits(2));
        Write32(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x04, ctx->GetFpuBits(22));
        // At this point sp+0xd0 and sp+0xd4 both hold f22, and the 8-byte copy places them at
        // sp+0x94..0x9b. The two words are then zeroed and copied again, so sp+0xbc..0xc3 receive
        // eight zero bytes.
        LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0xd7);
        LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0xd0);
        StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x9b);
        StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 0x94);
        Write32(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0xd4, ctx->GetU32(0));
        LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0xd7);
        LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0xd0);
        StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 0xc3);
        StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 0xbc);
        ctx->SetU64(31, 2795896);
        // No argument is set up for sub_003BD250. Its result goes to sub_003BFC60 along with 16,
        // 16 and two zeros, and sub_003BFC60's result is stored at sp+0x9c.
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, 16);
        ctx->SetS32(6, 16);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2795920);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFC60(ctx, ram);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Register 18 points at sp+0x90, register 17 at sp+0xe0 and register 16 at sp+0xd0. These
        // three, plus sp+0x50 in register 21, become the four pointer arguments of sub_003045D8.
        ctx->SetS32(18, (ctx->GetS32(29) + 144));
        Write32(ctx, ram, ctx->GetU32(29) + 0x9c, ctx->GetU32(2));
        ctx->SetS32(17, (ctx->GetS32(29) + 224));
        // All four words at sp+0xd0..0xdc get the same constant, and sp+0xb4 and sp+0xe0/0xe4 are
        // zeroed. This happens before sub_00261C50 is called on the +0x88 target.
        Write32(ctx, ram, ctx->GetU32(29) + 0xd0, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0xb4, ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x0c, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x04, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(16) + 0x08, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        Write32(ctx, ram, ctx->GetU32(29) + 0xe0, ctx->GetU32(0));
        ctx->SetU64(31, 2795976);
        Write32(ctx, ram, ctx->GetU32(29) + 0xe4, ctx->GetU32(0));
        sub_00261C50(ctx, ram);
        // f12 carries a float argument, register 9 forwards the result of sub_00261C50, and
        // register 8 is zeroed.
        ctx->SetS32(1, 1094713344);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796012);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003045D8(ctx, ram);
        // Both words were zeroed earlier and are read back after sub_003045D8, which received a
        // pointer to sp+0x90. Their product is raised to at least the constant in f3, then scaled
        // by the float at +0x1c of the +0x88 target.
        ctx->SetFpuBits(2, Read32(ctx, ram, ctx->GetU32(29) + 0xc0));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0xb4));
        ctx->SetS32(1, 1163984896);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->F[1] = Mul(ctx->F[0], ctx->F[2]);
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[3]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(1, ctx->GetFpuBits(3));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(3) + 0x1c));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x18));
        // The integer at +0x18 of the +0x88 target is compared, signed, against 3. A value of 3 or
        // more is reset to 2, while 0, 1, 2 and negative values are left as they are.
        ctx->SetU64(2, (ctx->GetS64(2) < 3 ? 1UL : 0UL));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 2);
            Write32(ctx, ram, ctx->GetU32(3) + 0x18, ctx->GetU32(2));
        }
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        // The scaled float is converted to an integer by CvtWS and multiplied by the field at
        // +0x18. Only the low 32 bits are written back, so a large product wraps. LO and HI are
        // set as a MIPS multiply would set them. Example: field 2 and product 3000 give 6000.
        ctx->SetFpuBits(0, (uint)CvtWS(ctx->F[1]));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        ctx->SetS32(5, 5308416);
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(4) + 0x18));
        long temp_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
        ctx->LO = (ulong)(int)(temp_0);
        ctx->HI = (ulong)(int)(temp_0 >> 32);
        ctx->SetS32(2, (int)(temp_0));
        Write32(ctx, ram, ctx->GetU32(4) + 0x18, ctx->GetU32(2));
        // A nonzero word at the fixed address 5308416+0x50f0 overrides the computed field with
        // 500.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(5) + 0x50f0));
        ctx->SetS32(2, 500);
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
            Write32(ctx, ram, ctx->GetU32(3) + 0x18, ctx->GetU32(2));
        }
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(19) + 0x88));
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3) + 0x18));
        // Upper clamp: 14401 or more becomes 14400. Example: field 2 times 8000 is 16000, which is
        // stored as 14400, while 6000 stays as it is. The comparison is signed, so a product that
        // wrapped to a negative value is kept.
        ctx->SetU64(2, (ctx->GetS64(2) < 14401 ? 1UL : 0UL));
        ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0x74));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 14400);
            Write32(ctx, ram, ctx->GetU32(3) + 0x18, ctx->GetU32(2));
            // This reload of sp+0x74 repeats the one before the branch, so f0 holds the same value
            // on both paths.
            ctx->SetFpuBits(0, Read32(ctx, ram, ctx->GetU32(29) + 0x74));
        }
        ctx->SetFpuBits(1, Read32(ctx, ram, ctx->GetU32(29) + 0x04));
        // f2 still holds the word read from sp+0xc0 because no call intervenes. Adding sp+0x74 and
        // then raising the sum to at least sp+0x04 gives a lower-bounded value.
        ctx->F[2] = Add(ctx->F[2], ctx->F[0]);
        ctx->Cop1Condition = CompareLt(ctx->F[2], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(2, ctx->GetFpuBits(1));
        }
        // The bounded value plus f21 and f20, minus a constant, is stored at sp+0xf4 and also
        // becomes f12, the argument of sub_003582F0. In addition, sp+0x04 times f22, plus a
        // constant, minus f23 replaces sp+0x24, and sp+0xf0 is set to a constant.
        ctx->F[0] = Add(ctx->F[2], ctx->F[21]);
        ctx->SetS32(1, 1102053376);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->F[1] = Mul(ctx->F[1], ctx->F[22]);
        ctx->SetS32(1, 1115684864);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(1, 1139408896);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->F[0] = Add(ctx->F[0], ctx->F[20]);
        ctx->F[1] = Add(ctx->F[1], ctx->F[3]);
        Write32(ctx, ram, ctx->GetU32(29) + 0xf0, ctx->GetFpuBits(2));
        ctx->F[0] = Sub(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Sub(ctx->F[1], ctx->F[23]);
        ctx->SetFpuBits(12, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(29) + 0xf4, ctx->GetFpuBits(0));
        ctx->SetU64(31, 2796252);
        Write32(ctx, ram, ctx->GetU32(29) + 0x24, ctx->GetFpuBits(1));
        sub_003582F0(ctx, ram);
        ctx->SetS32(3, 5046272);
        // The integer result of sub_003582F0 is rounded up to an even number by adding its own low
        // bit: 7 becomes 8 and 6 stays 6. The result stays in register 16 for the final
        // calculation.
        ctx->SetU64(16, ctx->GetU64(2) & 1);
        ctx->SetS32(5, (ctx->GetS32(3) + -14352));
        ctx->SetS32(16, (ctx->GetS32(16) + ctx->GetS32(2)));
        ctx->SetU64(31, 2796276);
        // From here the work area is driven in four groups. Each group starts with sub_0027DA00
        // and a base-plus-offset value. Each float read from the frame is first converted by
        // sub_003582F0, and the result is passed in register 5 to sub_0027DB58, sub_0027DCC8,
        // sub_0027DFB0 and, in the first two groups only, sub_0027DE40.
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 2796284);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x20));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796296);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 2796304);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x24));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796316);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 2796324);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x10));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796336);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(31, 2796344);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x14));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796356);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DE40(ctx, ram);
        // The second group uses base-14336 with sp+0x20 and sp+0x24, then the entry constants at
        // sp+0x00 and sp+0x04. The first group used base-14352 with sp+0x20, 0x24, 0x10 and 0x14.
        ctx->SetS32(4, 5046272);
        ctx->SetS32(5, (ctx->GetS32(4) + -14336));
        ctx->SetU64(31, 2796372);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 2796380);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x20));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796392);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 2796400);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x24));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796412);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 2796420);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x00));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796432);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(31, 2796440);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x04));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796452);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DE40(ctx, ram);
        // The third group reuses register 22 and passes sp+0x80, 0x84 and 0x70. The fourth group
        // reuses register 23 with sp+0x60, 0x64 and 0x50. Neither of them calls sub_0027DE40.
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 2796464);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 2796472);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x80));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796484);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 2796492);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x84));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796504);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 2796512);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x70));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796524);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 2796536);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 2796544);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x60));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796556);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 2796564);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x64));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796576);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 2796584);
        ctx->SetFpuBits(12, Read32(ctx, ram, ctx->GetU32(29) + 0x50));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796596);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027DFB0(ctx, ram);
        // The even value from register 16, plus 64, is converted to float as an unsigned 32-bit
        // integer. If bit 31 is set, the sign-extended register reads as negative, so the value is
        // halved with its low bit kept, converted, and doubled. Example: 100 gives 164, which is
        // converted directly to 164.0.
        ctx->SetS32(2, (ctx->GetS32(16) + 64));
        ctx->SetS32(3, (int)((uint)ctx->GetU32(2) >> 1));
        if (ctx->GetS64(2) < 0)
        {
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Add(ctx->F[0], ctx->F[0]);
        }
        else
        {
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = CvtSW((int)ctx->GetFpuBits(0));
        }
        // A constant is added and the sum goes through sub_003582F0 once more. That integer result
        // is stored at +0x90 of the object.
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 2796668);
        ctx->F[12] = Add(ctx->F[0], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetS32(6, 5046272);
        Write32(ctx, ram, ctx->GetU32(19) + 0x90, ctx->GetU32(2));
        ctx->SetS32(5, (ctx->GetS32(6) + -14312));
        ctx->SetU64(31, 2796688);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        // The work area then receives base-14312 via sub_0027DA00, 1 via sub_00276758, base-14304
        // via sub_0027DA00 and base-22352 via sub_0027E5C8. Finally it is passed on its own to
        // sub_0027D910.
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2796700);
        ctx->SetS32(5, 1);
        sub_00276758(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2796716);
        ctx->SetS32(5, (ctx->GetS32(5) + -14304));
        sub_0027DA00(ctx, ram);
        ctx->SetS32(5, 5046272);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2796732);
        ctx->SetS32(5, (ctx->GetS32(5) + -22352));
        sub_0027E5C8(ctx, ram);
        ctx->SetU64(31, 2796740);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_0027D910(ctx, ram);
        // Register 30 still holds the base, so sp+0xc8 is rewritten with base-6752, the same value
        // stored there earlier. The block at sp+0x90 is then passed to sub_003448A8.
        ctx->SetS32(2, (ctx->GetS32(30) + -6752));
        ctx->SetS32(4, (ctx->GetS32(29) + 144));
        ctx->SetU64(31, 2796756);
        Write32(ctx, ram, ctx->GetU32(29) + 0xc8, ctx->GetU32(2));
        sub_003448A8(ctx, ram);
        ctx->SetU64(31, 2796764);
        // The word at sp+0x9c, which is sub_003BFC60's result, is read into register 16 before
        // sub_003BD250 runs. It is then passed together with that call's result to sub_003BFF60.
        ctx->SetS32(16, (int)Read32(ctx, ram, ctx->GetU32(29) + 0x9c));
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2796776);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2796788);
        // The last call on the work area is sub_0027CA60 with 2 in register 5.
        ctx->SetS32(5, 2);
        sub_0027CA60(ctx, ram);
        // The restores mirror the prologue offsets: the 128-bit registers, register 31, then FPU
        // registers 20–23. After them the stack pointer is raised by the same 448 bytes.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 0x190));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 0x180));
        ctx->SetVec(18, Read128(ctx, ram, ctx->GetU32(29) + 0x170));
        ctx->SetVec(19, Read128(ctx, ram, ctx->GetU32(29) + 0x160));
        ctx->SetVec(20, Read128(ctx, ram, ctx->GetU32(29) + 0x150));
        ctx->SetVec(21, Read128(ctx, ram, ctx->GetU32(29) + 0x140));
        ctx->SetVec(22, Read128(ctx, ram, ctx->GetU32(29) + 0x130));
        ctx->SetVec(23, Read128(ctx, ram, ctx->GetU32(29) + 0x120));
        ctx->SetVec(30, Read128(ctx, ram, ctx->GetU32(29) + 0x110));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29) + 0x100));
        ctx->SetFpuBits(23, Read32(ctx, ram, ctx->GetU32(29) + 0x1b8));
        ctx->SetFpuBits(22, Read32(ctx, ram, ctx->GetU32(29) + 0x1b0));
        ctx->SetFpuBits(21, Read32(ctx, ram, ctx->GetU32(29) + 0x1a8));
        ctx->SetFpuBits(20, Read32(ctx, ram, ctx->GetU32(29) + 0x1a0));
        ctx->SetS32(29, (ctx->GetS32(29) + 448));
        // Control returns through the dispatcher, using the restored register 31 as the target.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
