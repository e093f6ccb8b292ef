/*
 * Runs one guest routine against the emulated PS2 register file and RAM. Register 4 carries an
 * object pointer, register 29 is the stack pointer, register 31 the return address, and register 0
 * reads as zero in every move. The routine exits at once if the object's first word is zero.
 * Otherwise it makes a chain of indirect calls through function tables reached from the object,
 * and compares bytes of the object against values those calls return. When a check fails, it
 * formats text through sub_003D6990, copies it into a 1024-byte stack area, appends two
 * 16-bit-character fields from the first-word pointer, and calls sub_0013C8D8 with the object. It
 * ends with one more table call, then restores the saved registers and hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in guest registers, with register 4 as the object pointer; nothing comes
    /// back through C#, and results stay in the register file.
    /// </summary>
    public static unsafe void sub_0013C3F8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole body,
        // frame setup included, is skipped and no register or RAM is touched.
        if (RuntimeDispatcher.CheckEntry(0x0013C3F8u, ctx, ram)) return;
        // Reserves a 1600-byte frame: bytes 512–1535 take the 1024-byte copy, 1536 the return
        // address, and 1552–1599 the three saved registers, leaving the area below 512 for the
        // formatted text.
        ctx->SetS32(29, (ctx->GetS32(29) + -1600));
        // Registers 16–18 are saved as whole 128-bit values because the body reuses them as
        // working pointers; the epilogue restores them from the same slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1584u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1568u, ctx->GetVec(17));
        // Register 16 keeps the incoming object pointer for the whole routine; adding register 0
        // is a plain move because it reads as zero.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 1552u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 1536u, ctx->GetU64(31));
        // The object's first word is the gate: when it is zero, control goes straight to the
        // epilogue. Register 5 gets 30 either way, and serves as the second argument of the first
        // table call.
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool branchCond0 = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(5, 30);
        if (!branchCond0)
        {
            // The pointer from the first word leads to a table at offset 816, whose entry holds a
            // signed 16-bit adjustment at 312 and a function address at 316. The adjustment is
            // added to the pointer to form the call's first argument, so pointer 4096 with
            // adjustment -8 passes 4088.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 816u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 312u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 316u));
            uint call_target1 = ctx->GetU32(2);
            // As before every call here, register 31 receives a guest return address for the
            // callee; the caller's own value is already saved in the frame.
            ctx->SetU64(31, 1295408uL);
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_target1, ctx, ram);
            // The call's result is treated as a pointer, and the bit with value 64 in its second
            // word picks the check. With the bit clear, the object's bytes are compared with the
            // result's bytes. With it set, a further table call computes a value that byte 24 must
            // equal.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 64uL);
            bool branchCond2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (branchCond2)
            {
                // Only register 3 is loaded on this path; register 4 still holds the result
                // pointer, and control falls to the byte comparison after the other branch.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u));
            }
            else
            {
                // The object's word at 32 is a second table pointer; its entry at 384 holds a
                // signed offset, added to the object pointer for the later call's first argument,
                // and at 388 the function address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 384u));
                ctx->SetS32(18, (ctx->GetS32(3) + 384));
                // The first word picks the helper that supplies the table call's second argument.
                // Non-zero passes that word plus 136 to sub_001249A0, and zero passes the object
                // plus 30 to sub_0014A050. Both get 0 as their second argument.
                bool branchCond4 = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(17, (ctx->GetS32(16) + ctx->GetS32(2)));
                if (!branchCond4)
                {
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 1295464uL);
                    ctx->SetS32(4, (ctx->GetS32(4) + 136));
                    sub_001249A0(ctx, ram);
                    // The flag is always true, yet the move below it still runs first, so register
                    // 5 holds sub_001249A0's result when control reaches L3.
                    bool branchTaken3 = true;
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    if (branchTaken3) goto L3;
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 1295484uL);
                ctx->SetS32(4, (ctx->GetS32(16) + 30));
                sub_0014A050(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                L3:;
                // The table call receives the adjusted object pointer kept in register 17 and the
                // helper's result in register 5; its return value is then compared with the
                // object's byte 24.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
                uint call_target6 = ctx->GetU32(2);
                ctx->SetU64(31, 1295500uL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(call_target6, ctx, ram);
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 24u));
                bool branchCond7 = ctx->GetU64(3) == ctx->GetU64(2);
                // Register 5 is set before the branch so both paths share it; only the mismatch
                // path adds -21752 to complete the address handed to sub_003D6990.
                ctx->SetS32(5, 4915200);
                if (branchCond7) goto L12;
                // sub_003D6990 receives the frame base in register 4 and the built address in
                // register 5.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 1295524uL);
                ctx->SetS32(5, (ctx->GetS32(5) + -21752));
                sub_003D6990(ctx, ram);
                // The first word is re-read after the calls; when it is zero the text assembly is
                // skipped, but sub_0013C8D8 is still called.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                bool branchCond9 = ctx->GetU64(17) == ctx->GetU64(0);
                ctx->SetS32(18, (ctx->GetS32(29) + 512));
                if (!branchCond9)
                {
                    // sub_0047CD78 gets frame+512 in register 4, the frame base in register 5 and
                    // 1024 in register 6. The byte at frame+1535 (512 + 1023), the last of that
                    // 1024-byte area, is then forced to zero.
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetS32(6, 1024);
                    ctx->SetU64(31, 1295552uL);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_0047CD78(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535u, (byte)ctx->GetU32(0));
                    ctx->SetU64(31, 1295564uL);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    // sub_0047CA6C is called on the frame base, and its result is used as a byte
                    // count into the area at frame+512, so appending starts that many bytes in; a
                    // result of 20 puts the space at frame+532.
                    sub_0047CA6C(ctx, ram);
                    ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(2)));
                    ctx->SetS32(3, (ctx->GetS32(17) + 64));
                    // A space (32) precedes the first field, and register 6 counts characters
                    // toward the 32-character cap. Register 3 already points at the second field,
                    // 64 bytes past the first.
                    ctx->SetS32(2, 32);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                    // The first field is a run of 16-bit units at the first-word pointer. Only the
                    // byte at each unit's address is copied, and the loop stops at a zero unit or
                    // after 32 characters. With 40 non-zero units, register 6 reaches 32 after the
                    // 32nd write and the loop ends.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                    bool branchCond21 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    if (!branchCond21)
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        while (true)
                        {
                            ctx->SetS32(6, (ctx->GetS32(6) + 1));
                            ctx->SetS32(4, (ctx->GetS32(4) + 2));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                            bool branchCond23 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            if (branchCond23) break;
                            ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                            bool branchCond24 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (branchCond24) break;
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                        }
                    }
                    ctx->SetS32(2, 32);
                    // The second field starts 64 bytes after the first, the size of 32 two-byte
                    // units, and is walked by index. Unit i sits at base + 2*i, so i = 5 is at
                    // base + 10, and the same zero-or-32 stop rule applies.
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64u));
                    bool branchCond28 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    if (!branchCond28)
                    {
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                        while (true)
                        {
                            ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                            ctx->SetS32(6, (ctx->GetS32(6) + 1));
                            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 1));
                            ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                            bool branchCond32 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(5, (ctx->GetS32(5) + 1));
                            if (branchCond32) break;
                            ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                            bool branchCond33 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (branchCond33) break;
                            ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                        }
                    }
                    // The zero byte goes one past the last character first, then a newline (10)
                    // fills the position itself, so the text ends in newline then terminator.
                    ctx->SetS32(2, 10);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                }
                // sub_0013C8D8 is called with the object on every failing path, whether or not the
                // text was appended.
                ctx->SetU64(31, 1295748uL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0013C8D8(ctx, ram);
                // Always taken, but the load of the object's word 32 below runs first, so register
                // 3 holds the table pointer used at L13.
                bool branchTaken37 = true;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                if (branchTaken37) goto L13;
            }
            // Reached only with the bit clear, while register 4 is still the result pointer. Bytes
            // 24, 25, 27, 28 and 29 are compared in turn against the object's own; byte 26 is not
            // part of this comparison.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 24u));
            bool branchCond38 = ctx->GetU64(3) != ctx->GetU64(2);
            // Every path into L11 carries register 5 = 4915200 and register 4 = the frame base;
            // L11 then adds -21640, giving a different address from the other check.
            ctx->SetS32(5, 4915200);
            if (!branchCond38)
            {
                // The first differing byte jumps straight to L11; if all five match, the object's
                // table pointer at 32 is loaded and the text work is skipped.
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 25u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 25u));
                bool branchCond65 = ctx->GetU64(3) != ctx->GetU64(2);
                if (branchCond65)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    goto L11;
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 27u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 27u));
                bool branchCond66 = ctx->GetU64(3) != ctx->GetU64(2);
                if (branchCond66)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    goto L11;
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 28u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 28u));
                bool branchCond67 = ctx->GetU64(3) != ctx->GetU64(2);
                if (branchCond67)
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    goto L11;
                }
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 29u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 29u));
                bool branchCond68 = ctx->GetU64(2) == ctx->GetU64(3);
                if (branchCond68)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    goto L13;
                }
            }
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            L11:;
            ctx->SetU64(31, 1295844uL);
            ctx->SetS32(5, (ctx->GetS32(5) + -21640));
            sub_003D6990(ctx, ram);
            // Same assembly as the other branch: copy, terminate at frame+1535, append a space, up
            // to 32 characters of each 16-bit field, then newline and zero.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchCond69 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, (ctx->GetS32(29) + 512));
            if (!branchCond69)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, 1295872uL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535u, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 1295884uL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(17) + 64));
                ctx->SetS32(2, 32);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                bool branchCond77 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if (!branchCond77)
                {
                    // Each pass writes one byte and advances two bytes in the source, stopping on
                    // a zero unit or the 32nd character.
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetS32(4, (ctx->GetS32(4) + 2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        bool branchCond79 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if (branchCond79) break;
                        ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                        bool branchCond80 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branchCond80) break;
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(2, 32);
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64u));
                bool branchCond84 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if (!branchCond84)
                {
                    // Indexed walk of the second field at first-word pointer + 64, again capped at
                    // 32 characters.
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                    while (true)
                    {
                        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 1));
                        ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        bool branchCond88 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if (branchCond88) break;
                        ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                        bool branchCond89 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branchCond89) break;
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                    }
                }
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            }
            ctx->SetU64(31, 1296068uL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0013C8D8(ctx, ram);
            // L12 is reached directly when the table call matched byte 24, and by fall-through
            // after this path's sub_0013C8D8.
            L12:;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            // All paths meet here with register 3 holding the object's word 32; the entry at
            // 224/228 is called with the adjusted object pointer and a second argument of 0.
            L13:;
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228u));
            uint call_target93 = ctx->GetU32(2);
            ctx->SetU64(31, 1296092uL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_target93, ctx, ram);
            // The result acts as a count. The check passes only when byte 26 lies in the half-open
            // range [byte 36, byte 36 + result). With byte 36 = 10 and result 5, values 10–14 skip
            // the text while 9 or 15 produce it.
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 36u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u));
            // The lower test compares unsigned bytes and fails at once when byte 26 is below byte
            // 36; the upper test compares signed values against byte 36 plus the result.
            ctx->SetU64(2, (ctx->GetU64(2) < ctx->GetU64(3) ? 1uL : 0uL));
            bool branchCond96 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!branchCond96)
            {
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 36u));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u));
                ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
                ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2) ? 1uL : 0uL));
                bool branchCond100 = ctx->GetU64(3) == ctx->GetU64(0);
                if (!branchCond100)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                    goto L19;
                }
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 36u));
            }
            // The formatting call gets byte 26 in register 6, byte 36 in register 7 and the last
            // in-range value, byte 36 + result - 1, in register 8; with 10 and 5 that is 14.
            ctx->SetS32(5, 4915200);
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 26u));
            ctx->SetS32(5, (ctx->GetS32(5) + -21560));
            ctx->SetS32(8, (ctx->GetS32(7) + ctx->GetS32(4)));
            ctx->SetS32(8, (ctx->GetS32(8) + -1));
            ctx->SetU64(31, 1296172uL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
            // This third copy of the text assembly again runs only when the object's first word is
            // non-zero.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            bool branchCond104 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetS32(18, (ctx->GetS32(29) + 512));
            if (!branchCond104)
            {
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(6, 1024);
                ctx->SetU64(31, 1296200uL);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0047CD78(ctx, ram);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1535u, (byte)ctx->GetU32(0));
                ctx->SetU64(31, 1296212uL);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                ctx->SetS32(5, (ctx->GetS32(18) + ctx->GetS32(2)));
                ctx->SetS32(3, (ctx->GetS32(17) + 64));
                ctx->SetS32(2, 32);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17)));
                bool branchCond112 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if (!branchCond112)
                {
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    while (true)
                    {
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetS32(4, (ctx->GetS32(4) + 2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        bool branchCond114 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if (branchCond114) break;
                        ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                        bool branchCond115 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branchCond115) break;
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(4)));
                    }
                }
                ctx->SetS32(2, 32);
                ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 64u));
                bool branchCond119 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(5, (ctx->GetS32(5) + 1));
                if (!branchCond119)
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                    while (true)
                    {
                        ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                        ctx->SetS32(6, (ctx->GetS32(6) + 1));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(3, (int)((uint)ctx->GetU32(6) << 1));
                        ctx->SetS32(3, (ctx->GetS32(7) + ctx->GetS32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(4));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                        bool branchCond123 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        if (branchCond123) break;
                        ctx->SetU64(2, (ctx->GetU64(6) < 32uL ? 1uL : 0uL));
                        bool branchCond124 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (branchCond124) break;
                        ctx->SetS32(2, (int)((uint)ctx->GetU32(6) << 1));
                    }
                }
                ctx->SetS32(2, 10);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)ctx->GetU32(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(5), (byte)ctx->GetU32(2));
            }
            ctx->SetU64(31, 1296396uL);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0013C8D8(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
            // L19 is reached directly when byte 26 was in range; register 3 holds the object's
            // word 32 on both routes in.
            L19:;
            // The final table call uses the entry at 32/36, passing the adjusted object pointer
            // with 1 and 0 as the next two arguments. Its return value is left in register 2.
            ctx->SetS32(5, 1);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36u));
            uint call_target126 = ctx->GetU32(2);
            ctx->SetU64(31, 1296424uL);
            ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(call_target126, ctx, ram);
        }
        // The epilogue, also reached straight from the first-word gate, restores registers 16–18
        // and the caller's return address, releases the 1600 bytes and reports register 31 to
        // RuntimeDispatcher.OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1584u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1568u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 1552u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 1536u));
        ctx->SetS32(29, (ctx->GetS32(29) + 1600));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
