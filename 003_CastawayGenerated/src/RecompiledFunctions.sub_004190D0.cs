/*
 * Runs one guest routine against a CPU register context and guest RAM, using register 29 as a
 * stack pointer and register 31 as the return address. It reserves a 256-byte frame and saves
 * registers 16 to 23, 30 and 31. It then does nothing unless a word in guest memory is nonzero.
 * Otherwise it makes a series of guest calls on stack slots and calls one routine with the frame
 * at offset 80 as its output. If that routine returns nonzero, it walks a linked list reached
 * through its argument, testing each entry against eight values. It then restores the saved
 * registers and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // Function at 0x004190D0
    public static void sub_004190D0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true, the function returns at once, before any stack or
        // register change, so the epilogue below must not run in that case.
        if (RuntimeDispatcher.CheckEntry(0x004190D0u, ctx, ram)) return;
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 0xFFFFFF00)));
        ctx->SetS32(3, unchecked((int)(4849664)));
        // Registers 16 to 23 and 30 are saved as full 128-bit values because this function
        // overwrites them and must give them back unchanged at the end.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 1820))));
        // Adding register 0 is a plain register copy, since register 0 reads as zero by MIPS
        // convention. This keeps the incoming argument in register 4 safe in register 17, which
        // survives the calls below.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(30));
        bool branchCond5424 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 31 holds this function's own return address and must be saved before the first
        // call overwrites it.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
        // A zero word at the address formed above skips straight to the epilogue, so no call is
        // made and the frame is only saved and restored.
        if (!branchCond5424)
        {
            ctx->SetS32(4, unchecked((int)(5242880)));
            ctx->SetS32(16, unchecked((int)(5439488)));
            // Before each call, register 31 is loaded with the guest address that follows the
            // call, matching how this function reports its own return from register 31 at the end.
            ctx->SetU64(31, 0x0041911Cu);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 9664)));
            sub_003D7090(ctx, ram);
            ctx->SetS32(5, unchecked((int)(5242880)));
            // The next group of calls work on stack slots at offsets 16, 32, 48 and 64. Each call
            // takes the slot address in register 4, and later calls read back the word a slot
            // holds.
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 32)));
            ctx->SetU64(31, 0x0041912Cu);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 9584)));
            sub_003DE540(ctx, ram);
            ctx->SetU64(31, 0x00419134u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 48)));
            sub_003DE498(ctx, ram);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 48)));
            ctx->SetU64(31, 0x00419140u);
            ctx->SetS32(5, 1);
            sub_003DE9E8(ctx, ram);
            // The words left in slots 32 and 48 go in as registers 5 and 6 of the call that fills
            // slot 16.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 16)));
            ctx->SetU64(31, 0x00419150u);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48))));
            sub_003DE3C8(ctx, ram);
            ctx->SetS32(5, unchecked((int)(5242880)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 64)));
            ctx->SetU64(31, 0x00419160u);
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 9592)));
            sub_003DE540(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x00419170u);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
            sub_003DE3C8(ctx, ram);
            // Slots 64, 16, 48 and 32 are passed to sub_003DE4A8 in reverse order of setup, each
            // with the word it holds in register 5. Slot 0 is left for the end.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 64))));
            ctx->SetU64(31, 0x0041917Cu);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 64)));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16))));
            ctx->SetU64(31, 0x00419188u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 16)));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48))));
            ctx->SetU64(31, 0x00419194u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 48)));
            sub_003DE4A8(ctx, ram);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32))));
            ctx->SetU64(31, 0x004191A0u);
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 32)));
            sub_003DE4A8(ctx, ram);
            // Register 7 gets a base plus 9688, register 5 points at stack slot 80 for the callee
            // to fill, and register 6 carries the word in slot 0.
            ctx->SetS32(7, unchecked((int)(5242880)));
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 80)));
            ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) + 9688)));
            ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + 4528)));
            ctx->SetS32(8, 2);
            // 2147483648 cast to int under unchecked is int.MinValue, so register 9 holds the bit
            // pattern 0x80000000.
            ctx->SetS32(9, unchecked((int)(2147483648)));
            ctx->SetU64(31, 0x004191C4u);
            // Adding register 0 to itself sets register 10 to zero.
            ctx->SetU64(10, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003C6858(ctx, ram);
            // A nonzero result in register 2 takes the list walk; zero takes the else branch,
            // which makes one call with a different address.
            bool branchCond24738 = ctx->GetU64(2) == ctx->GetU64(0);
            // Both branches need the word in slot 0 in register 5, so it is loaded before the
            // split.
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            if (!branchCond24738)
            {
                ctx->SetS32(4, unchecked((int)(5242880)));
                ctx->SetU64(31, 0x004191D8u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 9696)));
                sub_003D7090(ctx, ram);
                // Register 17 still holds the original argument here, so this reads the word at
                // argument plus 100, and the next line follows that pointer to the first list
                // node.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 100))));
                ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2)))));
                bool branchCond20142 = ctx->GetU64(18) == ctx->GetU64(0);
                // Registers 30 and 19 to 23 all get the same base 0x500000. The comparison chain
                // adds its offsets to them as well as to register 2.
                ctx->SetS32(30, unchecked((int)(5242880)));
                if (!branchCond20142)
                {
                    ctx->SetS32(23, unchecked((int)(5242880)));
                    ctx->SetS32(22, unchecked((int)(5242880)));
                    ctx->SetS32(21, unchecked((int)(5242880)));
                    ctx->SetS32(20, unchecked((int)(5242880)));
                    ctx->SetS32(19, unchecked((int)(5242880)));
                    // Each node holds at offset 24 a pointer to an entry record, and the loop
                    // reads that record through register 17.
                    ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
                    while (true)
                    {
                        // The flag records whether the entry passed all eight tests, so exactly
                        // one of the two closing calls to sub_003D7090 runs for each node.
                        bool handledEntry = false;
                        ctx->SetS32(2, unchecked((int)(5242880)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + 9728)));
                        // Register 16 points 32 bytes into the entry record. The same pointer goes
                        // to every sub_0047DE90 call and to the closing call to sub_003D7090.
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(17) + 32)));
                        ctx->SetU64(31, 0x00419214u);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_0047DE90(ctx, ram);
                        // A zero result from any of the eight calls ends the chain for this entry,
                        // leaving the flag false. For example, a zero on the third test skips the
                        // remaining five.
                        bool branchCond27077 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, unchecked((int)(5242880)));
                        if (!branchCond27077)
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x00419228u);
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + 9736)));
                            sub_0047DE90(ctx, ram);
                            bool branchCond25767 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, unchecked((int)(5242880)));
                            if (!branchCond25767)
                            {
                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 0x0041923Cu);
                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + 9744)));
                                sub_0047DE90(ctx, ram);
                                bool branchCond11450 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(4, unchecked((int)(5242880)));
                                if (!branchCond11450)
                                {
                                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                    ctx->SetU64(31, 0x00419250u);
                                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(30) + 9752)));
                                    sub_0047DE90(ctx, ram);
                                    bool branchCond3887 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetS32(4, unchecked((int)(5242880)));
                                    if (!branchCond3887)
                                    {
                                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                        ctx->SetU64(31, 0x00419264u);
                                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(23) + 9760)));
                                        sub_0047DE90(ctx, ram);
                                        bool branchCond3883 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(4, unchecked((int)(5242880)));
                                        if (!branchCond3883)
                                        {
                                            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                            ctx->SetU64(31, 0x00419278u);
                                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(22) + 9768)));
                                            sub_0047DE90(ctx, ram);
                                            bool branchCond3909 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetS32(4, unchecked((int)(5242880)));
                                            if (!branchCond3909)
                                            {
                                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                                ctx->SetU64(31, 0x0041928Cu);
                                                ctx->SetS32(5, unchecked((int)(ctx->GetS32(21) + 9784)));
                                                sub_0047DE90(ctx, ram);
                                                bool branchCond3726 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetS32(4, unchecked((int)(5242880)));
                                                if (!branchCond3726)
                                                {
                                                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                                    ctx->SetU64(31, 0x004192A0u);
                                                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(20) + 9800)));
                                                    sub_0047DE90(ctx, ram);
                                                    bool branchCond27022 = ctx->GetU64(2) == ctx->GetU64(0);
                                                    ctx->SetS32(4, unchecked((int)(5242880)));
                                                    if (!branchCond27022)
                                                    {
                                                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                                        ctx->SetU64(31, 0x004192B4u);
                                                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(19) + 9808)));
                                                        sub_0047DE90(ctx, ram);
                                                        bool branchCond12153 = ctx->GetU64(2) == ctx->GetU64(0);
                                                        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 80))));
                                                        if (!branchCond12153)
                                                        {
                                                            handledEntry = true;
                                                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                                            // Register 6 is the word at the entry record plus
                                                            // 64, and register 5 is the record itself.
                                                            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17)))));
                                                            // The object's word at offset 40 points to a table.
                                                            // At that table's offset 32 is a signed 16-bit
                                                            // adjustment, and at offset 36 is a function
                                                            // address.
                                                            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 40))));
                                                            ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) + 64)));
                                                            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 32)))));
                                                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 36))));
                                                            uint returnTarget31773 = ctx->GetU32(2);
                                                            ctx->SetU64(31, 0x004192DCu);
                                                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(7) + ctx->GetS32(4))));
                                                            RuntimeDispatcher.CallIndirect(returnTarget31773, ctx, ram);
                                                            ctx->SetS32(4, unchecked((int)(5242880)));
                                                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                                            ctx->SetU64(31, 0x004192ECu);
                                                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 9824)));
                                                            sub_003D7090(ctx, ram);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (!handledEntry)
                        {
                            // Entries that failed any test get this call instead, with the same
                            // register 16 pointer but base plus 9856 rather than 9824.
                            ctx->SetS32(4, unchecked((int)(5242880)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x00419304u);
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 9856)));
                            sub_003D7090(ctx, ram);
                        }
                        // The word at node offset 16 links to the next node. A zero link ends the
                        // walk, and otherwise register 17 is reloaded from the new node's offset
                        // 24.
                        ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16))));
                        if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24))));
                    }
                }
                ctx->SetS32(2, unchecked((int)(5439488)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 80)));
                ctx->SetU64(31, 0x00419320u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(2) + 4528)));
                sub_003DA0A8(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            }
            else
            {
                ctx->SetS32(4, unchecked((int)(5242880)));
                ctx->SetU64(31, 0x00419334u);
                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + 9896)));
                sub_003D7090(ctx, ram);
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29)))));
            }
            // Both branches meet here to pass slot 0 and its word to sub_003DE4A8, the last slot
            // set up above to be released.
            ctx->SetU64(31, 0x00419340u);
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003DE4A8(ctx, ram);
        }
        // The restore offsets must match the saves in the prologue exactly, or the caller would
        // get back wrong values in its registers.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 256)));
        // The return goes through the dispatcher with the restored register 31, which is the
        // address the caller stored before calling in.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
