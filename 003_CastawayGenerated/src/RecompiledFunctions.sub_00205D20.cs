/*
 * Runs one guest routine on an emulated MIPS-style register file, where register 29 is the stack
 * pointer, register 31 the return address and register 0 serves as zero. The routine takes an
 * object in register 4 and three more arguments. It rebuilds a small vector of numbers inside that
 * object and searches several object lists through virtual calls, where each table entry pairs a
 * signed 16-bit this-adjustment with a function address. It writes the results into shared global
 * records and into the object whose address is loaded into register 21. Two jump tables, both
 * indexed by a global mode word below 7, decide where six 16-bit values come from and whether they
 * are forwarded. The value returned by sub_001F4EB0 is kept at sp+76, decides whether the long
 * second half runs at all, and is what the routine leaves in register 2 on return.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_00205D20(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry reports true for this routine's address, the whole
        // body is skipped and no frame is built.
        if (RuntimeDispatcher.CheckEntry((uint)0x00205d20, ctx, ram))
        {
            return;
        }
        // Opens a 256-byte frame; every later sp offset from 0 to 255 is relative to this lowered
        // value, and the matching +256 happens just before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -256);
        ctx->SetS32(2, 5308416);
        // Argument register 5 is parked at sp+68 because registers 4 to 7 are reused as call
        // arguments; it is read back for sub_00252978, sub_001F4EB0 and sub_00254CC8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(5));
        // Registers 16 to 23 and 30 are saved at full 128-bit width, and register 31 at 64 bits,
        // across sp+96..255 so the epilogue restores exactly the caller's values; the routine uses
        // all of them as long-lived locals.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(23));
        // Register 19 keeps the incoming object pointer for the whole routine, and register 23,
        // set two lines below, keeps argument register 6; both stay valid across every call
        // because they were saved above.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(21));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        // Shifts arguments for sub_00252DB8: register 4 gets the caller's second argument and
        // register 5 the third.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(17));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(31));
        // Register 21 gets the word at the fixed address 5308416 - 22912; that object's fields at
        // +56..+76 are read and written later as 16-bit values.
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22912)));
        // Register 31 is loaded with the guest return address before each direct or indirect call,
        // as the guest calling convention expects.
        ctx->SetU64(31, 2121072);
        // Argument register 7 is saved at sp+72 for the final sub_00254CC8 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(7));
        sub_00252DB8(ctx, ram);
        // Moves the three words at obj+160, +164 and +168 into sp+0, +4 and +8, then zeroes the
        // originals, so the object's vector is empty before the loop at label 0x00206130 refills
        // it. That loop compares the end word with the third word.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 168)));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 164, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 168, ctx->GetU32(0));
        // Register 5 points at the saved copy at sp+0. sp+80 holds the address sp+64, which is
        // passed by pointer to sub_001F4EB0 and whose contents are read back later as an argument.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(29) + 64);
        // Set-on-less-than: register 2 becomes 1 when the saved first word is below the saved
        // second word, compared unsigned.
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        ctx->SetS32(17, 5308416);
        ctx->SetS32(18, 5308416);
        // Register 20 addresses the list header at obj+176: its first word is the first element
        // slot and its word at +4 is the end, and the obj+176 scans stop when the cursor equals
        // that end word.
        ctx->SetS32(20, ctx->GetS32(19) + 176);
        bool cond1 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(6));
        if (!cond1)
        {
            // Advances register 3 four bytes at a time until it is no longer below register 4;
            // with 0x100 and 0x10C it goes 0x104, 0x108, 0x10C and stops.
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (true);
        }
        // The first saved word is reloaded from sp+0 and passed to sub_003C0540 only when it is
        // non-zero; either way register 16 then gets the first element slot of the obj+176 list.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176)));
        }
        else
        {
            ctx->SetU64(31, 2121188);
            sub_003C0540(ctx, ram);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176)));
        }
        // Registers 30 and 22 take two more fixed global words. Register 30 addresses the record
        // whose +16 field receives the search results. Register 22 is the object passed to
        // sub_002224E0, sub_00221E70 and sub_00254CC8, and its array at +8272 is scanned near the
        // end.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        ctx->SetS32(30, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) - 22860)));
        bool cond2 = ctx->GetU64(16) == ctx->GetU64(2);
        ctx->SetS32(22, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) - 22908)));
        if (!cond2)
        {
            // Linear search of the obj+176 list: each slot holds an object pointer whose first
            // word is a method table. The entry at +168 (signed 16-bit this-adjustment) and +172
            // (function address) is called with register 4 set to object plus adjustment. The
            // first object whose call returns 0 is left in register 5; otherwise register 5 is set
            // to 0 just before label 0x00205e30.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            do
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                uint jr_target = ctx->GetU32(2);
                ctx->SetU64(31, 2121236);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_target, ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    goto label_0x00205e30;
                }
                else
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                    // The end word is read again after every call rather than cached, so the scan
                    // is bounded by whatever end the list has after the call; the cursor moves one
                    // 4-byte slot per step.
                    ctx->SetS32(16, ctx->GetS32(16) + 4);
                    if (ctx->GetU64(16) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
            } while (true);
        }
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
    label_0x00205e30:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(5));
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 2121280);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68)));
        // sub_00252978 gets the saved second argument in register 4 and the third argument from
        // register 23 in register 5.
        sub_00252978(ctx, ram);
        ctx->SetS32(9, 5308416);
        ctx->SetS32(3, 4915200);
        // Register 16 becomes the word at 5308416 + 19760 + 512; this mode word indexes both jump
        // tables below and stays in register 16 until the second table has been used.
        ctx->SetS32(2, ctx->GetS32(9) + 19760);
        // Six signed 16-bit values at 4915200 + 26416 through 26426 are copied into the six
        // halfword slots at sp+48..58 as defaults.
        ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26416))));
        ctx->SetS32(4, 4915200);
        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 512)));
        ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26418))));
        ctx->SetS32(9, 4915200);
        ctx->SetS32(3, 4915200);
        ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 26420))));
        ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 26422))));
        ctx->SetS32(4, 4915200);
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 26424))));
        ctx->SetS32(9, 4915200);
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(9) + 26426))));
        // Unsigned compare: mode values 0..6 use the table, while 7 or more, including negative
        // values read as large unsigned ones, skip it and fall through to label 0x00205ef4.
        ctx->SetU64(8, (ulong)((ctx->GetU64(16) < (ulong)7 ? 1 : 0)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 48, (ushort)(ctx->GetU32(7)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 50, (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 52, (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 54, (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 56, (ushort)(ctx->GetU32(3)));
        bool cond3 = ctx->GetU64(8) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 58, (ushort)(ctx->GetU32(4)));
        if (!cond3)
        {
            ctx->SetS32(2, 4980736);
            // Table address = 4980736 - 25360 + mode*4; for mode 3 that is 4955376 + 12 = 4955388.
            // The loaded word is a guest code address and is matched against the three known
            // targets.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -25360);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint switch_target = ctx->GetU32(4);
            switch (switch_target)
            {
                case 0x00205eb8:
                    goto label_0x00205eb8;
                case 0x00205ef4:
                    goto label_0x00205ef4;
                case 0x00205f24:
                    goto label_0x00205f24;
            }
            // A table word that matches none of the three labels is handed to
            // RuntimeDispatcher.JumpIndirect, and this method then returns at once, skipping every
            // remaining step including the register restore below.
            RuntimeDispatcher.JumpIndirect((uint)(switch_target), ctx, ram);
            return;
        label_0x00205eb8:
            ctx->SetS32(2, 5308416);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22868)));
            ctx->SetU64(31, 2121420);
            ctx->SetS32(5, ctx->GetS32(5) + 8680);
            sub_001E3138(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(29) + 48);
            ctx->SetS32(6, ctx->GetS32(29) + 50);
            ctx->SetS32(7, ctx->GetS32(29) + 52);
            ctx->SetS32(8, ctx->GetS32(29) + 54);
            ctx->SetS32(9, ctx->GetS32(29) + 56);
            ctx->SetU64(31, 2121452);
            ctx->SetS32(10, ctx->GetS32(29) + 58);
            sub_001E3290(ctx, ram);
            {
                int cond = 1;
                // The block with cond = 1 always takes the goto; register 6 is first reloaded with
                // the address sp+64 so label 0x00205f28 sees the same argument as on the other
                // paths.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)));
                if (cond != 0)
                {
                    goto label_0x00205f28;
                }
            }
        }
    label_0x00205ef4:
        ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 72)));
        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 70)));
        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 58)));
        ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 56)));
        ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 66)));
        ctx->SetZ32(7, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 68)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 48, (ushort)(ctx->GetU32(2)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 50, (ushort)(ctx->GetU32(3)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 52, (ushort)(ctx->GetU32(4)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 54, (ushort)(ctx->GetU32(5)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 56, (ushort)(ctx->GetU32(6)));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 58, (ushort)(ctx->GetU32(7)));
    label_0x00205f24:
        ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80)));
    label_0x00205f28:
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(31, 2121524);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68)));
        sub_001F4EB0(ctx, ram);
        // The result is kept at sp+76. It decides after the global setup whether the long section
        // runs, and it is the value left in register 2 on return.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(2));
        // The same mode word selects from a second table 32 bytes past the first, at 4980736 -
        // 25328; again, 7 or more falls through to label 0x00205f7c.
        ctx->SetU64(2, (ulong)(ctx->GetU64(16) < (ulong)7 ? 1 : 0));
        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4980736);
        if (!cond4)
        {
            ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -25328);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            uint switch_target_2 = ctx->GetU32(4);
            switch (switch_target_2)
            {
                case 0x00205f5c:
                    goto label_0x00205f5c;
                case 0x00205f7c:
                    goto label_0x00205f7c;
            }
            RuntimeDispatcher.JumpIndirect((uint)(switch_target_2), ctx, ram);
            return;
        label_0x00205f5c:
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 48))));
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetS32(6, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 50))));
            ctx->SetS32(7, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 52))));
            ctx->SetS32(8, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 54))));
            ctx->SetS32(9, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 56))));
            ctx->SetU64(31, 2121596);
            ctx->SetS32(10, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 58))));
            sub_001E0D60(ctx, ram);
        }
    label_0x00205f7c:
        ctx->SetS32(3, 4784128);
        // Lazy setup of the global word at 4784128 + 9624. Only while it is 0 is sub_003C03B0
        // called with 296, its result passed to sub_0024FC08, and that call's return stored there;
        // later passes reuse the stored value.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9624)));
        bool cond5 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, 4784128);
        if (!cond5)
        {
            ctx->SetU64(31, 2121620);
            ctx->SetS32(4, 296);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2121628);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0024FC08(ctx, ram);
            ctx->SetS32(4, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 9624, ctx->GetU32(2));
            ctx->SetS32(6, 4784128);
        }
        ctx->SetU64(31, 2121648);
        // The global is read again through register 6, which holds 4784128 on both paths, and is
        // passed to sub_001FCE78.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 9624)));
        sub_001FCE78(ctx, ram);
        // sub_00448C40 gets the signed halfwords at +56 and +66 of the register 21 object.
        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 56))));
        ctx->SetU64(31, 2121660);
        ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(21) + 66))));
        sub_00448C40(ctx, ram);
        // A non-zero result from sub_001F4EB0 skips everything up to the register restore, and
        // register 2 already holds it as the return value.
        ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76)));
        bool cond6 = !(ctx->GetU64(9) == ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76)));
        if (!cond6)
        {
            ctx->SetS32(2, 5308416);
            // Runs only when sub_001F4EB0 returned 0. The third argument is recorded at obj+192,
            // and register 3 gets the global object at 5308416 - 22868, whose +176 list is
            // searched next.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 192, ctx->GetU32(23));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 22868)));
            ctx->SetS32(6, ctx->GetS32(22) + 8272);
            // Register 18 = 1 is the value the first search of the global list looks for, unlike
            // the obj+176 searches, which look for 0.
            ctx->SetS32(18, 1);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 176)));
            ctx->SetS32(4, ctx->GetS32(3) + 176);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
            // The third argument shifted left by 16 is kept at sp+88, and the arithmetic shift
            // right by 16 at label 0x00205f58 recovers its low 16 bits: 0x12345 becomes 0x23450000
            // and then 0x2345.
            ctx->SetS32(3, (int)((uint)ctx->GetU32(23) << 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88, ctx->GetU32(3));
            bool cond7 = ctx->GetU64(16) == ctx->GetU64(2);
            // sp+84 holds the address register 22 + 8272, which is the begin/end pair of the array
            // scanned at label 0x00205fe0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(6));
            if (!cond7)
            {
                // Searches the global object's list for an element whose +168/+172 method returns
                // 1; register 17 keeps the list header so the end word can be reread after each
                // call.
                ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                do
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                    uint jr_target_2 = ctx->GetU32(2);
                    ctx->SetU64(31, 2121748);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_2, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(18))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        goto label_0x00206030;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                } while (true);
            }
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        label_0x00206030:
            bool cond8 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(9, 5308416);
            if (!cond8)
            {
                // No element returned 1, so the same list is scanned again for the key at 5308416
                // + 19376 + 172, held in register 18. If that search also finds nothing, control
                // goes to label 0x00205f48 with the obj+176 cursor.
                ctx->SetS32(4, 5308416);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) - 22868)));
                ctx->SetS32(3, ctx->GetS32(4) + 19376);
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                ctx->SetS32(4, ctx->GetS32(2) + 176);
                ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 176)));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
                bool cond9 = ctx->GetU64(16) == ctx->GetU64(3);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond9)
                {
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    do
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                        ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                        uint jr_target_3 = ctx->GetU32(2);
                        ctx->SetU64(31, 2121852);
                        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(jr_target_3, ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(18))
                        {
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                            goto label_0x00206098;
                        }
                        else
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                            ctx->SetS32(16, ctx->GetS32(16) + 4);
                            if (ctx->GetU64(16) == ctx->GetU64(2))
                            {
                                break;
                            }
                            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        }
                    } while (true);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                }
            label_0x00206098:
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176)));
                    goto label_0x00205f48;
                }
            }
            // A match was found in the global list. With a non-zero third argument, the match is
            // stored directly in the register 30 record's +16 field. With a zero third argument,
            // the obj+176 search below replaces it.
            if (!(ctx->GetU64(23) == ctx->GetU64(0)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(5));
                goto label_0x00205f58;
            }
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176)));
        label_0x00205f48:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
            bool cond10 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond10)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                do
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                    uint jr_target_4 = ctx->GetU32(2);
                    ctx->SetU64(31, 2121940);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_4, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        goto label_0x002060f0;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                } while (true);
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            }
        label_0x002060f0:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 16, ctx->GetU32(5));
        label_0x00205f58:
            ctx->SetS32(3, 1);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 74, (ushort)(ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(6) >> 16);
            bool cond11 = !(ctx->GetU64(23) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 76, (ushort)(ctx->GetU32(2)));
            if (cond11)
            {
                goto label_0x00206130;
            }
            ctx->SetU64(31, 2122004);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_002224E0(ctx, ram);
            {
                int cond = 1;
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)));
                if (cond != 0)
                {
                    goto label_0x00205fe5;
                }
            }
        label_0x00205f68:
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 192))));
            ctx->SetU64(31, 2122024);
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            sub_00221E70(ctx, ram);
            {
                int cond = 1;
                ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84)));
                if (cond != 0)
                {
                    goto label_0x00205fe0;
                }
            }
        label_0x00206130:
            ctx->SetS32(18, ctx->GetS32(19) + 160);
            ctx->SetS32(16, 1);
            ctx->SetU64(17, ctx->GetU64(18) + ctx->GetU64(0));
            do
            {
                if (ctx->GetU64(16) == ctx->GetU64(23))
                    goto label_0x00206008;
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4)));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                // Fast path when the end word is below the third word: the value goes straight
                // into the end slot and end advances by 4. Otherwise sub_0011CBC0 is called with
                // the header obj+160, the end, and the address sp+60 holding the value.
                ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
                bool cond12 = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(16));
                if (!cond12)
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 164)));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, ctx->GetS32(2) + 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 164, ctx->GetU32(2));
                    {
                        int cond = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
                        if (cond != 0)
                        {
                            goto label_0x00206008;
                        }
                    }
                }
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 2122112);
                ctx->SetS32(6, ctx->GetS32(29) + 60);
                sub_0011CBC0(ctx, ram);
            label_0x00206008:
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(2, (ulong)(ctx->GetU64(16) < (ulong)10 ? 1 : 0));
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 160)));
            // Element count = (end - begin) >> 2; begin 0x1000 and end 0x1020 give 8. Only with 2
            // or more elements is sub_00241A28 called with begin, end and the constant 2424832 +
            // 7664 in register 6.
            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(4));
            ctx->SetS32(2, ctx->GetS32(2) >> 2);
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < (ulong)2 ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)));
            }
            else
            {
                ctx->SetS32(6, 2424832);
                ctx->SetU64(31, 2122168);
                ctx->SetS32(6, ctx->GetS32(6) + 7664);
                sub_00241A28(ctx, ram);
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64)));
            }
        label_0x00205fe5:
            ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
            // sub_00254CC8 receives the register 22 object, the saved second argument, the word at
            // sp+64 and the saved fourth argument.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68)));
            ctx->SetU64(31, 2122188);
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72)));
            sub_00254CC8(ctx, ram);
            ctx->SetS32(9, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84)));
        label_0x00205fe0:
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8272)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4)));
            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
            ctx->SetS32(18, ctx->GetS32(2) >> 2);
            bool cond13 = (long)ctx->GetS64(18) <= 0;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond13)
            {
                ctx->SetS32(30, 1);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8272)));
                do
                {
                    ctx->SetS32(3, (int)((uint)ctx->GetU32(16) << 2));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetU64(31, 2122244);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236)));
                    // Entries for which sub_002455B8, given their +236 word, returns 0 are
                    // skipped.
                    sub_002455B8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(16, ctx->GetS32(16) + 1);
                        goto label_0x0020608c;
                    }
                    // An entry is a hit only when the halfword at +188 of the object at its +1424
                    // is 0 and the halfword at +190 differs from obj+192. For example, +190 = 4
                    // with obj+192 = 4 gives 4 ^ 4 = 0, so there is no hit.
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1424)));
                    ctx->SetS32(2, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 188))));
                    bool cond14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!cond14)
                    {
                        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 190))));
                        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 192)));
                        ctx->SetU64(3, ctx->GetU64(3) ^ ctx->GetU64(2));
                        if (ctx->GetU64(3) == 0)
                        {
                            ctx->SetU64(4, ctx->GetU64(0));
                        }
                    }
                    bool cond15 = !(ctx->GetU64(4) == ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                    if (cond15)
                    {
                        goto label_0x00205f68;
                    }
                label_0x0020608c:
                    ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(18) ? 1 : 0));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    // The array begin is reread each step because the call overwrote register 2.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8272)));
                } while (true);
            }
            // Looks up the obj+176 element whose +168/+172 method returns the key at 5308416 +
            // 19376 + 172; register 16 ends as that element or 0.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 176)));
            ctx->SetS32(3, ctx->GetS32(2) + 19376);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
            bool cond16 = ctx->GetU64(16) == ctx->GetU64(2);
            ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
            if (!cond16)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                do
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 168))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 172)));
                    uint jr_target_5 = ctx->GetU32(2);
                    ctx->SetU64(31, 2122356);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_5, ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(17))
                    {
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        goto label_0x00206290;
                    }
                    else
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
                        ctx->SetS32(16, ctx->GetS32(16) + 4);
                        if (ctx->GetU64(16) == ctx->GetU64(2))
                        {
                            break;
                        }
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    }
                } while (true);
            }
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        label_0x00206290:
            bool cond17 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond17)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 216))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 220)));
                uint jr_target_6 = ctx->GetU32(2);
                ctx->SetU64(31, 2122412);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_target_6, ctx, ram);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188)));
                uint jr_target_7 = ctx->GetU32(2);
                ctx->SetU64(31, 2122436);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_target_7, ctx, ram);
                bool cond18 = !(ctx->GetU64(2) == ctx->GetU64(23));
                ctx->SetS32(3, 5308416);
                if (!cond18)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 336))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 340)));
                    uint jr_target_8 = ctx->GetU32(2);
                    ctx->SetU64(31, 2122464);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_8, ctx, ram);
                    bool cond19 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(3, 5308416);
                    if (cond19)
                    {
                        goto label_0x00206228;
                    }
                }
                // Otherwise the +16/+20 method is called only when the word at 5308416 + 19376 +
                // 192 is non-zero, and then the +328/+332 method is called with register 5 = 0.
                ctx->SetS32(2, ctx->GetS32(3) + 19376);
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192)));
                bool cond20 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                if (!cond20)
                {
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16))));
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                    uint jr_target_9 = ctx->GetU32(3);
                    ctx->SetU64(31, 2122504);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_9, ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 328))));
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 332)));
                uint jr_target_10 = ctx->GetU32(3);
                ctx->SetU64(31, 2122528);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(jr_target_10, ctx, ram);
            }
        label_0x00206228:
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2122540);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001E0E98(ctx, ram);
            ctx->SetU64(31, 2122548);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_00206608(ctx, ram);
            ctx->SetS32(2, 4784128);
            // Walks a chain starting at the word at 4784128 + 9384. Each node's first word is the
            // next node and its word at +12 is a method table. The next pointer is read before the
            // call, so the walk follows the link as it stood before the call; each node's +16/+20
            // method gets 144 and 0.
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9384)));
            bool cond21 = ctx->GetU64(7) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76)));
            if (!cond21)
            {
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12)));
                do
                {
                    ctx->SetS32(5, 144);
                    ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7))));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    uint jr_target_11 = ctx->GetU32(2);
                    ctx->SetU64(31, 2122596);
                    ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(jr_target_11, ctx, ram);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    if (ctx->GetU64(7) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12)));
                } while (true);
                // Register 2 is set back to the sp+76 result, which the call loop overwrote.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 76)));
            }
        }
        // Restores the saved registers from the offsets they were stored at, releases the 256-byte
        // frame and returns through RuntimeDispatcher.OnReturn to the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetS32(29, ctx->GetS32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
