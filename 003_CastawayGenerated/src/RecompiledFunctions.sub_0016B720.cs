/*
 * Dispatches on a case number in register 5 for an object whose address arrives in register 4. It
 * updates the object's flag word at offset 0x1b4 and runs one of several handlers, chosen through
 * a table of code addresses in emulated RAM. All state lives in the CpuContext registers and the
 * ram buffer: register 29 is the stack pointer for a 416-byte frame, and registers 16–23, 30 and
 * 31 are saved on entry and reloaded at the exit labels. Each sub_ or CallIndirect call is
 * preceded by setting register 31 to a return address. Case numbers of 28 or more go straight to
 * the exit. Several handlers only set or clear flag bits; the largest builds stack objects, runs a
 * chain of helpers on them, may store a selected table entry into the object, and releases the
 * stack objects before returning.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// All inputs come from ctx registers rather than C# parameters. Register 4 holds the
        /// object address, which is copied to register 20 for the whole body, and register 5 holds
        /// the case number.
        /// </summary>
        public static unsafe void sub_0016B720(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the body is skipped entirely,
            // so no frame is opened and nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x16B720u, ctx, ram)) return;
            // Opens a 416-byte frame; the same amount is added back just before OnReturn. Saved
            // registers occupy offsets 0x100–0x19f, and offsets below 0x100 hold locals and
            // temporary records.
            ctx->SetS32(29, ctx->GetS32(29) + -416);
            // Unsigned bounds check of the case number, giving 1 when register 5 is below 28. A
            // negative value read as unsigned is huge, so it fails and exits as well. The result
            // is kept in register 2 until the test after the saves.
            ctx->SetU64(2, ((ctx->GetU64(5) < 28ul) ? 1UL : 0UL));
            // Callee registers are stored before any of them is reused; register 20 in particular
            // is saved before it takes the object address.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x150u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x190u, ctx->GetVec(16));
            // Register 20 keeps the object address for the rest of the method, and every flag-word
            // and field access at 0x1b4–0x1fc goes through it. Register 0 is used as a constant
            // zero throughout, so adding it is a plain register copy.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x180u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x170u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x140u, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x130u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x120u, ctx->GetVec(23));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x110u, ctx->GetVec(30));
            // The condition is captured before the return-address save, which runs on both paths.
            // A false bounds check (case ≥ 28) goes directly to the full restore.
            bool bcond6 = ctx->GetU64(2) == ctx->GetU64(0);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x100u, ctx->GetU64(31));
            if (!bcond6)
            {
                ctx->SetS32(2, 4915200);
                // Table offset is case*4, added to a base assembled in register 2 from two
                // constants. For example, case 5 reads the word 20 bytes past the table start, and
                // that word is a code address, not data.
                ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 2352);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                // The target is matched against the known handler addresses in three ranges, and
                // each match continues at the label of the same address in this method.
                uint jumpTarget10 = ctx->GetU32(4);
                if (jumpTarget10 <= 0x16B834u)
                {
                    switch (jumpTarget10)
                    {
                        case 0x16B774: goto Label_0x16B774;
                        case 0x16B7C0: goto Label_0x16B7C0;
                        case 0x16B7E8: goto Label_0x16B7E8;
                        case 0x16B824: goto Label_0x16B824;
                        case 0x16B834: goto Label_0x16B834;
                    }
                }
                else if (jumpTarget10 <= 0x16BCA4u)
                {
                    switch (jumpTarget10)
                    {
                        case 0x16BC80: goto Label_0x16BC80;
                        case 0x16BC8C: goto Label_0x16BC8C;
                        case 0x16BCA4: goto Label_0x16BCA4;
                    }
                }
                else
                {
                    switch (jumpTarget10)
                    {
                        case 0x16BCB4: goto Label_0x16BCB4;
                        case 0x16BD40: goto Label_0x16BD40;
                        case 0x16BDEC: goto Label_0x16BDEC;
                    }
                }
                // A table word outside the listed addresses is handed to JumpIndirect, and this
                // method returns at once, bypassing the restore block and the frame release.
                RuntimeDispatcher.JumpIndirect(jumpTarget10, ctx, ram);
                return;
                // Case handler: if flag bits 0 or 4 (mask 17) are set, it stores the flags with
                // bit 5 (32) added and leaves.
                Label_0x16B774:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(3) & 17UL);
                bool bcond16 = ctx->GetU64(2) == ctx->GetU64(0);
                // flags|32 is computed before the test but is stored only on the taken branch; on
                // the other path register 2 is overwritten straight away.
                ctx->SetU64(2, ctx->GetU64(3) | 32UL);
                if (!bcond16)
                {
                    // The store runs before the jump so the destination sees it. needsDelaySlot is
                    // true here, so this block always jumps.
                    bool needsDelaySlot = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                    if (needsDelaySlot)
                    {
                        goto Label_0x16BDEC;
                    }
                }
                ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool bcond23 = ctx->GetU64(2) == ctx->GetU64(0);
                // Label 0x16BDF4 reloads every saved register except 16. Every path that jumps
                // there therefore reloads register 16 from the frame first, while paths to
                // 0x16BDEC get it reloaded at that label.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (bcond23)
                {
                    goto Label_0x16BDF4;
                }
                // A zero word at offset 0x1fc sends control to 0x16BD50, which calls sub_002E90C0
                // with another constant and leaves the flags unchanged. flags|3 is prepared before
                // the branch for the nonzero path.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1fcu));
                bool bcond25 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) | 3UL);
                if (bcond25)
                {
                    goto Label_0x16BD50;
                }
                // For a nonzero 0x1fc, the flags get bits 0 and 1, and sub_002E90C0 receives a
                // 32-bit argument built from a high constant with the low 16 bits OR'd in.
                ctx->SetS32(4, 927662080);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                ctx->SetU64(31, 1488824UL);
                ctx->SetU64(4, ctx->GetU64(4) | 56554UL);
                sub_002E90C0(ctx, ram);
                bool needsDelaySlot28 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (needsDelaySlot28)
                {
                    goto Label_0x16BDF4;
                }
                // Case handler: only when bit 3 (8) is set, it clears bit 0 and sets bit 13. The
                // mask 0xffff0000|0xfffe is 0xfffffffe, so flags 0x9 become 0x8 and then 0x2008.
                Label_0x16B7C0:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(3) & 8UL);
                bool bcond31 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (bcond31)
                {
                    goto Label_0x16BDF4;
                }
                ctx->SetS32(2, unchecked((int)0xffff0000));
                ctx->SetU64(2, ctx->GetU64(2) | 65534UL);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(2) | 8192UL);
                bool needsDelaySlot36 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                if (needsDelaySlot36)
                {
                    goto Label_0x16BDF4;
                }
                // Case handler: it leaves unless bit 0 is set and bit 4 is clear, and otherwise
                // sets bits 10 (1024) and 4 (16). For example, flags 0x1 become 0x401 and then
                // 0x411.
                Label_0x16B7E8:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(3) ^ 1UL);
                ctx->SetU64(2, ctx->GetU64(2) & 1UL);
                bool bcond39 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 2 is loaded with the bit-4 test before the bit-0 branch, so the next
                // test can use it without another read.
                ctx->SetU64(2, ctx->GetU64(3) & 16UL);
                if (bcond39)
                {
                    goto Label_0x16BDEC;
                }
                bool bcond41 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (bcond41)
                {
                    goto Label_0x16BDF4;
                }
                ctx->SetU64(2, ctx->GetU64(3) & 1UL);
                bool bcond44 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(3) | 1024UL);
                if (!bcond44)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                }
                // The flag word is reread from memory rather than reused from register 3, so the
                // bit-4 OR applies on top of whatever the preceding store left.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(2) | 16UL);
                bool needsDelaySlot47 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                if (needsDelaySlot47)
                {
                    goto Label_0x16BDEC;
                }
                // Case handler: sets bit 6 (64) and leaves.
                Label_0x16B824:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(2) | 64UL);
                bool needsDelaySlot49 = true;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(2));
                if (needsDelaySlot49)
                {
                    goto Label_0x16BDEC;
                }
                // Largest case, which runs only when bits 0, 1 and 4 (mask 19) are all clear.
                Label_0x16B834:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(2) & 19UL);
                bool bcond52 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (bcond52)
                {
                    goto Label_0x16BDF4;
                }
                // sub_0016FBB8 receives the object, the frame base and zero. A zero result exits
                // the case.
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1488980UL);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0016FBB8(ctx, ram);
                bool bcond55 = ctx->GetU64(2) == ctx->GetU64(0);
                // Register 5 = result+4 is computed before the test but is used only on the
                // nonzero path.
                ctx->SetS32(5, ctx->GetS32(2) + 4);
                if (bcond55)
                {
                    goto Label_0x16BDEC;
                }
                // Calls through a record reached from the result. The word at +24 leads to a
                // record whose signed 16-bit value at +32 is added to result+4 to form the
                // argument, and whose word at +36 is the call address. For example, result 0x1000
                // with halfword −4 gives argument 0x1000.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
                uint jumpTarget59 = ctx->GetU32(2);
                ctx->SetU64(31, 1489008UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jumpTarget59, ctx, ram);
                // The returned address points at six consecutive words. They are copied as raw
                // 32-bit patterns through FPU registers into two 3-word buffers at sp+0x10 and
                // sp+0x20.
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(6, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(31, 1489056UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetFpuBits(1));
                // sub_00152390 is called once per buffer, with that buffer as both registers 4 and
                // 5 and with 2 in register 6.
                sub_00152390(ctx, ram);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetS32(18, ctx->GetS32(29) + 32);
                // Advancing register 16 by 12 lets the following reads at +4 and +8 pick up source
                // offsets 16 and 20, so the second buffer holds the words at 12, 16 and 20.
                ctx->SetS32(16, ctx->GetS32(16) + 12);
                ctx->SetS32(6, 2);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetFpuBits(0));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x24u, ctx->GetFpuBits(0));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                ctx->SetU64(31, 1489104UL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x28u, ctx->GetFpuBits(1));
                sub_00152390(ctx, ram);
                ctx->SetU64(31, 1489112UL);
                // The result of sub_00346710 goes straight to sub_00346758. That result becomes
                // the first argument of sub_00153DF0, together with both buffers and zero.
                sub_00346710(ctx, ram);
                ctx->SetU64(31, 1489120UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00346758(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1489140UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00153DF0(ctx, ram);
                ctx->SetS32(17, ctx->GetS32(29) + 48);
                // Register 21 briefly keeps the sub_00153DF0 result, which is later reduced to a
                // 0/1 flag in register 16.
                ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1489160UL);
                // sp+48 and sp+64 are each set up by sub_00248AC0. Registers 30 and 23 keep their
                // addresses so both objects can be released at the end of either path below.
                ctx->SetU64(30, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00248AC0(ctx, ram);
                ctx->SetS32(16, ctx->GetS32(29) + 64);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 1489176UL);
                ctx->SetU64(23, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00248AC0(ctx, ram);
                ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1489196UL);
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_00154078 takes both buffers and both stack objects; sub_00154378 and then
                // sub_001ED7E0 take the two objects.
                sub_00154078(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1489208UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00154378(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 1489220UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_001ED7E0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(2, 8);
                // A sub_001ED7E0 result of 8 skips the whole selection block, and only the objects
                // at sp+64 and sp+48 are released afterwards.
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(31, 1489244UL);
                    // Register 16 becomes 1 when the sub_00153DF0 result was zero and 0 otherwise;
                    // it steers the mode choices below.
                    ctx->SetU64(16, ((ctx->GetU64(21) < 1ul) ? 1UL : 0UL));
                    // sub_001E2948 receives the sub_001ED7E0 result. Its own result is kept in the
                    // stack slot sp+0xf0 and reread from there after later calls, which change
                    // register 2.
                    sub_001E2948(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetU32(2));
                    // Two more stack objects, at sp+80 and sp+96, are set up by sub_00248AD0 from
                    // sp+48 and sp+64. Register 18 starts at 0 as the default mode value.
                    ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489264UL);
                    ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                    sub_00248AD0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 96);
                    ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489284UL);
                    ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
                    sub_00248AD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xf0u));
                    ctx->SetS32(2, 16);
                    // An sp+0xf0 value of 16 sets register 18 to 4 when the earlier result was
                    // nonzero and to 2 when it was zero. The 2 is written first and replaced
                    // conditionally, then control joins at 0x16B980.
                    bool bcond83 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(19, ctx->GetS32(29) + 240);
                    if (!bcond83)
                    {
                        ctx->SetS32(2, 4);
                        ctx->SetS32(18, 2);
                        bool needsDelaySlot87 = true;
                        if (ctx->GetU64(16) == 0ul)
                        {
                            ctx->SetU64(18, ctx->GetU64(2));
                        }
                        if (needsDelaySlot87)
                        {
                            goto Label_0x16B980;
                        }
                    }
                    // A value of 32 sets register 18 to 3 for a nonzero earlier result and to 1
                    // for a zero one. Any other value leaves register 18 at 0 and goes on to look
                    // up an entry.
                    ctx->SetS32(2, 32);
                    if (ctx->GetU64(3) != ctx->GetU64(2))
                    {
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetS32(18, 3);
                        bool needsDelaySlot97 = true;
                        if (ctx->GetU64(16) != 0ul)
                        {
                            ctx->SetU64(18, ctx->GetU64(2));
                        }
                        if (needsDelaySlot97)
                        {
                            goto Label_0x16B980;
                        }
                    }
                    ctx->SetU64(31, 1489352UL);
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    // sub_001ED7E0 on the sp+80 and sp+96 objects yields an index into a word
                    // table. The word at base+48+index*4 goes to register 17, so index 2 reads
                    // base+56.
                    sub_001ED7E0(ctx, ram);
                    ctx->SetS32(3, 4915200);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(3, ctx->GetS32(3) + 48);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xf0u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(4, 1);
                    bool bcond109 = ctx->GetU64(5) != ctx->GetU64(4);
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    // When sp+0xf0 holds 1 and the earlier result was zero, sub_001E28E8 is called
                    // with 1. Both objects are then passed to sub_00248CE8 with an entry at a
                    // second base + 1952 + register17*3, so register 17 = 5 gives base+1967. The
                    // sub_001E28E8 result replaces sp+0xf0.
                    if (!bcond109)
                    {
                        // With the earlier result nonzero, control jumps to the check at 0x16B930
                        // with sp+0xf0 already loaded into register 3.
                        bool bcond110 = ctx->GetU64(16) != ctx->GetU64(0);
                        if (bcond110)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                            goto Label_0x16B930;
                        }
                        ctx->SetU64(31, 1489400UL);
                        ctx->SetS32(16, (int)ctx->GetU32(17) << 1);
                        sub_001E28E8(ctx, ram);
                        ctx->SetS32(3, 5308416);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                        ctx->SetS32(3, ctx->GetS32(3) + 1952);
                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1489432UL);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xf0u, ctx->GetU32(2));
                        sub_00248CE8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1489444UL);
                        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                        sub_00248CE8(ctx, ram);
                        bool needsDelaySlot125 = true;
                        // Register 2 must hold the second base on arrival at 0x16B984, which reads
                        // from a negative offset of it. Paths that skip 0x16B980 set it
                        // themselves.
                        ctx->SetS32(2, 5308416);
                        if (needsDelaySlot125)
                        {
                            goto Label_0x16B984;
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0u));
                    // The entry update runs a second time, with sub_001E28E8(2) and sub_00248CC0
                    // on both objects, only when sp+0xf0 equals 2 and register 16 equals 1. Any
                    // other combination goes straight to 0x16B984.
                    Label_0x16B930:
                    ctx->SetS32(2, 2);
                    bool bcond126 = ctx->GetU64(3) != ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (bcond126)
                    {
                        goto Label_0x16B984;
                    }
                    ctx->SetS32(2, 1);
                    bool bcond128 = ctx->GetU64(16) != ctx->GetU64(2);
                    ctx->SetS32(2, 5308416);
                    if (bcond128)
                    {
                        goto Label_0x16B984;
                    }
                    ctx->SetU64(31, 1489488UL);
                    ctx->SetS32(4, 2);
                    sub_001E28E8(ctx, ram);
                    ctx->SetS32(16, (int)ctx->GetU32(17) << 1);
                    ctx->SetS32(3, 5308416);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
                    ctx->SetS32(3, ctx->GetS32(3) + 1952);
                    ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489524UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0u, ctx->GetU32(2));
                    sub_00248CC0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489536UL);
                    ctx->SetS32(4, ctx->GetS32(29) + 96);
                    sub_00248CC0(ctx, ram);
                    Label_0x16B980:
                    ctx->SetS32(2, 5308416);
                    Label_0x16B984:
                    ctx->SetS32(16, ctx->GetS32(29) + 112);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6A0u));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489564UL);
                    ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001C5470(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xf0u));
                    ctx->SetU64(31, 1489576UL);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // A zero result from sub_001E2B78 skips the selection and goes directly to the
                    // release sequence.
                    sub_001E2B78(ctx, ram);
                    bool bcond143 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xf0u));
                    if (!bcond143)
                    {
                        bool needsDelaySlot144 = true;
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (needsDelaySlot144)
                        {
                            goto Label_0x16BC40;
                        }
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 1489604UL);
                    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    // sub_001E2C90 takes the sp+112 object, the sp+0xf0 value and register 18, and
                    // returns an index.
                    sub_001E2C90(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 19760);
                    // The array pointer lives at second base + 19760 + 392. A null array counts as
                    // length 0; otherwise the length is the word just before the first element, so
                    // an array at A has its length at A−4.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 392u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    bool bcond160 = ctx->GetU64(3) == ctx->GetU64(0);
                    if (bcond160)
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu));
                    }
                    // Signed bounds check index < length. With a null array, any non-negative
                    // index fails and goes to the release sequence.
                    ctx->SetU64(2, ((ctx->GetS64(4) < ctx->GetS64(3)) ? 1UL : 0UL));
                    bool bcond166 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(5) + 19760);
                    if (!bcond166)
                    {
                        bool needsDelaySlot167 = true;
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (needsDelaySlot167)
                        {
                            goto Label_0x16BC40;
                        }
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 392u));
                    // The element slot is at array + index*4, and register 5 keeps index*4 for the
                    // second read of the same slot. A null element also goes to the release
                    // sequence.
                    ctx->SetS32(5, (int)ctx->GetU32(4) << 2);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    bool bcond176 = ctx->GetU64(2) == ctx->GetU64(0);
                    if (!bcond176)
                    {
                        // For a present element, the index is stored at 0x1f0, 0x1e8 is cleared,
                        // and the element pointer goes to 0x1ec. sub_0017B808 then receives the
                        // element's first word.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1f0u, ctx->GetU32(4));
                    }
                    else
                    {
                        bool needsDelaySlot177 = true;
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (needsDelaySlot177)
                        {
                            goto Label_0x16BC40;
                        }
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1e8u, ctx->GetU32(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 392u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1ecu, ctx->GetU32(3));
                    ctx->SetU64(31, 1489728UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    sub_0017B808(ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                    // The mask 0xffff0000|0xfff7 is 0xfffffff7, so bit 2 is set and bit 3 is
                    // cleared: flags 0x8 become 0xC and then 0x4. The sub_0017B808 result is
                    // stored to both 0x1bc and 0x1f4.
                    ctx->SetS32(3, unchecked((int)0xffff0000));
                    ctx->SetU64(3, ctx->GetU64(3) | 65527UL);
                    ctx->SetS32(5, 4784128);
                    ctx->SetU64(6, ctx->GetU64(6) | 4UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8164u));
                    ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1bcu, ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b4u, ctx->GetU32(6));
                    ctx->SetU64(31, 1489776UL);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1f4u, ctx->GetU32(2));
                    // sub_0015A078 receives a word from a global slot and the object. A nonzero
                    // result goes to sub_00151968 with the +8 word of the old 0x1b8 entry; then
                    // 0x1b8 is replaced by the 0x1ec entry, and sub_00151660 gets that entry's +8
                    // word. The old entry is read before 0x1b8 is overwritten.
                    sub_0015A078(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool bcond194 = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetS32(2, 4915200);
                    if (!bcond194)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b8u));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1489804UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                        sub_00151968(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1ecu));
                        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0x1b8u, ctx->GetU32(3));
                        ctx->SetU64(31, 1489824UL);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
                        sub_00151660(ctx, ram);
                        ctx->SetS32(2, 4915200);
                    }
                    // Builds a record at sp+0xb0: 9 at +0, the +8 word of the object's sub-object
                    // at offset 468 at +4, a table address at +8, zeros at +0x18 to +0x20, and the
                    // address of object offset 492 at +0x28. The record address goes in register
                    // 4, and the call target is the sub-object's +12 word.
                    ctx->SetS32(5, 9);
                    ctx->SetS32(2, ctx->GetS32(2) + 3896);
                    ctx->SetS32(3, ctx->GetS32(20) + 492);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb0u, ctx->GetU32(5));
                    ctx->SetS32(6, ctx->GetS32(20) + 468);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb8u, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(29) + 176);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd8u, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xc8u, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xccu, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xd0u, ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb4u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12u));
                    uint jumpTarget198 = ctx->GetU32(3);
                    ctx->SetU64(31, 1489892UL);
                    // Register 18 is set before the call so that base+5872 can be formed from it
                    // afterwards.
                    ctx->SetS32(18, 4915200);
                    RuntimeDispatcher.CallIndirect(jumpTarget198, ctx, ram);
                    ctx->SetS32(4, -1984692224);
                    ctx->SetU64(31, 1489904UL);
                    ctx->SetU64(4, ctx->GetU64(4) | 28726UL);
                    sub_002E90C0(ctx, ram);
                    // Counts register 3 up from the record's +0x18 word in steps of 8 until it is
                    // no longer below the +0x1c word. For start 0 and limit 20, it passes through
                    // 8, 16 and 24 and ends at 32; only registers 2 and 3 change.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xccu));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0xc8u));
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                    bool bcond211 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 200);
                    if (!bcond211)
                    {
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                        bool bcond214;
                        do
                        {
                            ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(5)) ? 1UL : 0UL));
                            bcond214 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(3, ctx->GetS32(3) + 8);
                        } while (bcond214);
                    }
                    // A nonzero word at record +0x18 is passed to sub_003C0540. The table address
                    // at +8 is then overwritten with base+5872 whether or not that call ran.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u));
                    bool bcond217 = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, ctx->GetS32(18) + 5872);
                    if (!bcond217)
                    {
                        ctx->SetU64(31, 1489972UL);
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(2, ctx->GetS32(18) + 5872);
                    }
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0xb8u, ctx->GetU32(2));
                    // Release sequence: sub_001E2B20 with 2 for sp+112, then sub_00248BE0 with 2
                    // for sp+96 and sp+80. After the block, sp+64 and sp+48 follow, so objects are
                    // released in reverse order of setup.
                    Label_0x16BC40:
                    ctx->SetU64(31, 1489992UL);
                    ctx->SetS32(5, 2);
                    sub_001E2B20(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetU64(31, 1490004UL);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(31, 1490016UL);
                    ctx->SetS32(5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                }
                // Both the result-8 path and the release sequence end here, releasing sp+64
                // (register 23, loaded just before) and then sp+48 (register 30).
                ctx->SetU64(31, 1490028UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(31, 1490040UL);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                bool needsDelaySlot235 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (needsDelaySlot235)
                {
                    goto Label_0x16BDF4;
                }
                // Cases that call sub_0017BDA8 on the object with 25 or 24. A nonzero result
                // continues into the sub_0016D3C0 case, and a zero result exits.
                Label_0x16BC80:
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                bool needsDelaySlot238 = true;
                ctx->SetS32(5, 25);
                if (needsDelaySlot238)
                {
                    goto Label_0x16BC94;
                }
                Label_0x16BC8C:
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetS32(5, 24);
                Label_0x16BC94:
                ctx->SetU64(31, 1490076UL);
                sub_0017BDA8(ctx, ram);
                bool bcond243 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (bcond243)
                {
                    goto Label_0x16BDF4;
                }
                // Case handler and fall-through target: calls sub_0016D3C0 on the object and
                // exits.
                Label_0x16BCA4:
                ctx->SetU64(31, 1490092UL);
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                sub_0016D3C0(ctx, ram);
                bool needsDelaySlot247 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (needsDelaySlot247)
                {
                    goto Label_0x16BDF4;
                }
                // Case handler: if any of bits 0, 3 or 4 (mask 25) is set, it calls sub_002E90C0
                // with a constant whose high part is loaded before the branch. Otherwise it runs
                // the record call with code 7.
                Label_0x16BCB4:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(2) & 25UL);
                bool bcond251 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, 1848049664);
                if (bcond251)
                {
                    goto Label_0x16BD54;
                }
                // Same record layout as the larger case, but at sp+0: 7 at +0, the sub-object's +8
                // word at +4, a table address at +8, and zeros at +0x18 to +0x20. The call then
                // goes through the sub-object's +12 word with sp in register 4.
                ctx->SetS32(2, 4915200);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 3896);
                ctx->SetS32(16, ctx->GetS32(29) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(2));
                ctx->SetS32(3, 7);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(20) + 468);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                uint jumpTarget281 = ctx->GetU32(3);
                ctx->SetU64(31, 1490180UL);
                ctx->SetS32(18, 4915200);
                RuntimeDispatcher.CallIndirect(jumpTarget281, ctx, ram);
                // Same counting loop as the larger case. An empty range jumps to 0x16BDD0 to load
                // the +0x18 word; otherwise that load happens here before joining at 0x16BDD4.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                bool bcond288 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                if (bcond288)
                {
                    goto Label_0x16BDD0;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 8);
                while (true)
                {
                    ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                    bool bcond289 = ctx->GetU64(2) != ctx->GetU64(0);
                    if (!bcond289)
                    {
                        break;
                    }
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                }
                bool needsDelaySlot291 = true;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                if (needsDelaySlot291)
                {
                    goto Label_0x16BDD4;
                }
                // Case handler: with bits 0 and 4 (mask 17) clear, it runs the record call with
                // code 8. Register 2 is set to the first base before the branch because the code-8
                // path adds 3896 to it.
                Label_0x16BD40:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x1b4u));
                ctx->SetU64(2, ctx->GetU64(2) & 17UL);
                bool bcond295 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4915200);
                if (bcond295)
                {
                    goto Label_0x16BD64;
                }
                Label_0x16BD50:
                ctx->SetS32(4, 1848049664);
                Label_0x16BD54:
                ctx->SetU64(31, 1490268UL);
                ctx->SetU64(4, ctx->GetU64(4) | 30903UL);
                sub_002E90C0(ctx, ram);
                bool needsDelaySlot299 = true;
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
                if (needsDelaySlot299)
                {
                    goto Label_0x16BDF4;
                }
                Label_0x16BD64:
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18u, ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + 3896);
                ctx->SetS32(16, ctx->GetS32(29) + 24);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(2));
                ctx->SetS32(3, 8);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                ctx->SetS32(5, ctx->GetS32(20) + 468);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
                uint jumpTarget312 = ctx->GetU32(3);
                ctx->SetU64(31, 1490336UL);
                ctx->SetS32(18, 4915200);
                RuntimeDispatcher.CallIndirect(jumpTarget312, ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                bool bcond319 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(17, ctx->GetU64(29) + ctx->GetU64(0));
                if (!bcond319)
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 8);
                    while (true)
                    {
                        ctx->SetU64(2, ((ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL));
                        bool bcond320 = ctx->GetU64(2) != ctx->GetU64(0);
                        if (!bcond320)
                        {
                            break;
                        }
                        ctx->SetS32(3, ctx->GetS32(3) + 8);
                    }
                }
                // Common tail of both short-record calls: a nonzero word at record +0x18 goes to
                // sub_003C0540, and record +8 is set to base+5872 through register 17, which holds
                // sp.
                Label_0x16BDD0:
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
                Label_0x16BDD4:
                bool bcond290 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(2, ctx->GetS32(18) + 5872);
                if (!bcond290)
                {
                    ctx->SetU64(31, 1490404UL);
                    sub_003C0540(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(18) + 5872);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(2));
            }
            // Normal exit: reload register 16, then the rest. Paths that already reloaded register
            // 16 enter at the next label.
            Label_0x16BDEC:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x190u));
            Label_0x16BDF4:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x180u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x170u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x150u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x140u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x130u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x120u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x110u));
            // Register 31 is reloaded before the frame is released and is passed to OnReturn as
            // the address to continue at.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x100u));
            ctx->SetS32(29, ctx->GetS32(29) + 416);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
