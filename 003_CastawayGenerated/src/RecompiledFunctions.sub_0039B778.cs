/*
 * Emulates one guest routine against the CPU register file in ctx and guest memory in ram, using
 * MIPS register roles (29 stack pointer, 31 return address, 4-7 arguments, 2 result, 0 zero). When
 * register 5 is nonzero it looks up a record through sub_0039B040 and reads a 32-bit value at +4
 * of that record. A value from 1 to 18 picks one of 18 cases through a jump table of guest
 * addresses. Each case returns the pointer already held in its own word slot, or allocates and
 * initialises a new object through sub_003ACFC8, sub_003ACB48, sub_003A2418 and an indirect call,
 * stores it in the slot and returns it. Any other outcome leaves zero in register 2. Registers
 * 16-18 and 31 are spilled to a 64-byte frame on entry and restored at L_return before OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated PS2 MIPS recompiled functions.
/// </summary>
public static partial class RecompiledFunctions
{
    #region Functions

    // Function: 0x0039B778
    public static unsafe void sub_0039B778(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method exits here, before the stack
        // frame is built. On that path no register or memory in this method is touched, so the
        // epilogue at L_return must not run either.
        if (RuntimeDispatcher.CheckEntry(0x0039B778, ctx, ram)) return;

        // Opens a 64-byte frame. Bytes 0-7 hold the return address and bytes 16-63 hold three
        // 16-byte register images. The matching +64 at the end must stay equal to this amount, or
        // the caller's stack pointer is corrupted.
        ctx->SetS32(29, ctx->GetS32(29) + (-64));
        // Registers 16, 17 and 18 are saved at their full 128-bit width through GetVec/Write128,
        // and the epilogue restores them the same way. Every case below reuses them: 16 holds the
        // new object, 17 a per-case constant and 18 the slot base. Their caller values survive
        // only because of these saves.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Register 5 is tested before anything here can change it. A zero register 5 skips the
        // lookup entirely and the method's result becomes zero.
        bool bc = ctx->GetU64(5) == ctx->GetU64(0);
        // The incoming return address must be stored before the first call, because every call
        // site below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0), ctx->GetU64(31));
        // Lookup path, taken only when register 5 is nonzero.
        if (!bc)
        {
            // Loads the word that register 6 points to. That word is the base for both arguments
            // passed to sub_0039B040.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 0)));
            // The halfword at +2 of the loaded pointer, zero-extended into register 5, becomes the
            // second argument. It is read from the unadjusted pointer, so this line has to stay
            // before the +8 adjustment two lines down.
            ctx->SetZ32(5, (uint)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(4) + 2)));
            // Register 31 is given the guest address that follows the call, as a MIPS jal would
            // set it. The callee sees the same register-31 convention that this method's own
            // epilogue relies on.
            ctx->SetU64(31, 0x39B7A0);
            // The first argument is the loaded pointer plus 8. Example: if register 6 points at a
            // word holding 0x1000, register 5 gets the halfword at 0x1002 and register 4 gets
            // 0x1008.
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            // sub_0039B040 leaves its result in register 2. Zero is treated as "nothing found" at
            // the next test.
            sub_0039B040(ctx, ram);
        }
        else
        {
            // No lookup was done, so the result is forced to zero. Both paths then meet at the
            // same zero test.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        {
            // Register 2 holds either the lookup result or zero. Zero takes the short exit and
            // returns zero.
            bool bc2 = ctx->GetU64(2) == ctx->GetU64(0);
            if (bc2)
            {
                // Result stays zero and control falls through to L_return.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // Register 2 is replaced by the 32-bit word at +4 of the record that sub_0039B040
                // returned. That word is the 1-based case number.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4)));
                // Converts the 1-based value to a 0-based table index.
                ctx->SetS32(4, ctx->GetS32(2) + (-1));
                // The unsigned comparison also catches zero and negative values. Value 1 gives
                // index 0 (in range). Value 18 gives index 17 (in range). Value 0 gives index -1,
                // which read unsigned is huge and so out of range. Value 19 gives 18, also out of
                // range.
                ctx->SetU64(3, (ulong)(ctx->GetU64(4) < 18 ? 1 : 0));
                // bc4 is true when the index is out of range. In that case no case runs and the
                // result is set to zero after the block.
                bool bc4 = ctx->GetU64(3) == ctx->GetU64(0);
                // Loads 0x4F0000 into register 2 as the high part of the jump-table address,
                // before the range test. On the out-of-range path this value is overwritten with
                // zero after the block.
                ctx->SetS32(2, 5177344);
                if (!bc4)
                {
                    // Each table entry is a 4-byte guest address, so the index is scaled by 4.
                    // Index 5, for example, gives byte offset 20.
                    ctx->SetS32(3, (int)(uint)((uint)ctx->GetU32(4) << 2));
                    // 0x4F0000 - 28496 = 0x4E90B0, the first jump-table entry. The 18 entries run
                    // to 0x4E90F4.
                    ctx->SetS32(2, ctx->GetS32(2) + (-28496));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    // Reads the guest code address stored in the table for this index. The address
                    // is then matched against known labels below.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
                    uint jt_target = (uint)(ctx->GetU32(4));
                    // Each known target maps to the C# label of the same address. The labels sit
                    // 0xC4 bytes apart in guest address order, covering table values 1 to 18. A
                    // case label is reached only from this switch, because every case ends by
                    // jumping to L_return.
                    switch (jt_target)
                    {
                        case 0x0039B7E0: goto L_0x0039B7E0;
                        case 0x0039B8A4: goto L_0x0039B8A4;
                        case 0x0039B968: goto L_0x0039B968;
                        case 0x0039BA2C: goto L_0x0039BA2C;
                        case 0x0039BAF0: goto L_0x0039BAF0;
                        case 0x0039BBB4: goto L_0x0039BBB4;
                        case 0x0039BC78: goto L_0x0039BC78;
                        case 0x0039BD3C: goto L_0x0039BD3C;
                        case 0x0039BE00: goto L_0x0039BE00;
                        case 0x0039BEC4: goto L_0x0039BEC4;
                        case 0x0039BF88: goto L_0x0039BF88;
                        case 0x0039C04C: goto L_0x0039C04C;
                        case 0x0039C110: goto L_0x0039C110;
                        case 0x0039C1D4: goto L_0x0039C1D4;
                        case 0x0039C298: goto L_0x0039C298;
                        case 0x0039C35C: goto L_0x0039C35C;
                        case 0x0039C420: goto L_0x0039C420;
                        case 0x0039C4E4: goto L_0x0039C4E4;
                        // A table entry outside the 18 known labels is handed to
                        // RuntimeDispatcher.JumpIndirect. This method then returns directly: the
                        // frame is not popped and the saved registers are not restored on this
                        // path.
                        default:
                            RuntimeDispatcher.JumpIndirect(jt_target, ctx, ram);
                            return;
                    }
                    // Case for value 1. Its slot is the word at 0x49EA98. Each later case uses the
                    // next word, up to 0x49EADC for value 18.
                    L_0x0039B7E0:
                    ctx->SetS32(18, 4849664);
                    // The offset 4294961816 is -5480 in unsigned 32-bit form. The unsigned
                    // addition wraps, so 0x4A0000 + 0xFFFFEA98 lands on 0x49EA98. Register 18
                    // keeps the 0x4A0000 base, so the same slot can be written and re-read later.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961816)));
                    // A nonzero slot means an object already exists for this case. The method then
                    // returns that pointer unchanged in register 2 and creates nothing.
                    bool bc6 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // Register 5 is set to 40 before the branch, so it holds 40 on both paths. On
                    // the creation path it is the second argument to sub_003ACFC8.
                    ctx->SetS32(5, 40);
                    if (bc6)
                        goto L_return;
                    // With the next line, forms 0x530000 - 26340 = 0x52991C. The word loaded from
                    // that address becomes the first argument to sub_003ACFC8.
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39B7FC);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Called with register 4 = the word at 0x52991C and register 5 = 40. Its
                    // register-2 result is used from here on as the new object's address. No zero
                    // check is made before the writes that follow.
                    sub_003ACFC8(ctx, ram);
                    // Copies the new object into register 16 so it survives the three calls that
                    // follow. Those calls may change registers 2 and 4, but this method restores
                    // register 16 itself at exit.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // With the next line, register 17 becomes 0x3A0000 - 14904 = 0x39C5C8. It is
                    // held across the calls and stored into the object's +36 word later in this
                    // case.
                    ctx->SetS32(17, 3801088);
                    ctx->SetS32(17, ctx->GetS32(17) + (-14904));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39B814);
                    // sub_003ACB48 gets the object in register 4 and 9 in register 5.
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    // 0x4F0000 + 4928 = 0x4F1340. It is written to the object's +8 word before
                    // sub_003A2418 runs, and replaced with 0x4E15D0 later in this case.
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39B82C);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    // Called with register 4 = object + 12 and register 5 = 8. The +8 word already
                    // holds 0x4F1340 during this call.
                    sub_003A2418(ctx, ram);
                    // Clears the byte at +32. On the PS2's little-endian layout this is the low
                    // byte of the +32 word that is read back a few lines later.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    // -257 is all ones except bit 8, so ANDing with it clears bit 8 of the +32
                    // word.
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    // -16580608 is 0xFF030000. ORed with 0xFFFF on the OR line below, it becomes
                    // the mask 0xFF03FFFF, which clears bits 18-23 of the +0 word and keeps every
                    // other bit.
                    ctx->SetS32(2, -16580608);
                    // The +32 word is read after its low byte was zeroed. The two masks then clear
                    // bits 8 and 9, so bits 0-9 are all zero when it is written back.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    // -513 is all ones except bit 9.
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    // With the add below, register 8 becomes 0x4E0000 + 5584 = 0x4E15D0. It is
                    // stored at the object's +8 and also used to fetch the call offset and target.
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    // Clears bits 18-23 of the word read from the object's +0.
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    // Writes back the +32 word with bits 0-9 clear.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    // 262144 is 0x40000, bit 18. ORed in on the OR line below, it sets the bits
                    // 18-23 field to 1. Example: 0x12FC5678 & 0xFF03FFFF = 0x12005678, then |
                    // 0x40000 = 0x12045678.
                    ctx->SetS32(2, 262144);
                    // Stores the case constant 0x39C5C8 held in register 17 at object +36.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    // Replaces the 0x4F1340 written before sub_003A2418 with 0x4E15D0.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The new object is put into the slot before the indirect call. Anything
                    // running inside that call, and any later call to this method with the same
                    // case, finds the slot nonzero.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961816), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    // Stores the adjusted word, bits 18-23 now holding 1, back at object +0.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    // With the next line, registers 5 and 6 become 0x4F0000 - 28600 = 0x4E9048 and
                    // 0x4F0000 - 28696 = 0x4E8FE8. They are the second and third arguments of the
                    // indirect call.
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Fourth argument. Case 1 passes 167, and each later case passes 4 more, up to
                    // 235 for case 18.
                    ctx->SetS32(7, 167);
                    // The halfword at 0x4E15D8 is read as signed, so 0xFFFC becomes -4. It is
                    // added to the object pointer to form the first argument.
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    // The word at 0x4E15DC is the guest address that is called.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39B89C);
                    // First argument = object + signed offset. For example, object 0x2000 with
                    // offset -4 gives 0x1FFC. With offset 0 the object itself is passed.
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Calls through RuntimeDispatcher.CallIndirect using the target captured
                    // above. Register 31 was set just before to the guest address after the call.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp, ctx, ram);
                    // skip_25 is always 1, so after the slot is reloaded control always goes to
                    // L_return. Execution never falls into the next case's code.
                    int skip_25 = 1;
                    // The result is re-read from the slot rather than taken from register 16.
                    // Whatever the slot holds after the indirect call is what the method returns.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961816)));
                    if (skip_25 != 0)
                        goto L_return;
                    // Case for value 2 (index 1). It follows the same sequence as case 1, using
                    // the slot at 0x49EA9C (offset 4294961820 = -5476).
                    L_0x0039B8A4:
                    ctx->SetS32(18, 4849664);
                    // Slot read for case 2. A nonzero value is returned as is.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961820)));
                    bool bc7 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc7)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39B8C0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Same allocation call as case 1: register 4 is the word at 0x52991C and
                    // register 5 is 40.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-2 constant for object +36 is 0x3A0000 - 14648 = 0x39C6C8.
                    ctx->SetS32(17, ctx->GetS32(17) + (-14648));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39B8D8);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39B8F0);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // Publishes the case-2 object in slot 0x49EA9C before the indirect call.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961820), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 2 passes 171 as the fourth argument.
                    ctx->SetS32(7, 171);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp2 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39B960);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Same target lookup as case 1, through 0x4E15D8 (offset) and 0x4E15DC
                    // (target).
                    RuntimeDispatcher.CallIndirect(jt_reg_temp2, ctx, ram);
                    // Always 1, so case 2 always exits to L_return with the slot's current value.
                    int skip_31 = 1;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961820)));
                    if (skip_31 != 0)
                        goto L_return;
                    // Case for value 3 (index 2). Slot 0x49EAA0 (offset 4294961824 = -5472).
                    L_0x0039B968:
                    ctx->SetS32(18, 4849664);
                    // A nonzero slot 0x49EAA0 is returned at once.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961824)));
                    bool bc8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc8)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39B984);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Creates the case-3 object. Its address arrives in register 2 and is copied
                    // into register 16.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-3 constant for +36 is 0x3A0000 - 14392 = 0x39C7C8.
                    ctx->SetS32(17, ctx->GetS32(17) + (-14392));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39B99C);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39B9B4);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The slot for case 3 receives the new object before the indirect call.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961824), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Fourth argument 175 for case 3.
                    ctx->SetS32(7, 175);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp3 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BA24);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 3, with the first argument adjusted by the signed
                    // halfword at 0x4E15D8.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp3, ctx, ram);
                    int skip_35 = 1;
                    // The result for case 3 is reloaded from slot 0x49EAA0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961824)));
                    if (skip_35 != 0)
                        goto L_return;
                    // Case for value 4 (index 3). Slot 0x49EAA4 (offset 4294961828 = -5468).
                    L_0x0039BA2C:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAA4. Nonzero skips creation.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961828)));
                    bool bc9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc9)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BA48);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 4, with the same arguments as every other case.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-4 constant for +36 is 0x3A0000 - 14096 = 0x39C8F0.
                    ctx->SetS32(17, ctx->GetS32(17) + (-14096));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BA60);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BA78);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // Stores the case-4 object in its slot ahead of the call.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961828), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 4 passes 179.
                    ctx->SetS32(7, 179);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp4 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BAE8);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 4. The return address was set just before to
                    // 0x39BAE8.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp4, ctx, ram);
                    int skip_45 = 1;
                    // The case-4 result is reloaded from slot 0x49EAA4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961828)));
                    if (skip_45 != 0)
                        goto L_return;
                    // Case for value 5 (index 4). Slot 0x49EAA8 (offset 4294961832 = -5464).
                    L_0x0039BAF0:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAA8. Nonzero returns it directly.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961832)));
                    bool bc10 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc10)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BB0C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 5.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-5 constant for +36 is 0x3A0000 - 13792 = 0x39CA20.
                    ctx->SetS32(17, ctx->GetS32(17) + (-13792));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BB24);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BB3C);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-5 slot is filled before the indirect call.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961832), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 5 passes 183.
                    ctx->SetS32(7, 183);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp5 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BBAC);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 5.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp5, ctx, ram);
                    int skip_55 = 1;
                    // The case-5 result is re-read from slot 0x49EAA8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961832)));
                    if (skip_55 != 0)
                        goto L_return;
                    // Case for value 6 (index 5). Slot 0x49EAAC (offset 4294961836 = -5460).
                    L_0x0039BBB4:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAAC. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961836)));
                    bool bc11 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc11)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BBD0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 6.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-6 constant for +36 is 0x3A0000 - 13472 = 0x39CB60.
                    ctx->SetS32(17, ctx->GetS32(17) + (-13472));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BBE8);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BC00);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-6 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961836), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 6 passes 187.
                    ctx->SetS32(7, 187);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp6 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BC70);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 6.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp6, ctx, ram);
                    int skip_65 = 1;
                    // The case-6 result is reloaded from slot 0x49EAAC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961836)));
                    if (skip_65 != 0)
                        goto L_return;
                    // Case for value 7 (index 6). Slot 0x49EAB0 (offset 4294961840 = -5456).
                    L_0x0039BC78:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAB0. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961840)));
                    bool bc12 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc12)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BC94);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 7.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-7 constant for +36 is 0x3A0000 - 13152 = 0x39CCA0.
                    ctx->SetS32(17, ctx->GetS32(17) + (-13152));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BCAC);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BCC4);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-7 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961840), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 7 passes 191.
                    ctx->SetS32(7, 191);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp7 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BD34);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 7.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp7, ctx, ram);
                    int skip_75 = 1;
                    // The case-7 result is reloaded from slot 0x49EAB0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961840)));
                    if (skip_75 != 0)
                        goto L_return;
                    // Case for value 8 (index 7). Slot 0x49EAB4 (offset 4294961844 = -5452).
                    L_0x0039BD3C:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAB4. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961844)));
                    bool bc13 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc13)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BD58);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 8.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-8 constant for +36 is 0x3A0000 - 12680 = 0x39CE78.
                    ctx->SetS32(17, ctx->GetS32(17) + (-12680));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BD70);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BD88);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-8 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961844), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 8 passes 195.
                    ctx->SetS32(7, 195);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp8 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BDF8);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 8.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp8, ctx, ram);
                    int skip_85 = 1;
                    // The case-8 result is reloaded from slot 0x49EAB4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961844)));
                    if (skip_85 != 0)
                        goto L_return;
                    // Case for value 9 (index 8). Slot 0x49EAB8 (offset 4294961848 = -5448).
                    L_0x0039BE00:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAB8. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961848)));
                    bool bc14 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc14)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BE1C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 9.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-9 constant for +36 is 0x3A0000 - 12424 = 0x39CF78.
                    ctx->SetS32(17, ctx->GetS32(17) + (-12424));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BE34);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BE4C);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-9 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961848), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 9 passes 199.
                    ctx->SetS32(7, 199);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp9 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BEBC);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 9.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp9, ctx, ram);
                    int skip_95 = 1;
                    // The case-9 result is reloaded from slot 0x49EAB8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961848)));
                    if (skip_95 != 0)
                        goto L_return;
                    // Case for value 10 (index 9). Slot 0x49EABC (offset 4294961852 = -5444).
                    L_0x0039BEC4:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EABC. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961852)));
                    bool bc15 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc15)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BEE0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 10.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-10 constant for +36 is 0x3A0000 - 12168 = 0x39D078.
                    ctx->SetS32(17, ctx->GetS32(17) + (-12168));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BEF8);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BF10);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-10 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961852), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 10 passes 203.
                    ctx->SetS32(7, 203);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp10 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39BF80);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 10.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp10, ctx, ram);
                    int skip_105 = 1;
                    // The case-10 result is reloaded from slot 0x49EABC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961852)));
                    if (skip_105 != 0)
                        goto L_return;
                    // Case for value 11 (index 10). Slot 0x49EAC0 (offset 4294961856 = -5440).
                    L_0x0039BF88:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAC0. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961856)));
                    bool bc16 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc16)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39BFA4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 11.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-11 constant for +36 is 0x3A0000 - 11912 = 0x39D178.
                    ctx->SetS32(17, ctx->GetS32(17) + (-11912));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39BFBC);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39BFD4);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-11 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961856), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 11 passes 207.
                    ctx->SetS32(7, 207);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp11 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C044);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 11.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp11, ctx, ram);
                    int skip_115 = 1;
                    // The case-11 result is reloaded from slot 0x49EAC0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961856)));
                    if (skip_115 != 0)
                        goto L_return;
                    // Case for value 12 (index 11). Slot 0x49EAC4 (offset 4294961860 = -5436).
                    L_0x0039C04C:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAC4. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961860)));
                    bool bc17 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc17)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C068);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 12.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-12 constant for +36 is 0x3A0000 - 11656 = 0x39D278.
                    ctx->SetS32(17, ctx->GetS32(17) + (-11656));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C080);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C098);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-12 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961860), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 12 passes 211.
                    ctx->SetS32(7, 211);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp12 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C108);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 12.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp12, ctx, ram);
                    int skip_125 = 1;
                    // The case-12 result is reloaded from slot 0x49EAC4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961860)));
                    if (skip_125 != 0)
                        goto L_return;
                    // Case for value 13 (index 12). Slot 0x49EAC8 (offset 4294961864 = -5432).
                    L_0x0039C110:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAC8. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961864)));
                    bool bc18 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc18)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C12C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 13.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-13 constant for +36 is 0x3A0000 - 11400 = 0x39D378.
                    ctx->SetS32(17, ctx->GetS32(17) + (-11400));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C144);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C15C);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-13 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961864), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 13 passes 215.
                    ctx->SetS32(7, 215);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp13 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C1CC);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 13.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp13, ctx, ram);
                    int skip_135 = 1;
                    // The case-13 result is reloaded from slot 0x49EAC8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961864)));
                    if (skip_135 != 0)
                        goto L_return;
                    // Case for value 14 (index 13). Slot 0x49EACC (offset 4294961868 = -5428).
                    L_0x0039C1D4:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EACC. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961868)));
                    bool bc19 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc19)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C1F0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 14.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-14 constant for +36 is 0x3A0000 - 11144 = 0x39D478.
                    ctx->SetS32(17, ctx->GetS32(17) + (-11144));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C208);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C220);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-14 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961868), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 14 passes 219.
                    ctx->SetS32(7, 219);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp14 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C290);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 14.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp14, ctx, ram);
                    int skip_145 = 1;
                    // The case-14 result is reloaded from slot 0x49EACC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961868)));
                    if (skip_145 != 0)
                        goto L_return;
                    // Case for value 15 (index 14). Slot 0x49EAD0 (offset 4294961872 = -5424).
                    L_0x0039C298:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAD0. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961872)));
                    bool bc20 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc20)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C2B4);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 15.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-15 constant for +36 is 0x3A0000 - 10888 = 0x39D578.
                    ctx->SetS32(17, ctx->GetS32(17) + (-10888));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C2CC);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C2E4);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-15 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961872), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 15 passes 223.
                    ctx->SetS32(7, 223);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp15 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C354);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 15.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp15, ctx, ram);
                    int skip_155 = 1;
                    // The case-15 result is reloaded from slot 0x49EAD0.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961872)));
                    if (skip_155 != 0)
                        goto L_return;
                    // Case for value 16 (index 15). Slot 0x49EAD4 (offset 4294961876 = -5420).
                    L_0x0039C35C:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAD4. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961876)));
                    bool bc21 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc21)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C378);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 16.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-16 constant for +36 is 0x3A0000 - 10592 = 0x39D6A0.
                    ctx->SetS32(17, ctx->GetS32(17) + (-10592));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C390);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C3A8);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-16 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961876), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 16 passes 227.
                    ctx->SetS32(7, 227);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp16 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C418);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 16.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp16, ctx, ram);
                    int skip_165 = 1;
                    // The case-16 result is reloaded from slot 0x49EAD4.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961876)));
                    if (skip_165 != 0)
                        goto L_return;
                    // Case for value 17 (index 16). Slot 0x49EAD8 (offset 4294961880 = -5416).
                    L_0x0039C420:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EAD8. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961880)));
                    bool bc22 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc22)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C43C);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 17.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-17 constant for +36 is 0x3A0000 - 10336 = 0x39D7A0.
                    ctx->SetS32(17, ctx->GetS32(17) + (-10336));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C454);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C46C);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-17 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961880), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 17 passes 231.
                    ctx->SetS32(7, 231);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp17 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C4DC);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 17.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp17, ctx, ram);
                    int skip_175 = 1;
                    // The case-17 result is reloaded from slot 0x49EAD8.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961880)));
                    if (skip_175 != 0)
                        goto L_return;
                    // Case for value 18 (index 17), the last table entry. Slot 0x49EADC (offset
                    // 4294961884 = -5412).
                    L_0x0039C4E4:
                    ctx->SetS32(18, 4849664);
                    // Reads slot 0x49EADC. Nonzero returns it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961884)));
                    bool bc23 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(5, 40);
                    if (bc23)
                        goto L_return;
                    ctx->SetS32(2, 5439488);
                    ctx->SetU64(31, 0x39C500);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294940956)));
                    // Allocation for case 18.
                    sub_003ACFC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(17, 3801088);
                    // The case-18 constant for +36 is 0x3A0000 - 10088 = 0x39D898.
                    ctx->SetS32(17, ctx->GetS32(17) + (-10088));
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x39C518);
                    ctx->SetS32(5, 9);
                    sub_003ACB48(ctx, ram);
                    ctx->SetS32(3, 5177344);
                    ctx->SetS32(4, ctx->GetS32(16) + 12);
                    ctx->SetS32(3, ctx->GetS32(3) + 4928);
                    ctx->SetS32(5, 8);
                    ctx->SetU64(31, 0x39C530);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(3));
                    sub_003A2418(ctx, ram);
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 32), (byte)ctx->GetU32(0));
                    ctx->SetS32(5, -257);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
                    ctx->SetS32(2, -16580608);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 32)));
                    ctx->SetS32(6, -513);
                    ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535);
                    ctx->SetS32(8, 5111808);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(5));
                    ctx->SetS32(8, ctx->GetS32(8) + 5584);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(6));
                    ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 32), ctx->GetU32(3));
                    ctx->SetS32(2, 262144);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 36), ctx->GetU32(17));
                    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8), ctx->GetU32(8));
                    ctx->SetS32(5, 5177344);
                    // The case-18 slot receives the new object.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 4294961884), ctx->GetU32(16));
                    ctx->SetS32(6, 5177344);
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(4));
                    ctx->SetS32(5, ctx->GetS32(5) + (-28600));
                    ctx->SetS32(6, ctx->GetS32(6) + (-28696));
                    // Case 18 passes 235, which is 167 + 4 × 17.
                    ctx->SetS32(7, 235);
                    ctx->SetS32(4, (int)(short)(ushort)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(8) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(8) + 12)));
                    uint jt_reg_temp18 = (uint)(ctx->GetU32(2));
                    ctx->SetU64(31, 0x39C5A0);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    // Indirect call for case 18.
                    RuntimeDispatcher.CallIndirect(jt_reg_temp18, ctx, ram);
                    // Always 1, so the last case also leaves through L_return and never reaches
                    // the out-of-range code below.
                    int skip_185 = 1;
                    // The case-18 result is reloaded from slot 0x49EADC.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294961884)));
                    if (skip_185 != 0)
                        goto L_return;
                }
                // Reached only when the case number was outside 1-18. It replaces the 0x4F0000
                // loaded before the range test, so the method returns zero.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        // Every path except the early CheckEntry exit and the JumpIndirect default ends here.
        // Register 2 already holds the result at this point.
        L_return:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));
        // Restores the caller's return address, which every internal call site overwrote.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0)));
        // Pops the 64-byte frame. It must match the -64 on entry.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // Hands control back through the dispatcher, using the restored register 31 as the guest
        // return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    #endregion
}
