/*
 * Three routines that work on linked nodes in guest RAM through a shared CpuContext, using
 * register 0 as zero, 29 as the stack pointer, 31 as the return address, 4 to 9 for arguments and
 * 2 for the result. In the nodes they handle, +0 and +4 are child links, +8 is a parent link, +12
 * is a byte and +16 is a 32-bit key. The tree header has a sentinel address at +4, a boundary node
 * at +8, the starting node at +12 and a counter at +20. sub_00243748 searches the header's tree
 * for a key and, when the key is absent, calls sub_00243658 to build and link a new node, while
 * sub_00243518 deep-copies a subtree. Each routine saves the callee-saved registers it uses in its
 * own stack frame, reloads them from the same slots, and leaves through RuntimeDispatcher.OnReturn
 * with the restored register 31.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_00243518 @ 0x00243518
        public static unsafe void sub_00243518(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true for this entry address, the whole
            // body is skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x00243518u, ctx, ram))
            {
                return;
            }

            // Opens a 128-byte frame: registers 16 to 22 are saved as 128-bit values at offsets 16
            // to 112 and register 31 at offset 0, and all of them are reloaded from those slots
            // before returning.
            ctx->SetS32(29, ctx->GetS32(29) - 128);
            ctx->SetS32(8, 0x4C0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            // Adding register 0 makes a plain copy, so register 7 is cleared and the source node
            // pointer moves from register 5 into 17.
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetS32(5, 0x4C0000);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            // Register 18 holds the parent to record in the copied root's +8 field, taken from
            // argument register 6.
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            // Register 20 keeps the incoming register 4 only so it can be passed unchanged into
            // each recursive call.
            ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
            // Registers 22 and 21 keep the unadjusted base value, so the loop can rebuild the same
            // register 5 and 8 arguments for every later call.
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(21, ctx->GetU64(8) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) - 30096);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetS32(4, 24);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(8, ctx->GetS32(8) - 30088);
            // Register 31 is set to the address after the call so the callee's OnReturn resumes
            // here, and the pointer it leaves in register 2 becomes the copy, kept in register 19.
            ctx->SetU64(31, 0x00243574ul);
            ctx->SetS32(9, 209);
            sub_003C0748(ctx, ram);

            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // The left/right load pair reads the 8 bytes at +16 to +23 of the source whatever
            // their alignment, and the store pair writes them to the same offsets in the copy.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 23u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 16u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(19) + 23u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(19) + 16u);
            // The copy starts with both links cleared and +8 set to the given parent, and the byte
            // at +12 is copied as is.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8u, ctx->GetU32(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, ctx->GetU32(0));
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 12u));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 12u, (byte)ctx->GetU32(2));
            // The subtree under +0 is copied by recursion: register 5 carries that child and
            // register 6 the new node as its parent, and the returned copy goes into the new
            // node's +0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002435B0ul);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_00243518(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(2));
            }

            // The chain reached through +4 is walked in a loop instead, with register 18 holding
            // the previous copy, which becomes each new copy's parent. Example: if the source root
            // R links to B and B links to C, the copies get R'.+4 = B' with B'.+8 = R', and B'.+4
            // = C' with C'.+8 = B'.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetU64(18, ctx->GetU64(19) + ctx->GetU64(0));
            while (ctx->GetU64(17) != ctx->GetU64(0))
            {
                // The arguments are rebuilt from registers 22 and 21 because the call and the
                // recursion may overwrite registers 4 to 9.
                ctx->SetS32(5, ctx->GetS32(22) - 30096);
                ctx->SetS32(4, 24);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(8, ctx->GetS32(21) - 30088);
                ctx->SetU64(31, 0x002435DCul);
                ctx->SetS32(9, 209);
                sub_003C0748(ctx, ram);

                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 23u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 16u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 16u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(18));
                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 12u));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 12u, (byte)ctx->GetU32(2));
                // The finished copy is hooked onto the previous copy's +4 link, replacing the zero
                // written when that copy was made.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(16));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x0024361Cul);
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00243518(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }

                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
            }

            // The root of the copied subtree is returned in register 2.
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00243658 @ 0x00243658
        public static unsafe void sub_00243658(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00243658u, ctx, ram))
            {
                return;
            }

            // Opens a 128-byte frame saving registers 16 to 22 and 31. The arguments are kept
            // across calls: register 21 holds the output slot from 4, 20 the header from 5, 19 the
            // position node from 6 and 17 the value pointer from 7.
            ctx->SetS32(29, ctx->GetS32(29) - 128);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));

            // Register 18 always ends as the header address plus 4. Register 22 ends as 1 only
            // when register 8 is zero, the position is not that header+4 address and the value's
            // key is not below the position's key at +16; otherwise it is 0.
            bool useDefaultSide = true;
            if (ctx->GetU64(8) == ctx->GetU64(0))
            {
                ctx->SetS32(18, ctx->GetS32(20) + 4);
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(19) == ctx->GetU64(18))
                {
                    useDefaultSide = false;
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                    // Both words were sign-extended to 64 bits, which keeps their unsigned 32-bit
                    // order, so this is an unsigned key test: a key of 1 against 0xFFFFFFFF gives
                    // 1.
                    ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                    // Register 22 is set to 1 before the test, so it keeps that value only when
                    // the key is not below the position's key.
                    ctx->SetS32(22, 1);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        useDefaultSide = false;
                    }
                }
            }

            // This is reached when register 8 was nonzero, or when the key compared below the
            // position's key, and it resets register 22 to 0.
            if (useDefaultSide)
            {
                ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(18, ctx->GetS32(20) + 4);
            }

            ctx->SetS32(5, 0x4C0000);
            ctx->SetS32(8, 0x4C0000);
            ctx->SetS32(8, ctx->GetS32(8) - 30088);
            ctx->SetS32(9, 209);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(5) - 30096);
            ctx->SetU64(31, 0x002436DCul);
            // The call setup matches sub_00243518's except that register 4 holds 96; the pointer
            // returned in register 2 is the new node, kept in register 16.
            ctx->SetS32(4, 96);
            sub_003C0748(ctx, ram);

            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(4, ctx->GetS32(16) + 20);
            ctx->SetU64(31, 0x002436F4ul);
            // The key word is stored at the new node's +16, and sub_00245B50 gets the new node's
            // +20 in register 4 and the value's +4 in register 5 for the data after the key.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            sub_00245B50(ctx, ram);

            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00243708ul);
            // sub_0046B658 receives the new node, the position node, header+4 and the 0/1 flag
            // from register 22 in registers 4 to 7.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0046B658(ctx, ram);

            // After linking, the word at header+20 goes up by one and the new node is written to
            // the output slot, whose address is returned in register 2; the register reloads are
            // interleaved with these steps.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u));
            ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 20u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(16));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 128);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        // sub_00243748 @ 0x00243748
        public static unsafe void sub_00243748(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00243748u, ctx, ram))
            {
                return;
            }

            // Opens a 96-byte frame saving registers 16 to 19 and 31; register 16 keeps the result
            // pair address, 17 the header and 18 the value pointer. Register 2 starts at 1, so an
            // empty tree is handled as if the key had compared below.
            ctx->SetS32(29, ctx->GetS32(29) - 96);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // The starting node comes from header+12, and register 4 starts at header+4, so an
            // empty tree leaves that address as the parent candidate.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
            ctx->SetS32(4, ctx->GetS32(17) + 4);

            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                // The descent follows +4 when the key is below a node's +16 key and +0 otherwise,
                // tracking the last node in register 4 and the last test in register 2 until it
                // meets a zero link. Example: key 5 against a root key of 9 goes to +4, then
                // against a child key of 3 goes to +0 and stops there if that link is zero,
                // leaving the child as parent with register 2 = 0.
                while (true)
                {
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul);
                    ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                    }

                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        break;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
                }
            }

            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            bool skipCompare = false;
            // If the last step went the below side and the parent equals header+8, insertion goes
            // ahead without a key check; otherwise sub_0046BE68 is called on the parent, and the
            // node it returns is checked instead.
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                if (ctx->GetU64(4) == ctx->GetU64(2))
                {
                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    skipCompare = true;
                }
                else
                {
                    ctx->SetU64(31, 0x002437CCul);
                    sub_0046BE68(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                }
            }

            bool insert = skipCompare;
            if (!skipCompare)
            {
                // A node is inserted only when the candidate's +16 key is strictly below the
                // searched key; otherwise the candidate is reported as the existing match.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetU64(2, ctx->GetU64(2) < ctx->GetU64(3) ? 1ul : 0ul);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                insert = ctx->GetU64(2) != ctx->GetU64(0);
                if (insert)
                {
                    // Register 6 is set back to the parent found by the descent, since register 4
                    // may hold sub_0046BE68's result.
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }

            if (insert)
            {
                // sub_00243658 is called with register 8 = 0, so it runs its own side test, and
                // with this frame's offset 0 as the output slot that receives the new node.
                ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x002437F8ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00243658(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(2, 1);
                // The result pair gets the new node at +0 and 1 at +4, whereas the other branch
                // stores the found node and 0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
            }

            // Register 2 returns the address of the caller's result pair.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
