/*
 * Makes sure a shared object exists and then uses it with data from the structure passed in
 * register 4. The object's pointer lives in a global word at 0x4A0000 − 2576. When that word is
 * zero, an object is obtained from sub_003ACFC8 and set up by sub_003ACB48 and sub_003A2418. It is
 * then linked to the word at offset 44 of the structure, stored in the global word and passed to
 * an indirect call. On every path, a table entry picked by register 21 goes to sub_00364288, and
 * then sub_003A26B0 and sub_003642D0 work on the stack buffer at register 29.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x003B07D0
    public static void sub_003B07D0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this function's own address; when it returns true the body is
        // skipped before the stack or any register is touched, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(3868624u, ctx, ram)) return;
        // The 144-byte frame holds the 128-bit saves of registers 16 to 22 at offsets 32 to 128
        // and register 31 at offset 16; register 29 itself is later passed as a buffer to three
        // calls.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
        // Adding register 0, which always reads as zero, is a plain copy; the arguments are kept
        // in registers 19, 21 and 22, which are restored before returning and are read after the
        // calls.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
        // Register 20 keeps the base 0x4A0000 so the global word can be re-read and written after
        // calls replace register 2.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        // 4294964720 wraps as a 32-bit offset to −2576, so this reads the global word at 0x4A0000
        // − 2576 = 0x49F5F0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294964720u));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
        // A non-zero global word means the object already exists, and the whole creation block is
        // skipped.
        bool alreadyCreated = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        if (!alreadyCreated)
        {
            // The halfword at offset 48 of the argument structure chooses between two
            // near-identical creation paths; on the non-zero path it is also the second argument
            // of sub_003A2418.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 48u));
            bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5439488);
            if (!flagClear)
            {
                ctx->SetS32(5, 36);
                // Register 31 is loaded with the address of the step after each call, as every
                // call here expects its return address there.
                ctx->SetU64(31, 3868712ul);
                // 0x530000 − 26340 is 0x52991C; the word there goes in register 4 and 36 in
                // register 5 to sub_003ACFC8, whose result in register 2 becomes the object.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // The word at offset 44 of the argument structure is kept in register 18 and later
                // stored at offset 32 of the object.
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44u));
                ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 48u));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3868736ul);
                ctx->SetS32(5, 20);
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5177344);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4928);
                ctx->SetS32(4, ctx->GetS32(17) + 12);
                ctx->SetU64(31, 3868760ul);
                // Offset 8 of the object gets 0x4F0000 + 4928 before sub_003A2418 runs and
                // 0x4F0000 + 24736 right after, so the first value is in place only during that
                // call.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
                // sub_003A2418 works on the object from offset 12 onward.
                sub_003A2418(ctx, ram);
                ctx->SetS32(3, 5177344);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(18));
                ctx->SetS32(3, ctx->GetS32(3) + 24736);
                bool noParent = ctx->GetU64(18) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(3));
                // A non-zero offset-44 word is used as an object whose offset-8 word points to a
                // table: table offset 12 is the call target, and the signed halfword at table
                // offset 8 is added to that object's address to form register 4.
                if (!noParent)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
                    ctx->SetS32(5, 5177344);
                    ctx->SetS32(6, 5177344);
                    ctx->SetS32(5, ctx->GetS32(5) + 22520);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(6, ctx->GetS32(6) + 22432);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetS32(7, 56);
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 3868820ul);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                // The new object is stored to the global word only after setup, so a later call
                // sees a non-zero word and skips creation.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294964720u, ctx->GetU32(17));
            }
            else
            {
                // This path keeps the object in register 16 and the offset-44 word in register 17,
                // passes 4 to sub_003A2418, and gives the indirect call 0x4F0000 + 22384 and 48
                // instead.
                ctx->SetS32(5, 36);
                ctx->SetU64(31, 3868840ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940956u));
                sub_003ACFC8(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44u));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 3868860ul);
                ctx->SetS32(5, 20);
                sub_003ACB48(ctx, ram);
                ctx->SetS32(3, 5177344);
                ctx->SetS32(4, ctx->GetS32(16) + 12);
                ctx->SetS32(3, ctx->GetS32(3) + 4928);
                ctx->SetS32(5, 4);
                ctx->SetU64(31, 3868884ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                sub_003A2418(ctx, ram);
                ctx->SetS32(3, 5177344);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(17));
                ctx->SetS32(3, ctx->GetS32(3) + 24736);
                bool noParent = ctx->GetU64(17) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
                if (!noParent)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                    ctx->SetS32(5, 5177344);
                    ctx->SetS32(6, 5177344);
                    ctx->SetS32(5, ctx->GetS32(5) + 22384);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                    ctx->SetS32(6, ctx->GetS32(6) + 22432);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                    ctx->SetS32(7, 48);
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 3868944ul);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294964720u, ctx->GetU32(16));
            }
            // Both paths reload the object from the global word, and its offset-8 table supplies
            // the call target and the signed adjustment for register 4; registers 5 to 7 carry
            // 0x4F0000 + 22632, 0x4F0000 + 22680 and 214.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294964720u));
            ctx->SetS32(5, 5177344);
            ctx->SetS32(6, 5177344);
            ctx->SetS32(5, ctx->GetS32(5) + 22632);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8u));
            ctx->SetS32(6, ctx->GetS32(6) + 22680);
            ctx->SetS32(7, 214);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
            uint registerTarget = ctx->GetU32(2);
            ctx->SetU64(31, 3868992ul);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(registerTarget, ctx, ram);
        }
        // Register 21 indexes a word array whose base is the offset-8 word of the block at offset
        // 52; for example, register 21 = 3 reads base + 12, passed to sub_00364288 with the stack
        // buffer.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52u));
        ctx->SetS32(2, (int)(ctx->GetU32(21) << 2));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetU64(31, 3869020ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u));
        sub_00364288(ctx, ram);
        // sub_003A26B0 gets the object's offset-12 part, the stack buffer and the second incoming
        // argument, kept in register 22.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294964720u));
        ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3869040ul);
        ctx->SetS32(4, ctx->GetS32(4) + 12);
        sub_003A26B0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3869052ul);
        ctx->SetS32(5, 2);
        sub_003642D0(ctx, ram);
        // Restores mirror the prologue's layout, and the frame is released before OnReturn
        // receives the saved return address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
