/*
 * Routines that run against an emulated register file (ctx) and a flat memory image (ram),
 * following the platform's calling convention: arguments arrive in registers 4 to 7, results leave
 * in register 2, register 29 is the stack pointer and register 31 holds the address that OnReturn
 * resumes at. Each routine first lets RuntimeDispatcher.CheckEntry decide whether its body runs;
 * most then save the registers they reuse in a stack frame and restore them before returning.
 * Several make calls through object tables that pair a signed 16-bit offset, added to the object
 * pointer, with a target address passed to CallIndirect. sub_00195EA0 and sub_00195FE8 share a
 * pointer list kept 163840 bytes past a context pointer: the first appends nodes and tracks a
 * count and a peak, and the second walks that list backwards, clearing selected entries.
 */
namespace Castaway.Generated;

using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

public static partial class RecompiledFunctions {
    /// <summary>Recompiled from sub_00195CA0.</summary>
    public static unsafe void sub_00195CA0(CpuContext* ctx, byte* ram) {
        // When the dispatcher claims this entry address, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x195CA0u, ctx, ram)) return;
        // Register 2 is set to 1, so the same value is both stored and returned.
        ctx->SetS32(2, 1);
        // Stores the 32-bit value 1 at offset 948 of the object passed in register 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 948u, ctx->GetU32(2));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195CB0.</summary>
    public static unsafe void sub_00195CB0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195CB0u, ctx, ram)) return;
        // Opens a 48-byte frame: the return address goes at sp+0, and registers 17 and 16 at sp+16
        // and sp+32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // Adding register 0, which reads as zero, is a plain copy; register 17 keeps the object
        // pointer across the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        {
            var tmp_addr = (uint)(ctx->GetU32(17) + 72u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
        }
        // The word at offset 72 is released through sub_004525B8 only when it is nonzero, and the
        // field is then cleared to 0.
        if (ctx->GetU64(4) == ctx->GetU64(0)) {
            {
                var tmp_addr = (uint)(ctx->GetU32(17) + 68u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
            }
        } else  {
            // Register 31 is loaded with the resume address before each direct call, and OnReturn
            // later uses it to continue.
            ctx->SetU64(31, 1662168ul);
            sub_004525B8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 72u, ctx->GetU32(0));
            {
                var tmp_addr = (uint)(ctx->GetU32(17) + 68u);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
            }
        }
        // The count at offset 68 is tested as a sign-extended value, so both zero and negative
        // counts skip the loop.
        bool isEmpty = ctx->GetS64(2) <= 0L;
        // Register 16 starts at 0 and serves as the entry index.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isEmpty) {
            {
                var tmp_addr = (uint)(ctx->GetU32(17) + 64u);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
            }
            // Runs like a do-while, because the test above has already shown the count to be at
            // least 1; the index is compared after each call.
            while (true) {
                // Entries are 16 bytes wide. For example, index 2 gives base+32, and the word
                // passed on is the one at base+36.
                ctx->SetS32(2, (int)(ctx->GetU32(16) << 4));
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetU64(31, 1662212ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                sub_004525B8(ctx, ram);
                {
                    // The count at offset 68 and the base at offset 64 are read again after every
                    // call rather than cached, so each test uses the current field values.
                    var tmp_addr = (uint)(ctx->GetU32(17) + 68u);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
                }
                // The loop stops once the post-incremented index is no longer below the count.
                // With a count of 3, indices 0, 1 and 2 are visited.
                ctx->SetU64(2, (ulong)(ctx->GetS64(16) < ctx->GetS64(2) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) {
                    break;
                }
                {
                    var tmp_addr = (uint)(ctx->GetU32(17) + 64u);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, tmp_addr));
                }
            }
        }
        ctx->SetU64(31, 1662236ul);
        // The count is cleared before the buffer at offset 64 is handed on, and sub_003BD250's
        // result in register 2 becomes the first argument to sub_003BFF60.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(0));
        sub_003BD250(ctx, ram);
        // Register 5 carries the buffer pointer from offset 64 into sub_003BFF60, and the field is
        // zeroed after that call.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64u));
        ctx->SetU64(31, 1662248ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 64u, ctx->GetU32(0));
        // Saved registers and the return address are restored in the reverse of the frame layout
        // before the frame is popped.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195D40.</summary>
    public static unsafe void sub_00195D40(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195D40u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 keeps the object pointer. The table pointer is read from the object's offset
        // 20.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
        // The table's halfword at offset 72 is sign-extended and added to the object pointer to
        // form the receiver in register 4. The word at offset 76 is the call target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 72u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 76u));
        uint firstTarget = ctx->GetU32(3);
        ctx->SetU64(31, 1662308ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // Only the second call depends on this test; the first call above has already run whatever
        // the pointer's value.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 5 holds 3 as the argument to the second call.
        ctx->SetS32(5, 3);
        if (!isNull) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u));
            // The second call uses the same table layout at offsets 64 and 68.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 64u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 68u));
            uint secondTarget = ctx->GetU32(3);
            ctx->SetU64(31, 1662336ul);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195D90.</summary>
    public static unsafe void sub_00195D90(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195D90u, ctx, ram)) return;
        // Raises the stack pointer by 64 and then runs sub_00195D98's body, so that body's 32-byte
        // frame sits 64 bytes higher than a direct call would place it.
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        sub_00195D98(ctx, ram);
    }

    /// <summary>Recompiled from sub_00195D98.</summary>
    public static unsafe void sub_00195D98(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195D98u, ctx, ram)) return;
        // Both halfwords, at register 6 and register 7, are zeroed first. The halfword at register
        // 7 stays 0 unless the lookup below succeeds.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(6), (ushort)ctx->GetU32(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(0));
        // The 32-bit sum wraps, so this large offset reaches an address below 5308416. The word
        // found there becomes register 4 for sub_001DFEA0.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408u));
        bool isNull = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 2 is set to 65530, and when the word read above is zero it stays 65530 on
        // return.
        ctx->SetU64(2, ctx->GetU64(0) | 65530ul);
        if (!isNull) {
            ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
            // Computes (65530 < value) XOR 1, which is nonzero exactly when the halfword at
            // register 6 is at most 65530. For example, 65531 skips the call.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < ctx->GetU64(5) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                ctx->SetU64(31, 1662428ul);
                sub_001DFEA0(ctx, ram);
                // A nonzero result from sub_001DFEA0 is treated as a pointer, and its halfword at
                // offset 10 is copied to the output at register 7.
                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 10u));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16), (ushort)ctx->GetU32(2));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195E00.</summary>
    public static unsafe void sub_00195E00(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195E00u, ctx, ram)) return;
        // A 16-byte frame that saves only the return address; arguments and the result in register
        // 2 pass through to and from sub_003D1760 unchanged.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1662480ul);
        sub_003D1760(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195E20.</summary>
    public static unsafe void sub_00195E20(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195E20u, ctx, ram)) return;
        // A 64-byte frame: sp+0 is a scratch word, the return address sits at sp+16, and registers
        // 17 and 16 sit at sp+32 and sp+48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1662528ul);
        // Register 4 still holds the first argument, and register 5 points the callee at the
        // scratch word.
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DE0C0(ctx, ram);
        // The word left in the scratch slot is copied to the pointer given as the second argument,
        // and the first argument is returned in register 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195E60.</summary>
    public static unsafe void sub_00195E60(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195E60u, ctx, ram)) return;
        // Same shape as sub_00195E20, but the scratch word is filled by sub_003D9D68.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(31, 1662592ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003D9D68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195EA0.</summary>
    public static unsafe void sub_00195EA0(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195EA0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // Register 16 is the node (second argument) and register 17 the context (first argument).
        // A zero node returns at once.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        if (!isNull)  {
            // 6029312 + (-32560) = 5996752 is passed as the second argument to sub_003DE010, whose
            // result chooses between the two branches.
            ctx->SetS32(5, 6029312);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1662668ul);
            ctx->SetS32(5, ctx->GetS32(5) + -32560);
            sub_003DE010(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 116u));
                ctx->SetS32(2, -65536);
                // -65536 OR 65407 builds the mask 0xFFFFFF7F, so the AND clears only bit 7 (value
                // 128) of the flags at offset 116, while offset 80 is zeroed.
                ctx->SetU64(2, ctx->GetU64(2) | 65407ul);
                ctx->SetS32(3, 131072);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(4));
                // 131072 OR 32768 = 163840, so register 4 becomes context + 163840, the base of
                // the list: its count is at +22140, its peak at +22156 and its slots start at
                // +13948.
                ctx->SetU64(3, ctx->GetU64(3) | 32768ul);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(3));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140u));
                // The slot address is base + count*4 + 13948. For example, a count of 2 stores the
                // node at base+13956, and the count becomes 3.
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
                ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 13948u, ctx->GetU32(16));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22140u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 22156u));
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                // Register 2 is 1 when the stored peak is below the new count. In that case the
                // peak is raised to the new count, so it records the largest count reached.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(3) ? 1 : 0));
                bool withinPeak = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22140u, ctx->GetU32(3));
                if (!withinPeak) {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 22156u, ctx->GetU32(3));
                }
            } else  {
                // A nonzero result makes the routine recurse first into the child nodes at offsets
                // 32 and 36, passing the same context.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetU64(31, 1662688ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00195EA0(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
                ctx->SetU64(31, 1662700ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00195EA0(ctx, ram);
                // After both children, the node's own table entry at offsets 8 and 12 is called
                // with the adjusted node pointer, so each node is handled after its subtrees.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                uint callTarget = ctx->GetU32(3);
                ctx->SetU64(31, 1662720ul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195F68.</summary>
    public static unsafe void sub_00195F68(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195F68u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 5 points at the scratch word at sp+0, and register 6 holds 4 for the first
        // table call.
        ctx->SetS32(6, 4);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // The table is reached through the object's offset 40. Its halfword at 24 adjusts the
        // receiver, and its word at 28 is the target; it is read again before the second call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1662872ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // OR-ing 4, and later 8, into the stack pointer selects the scratch words at sp+4 and
        // sp+8, assuming the frame is 16-byte aligned.
        ctx->SetU64(5, ctx->GetU64(29) | 4ul);
        ctx->SetU64(31, 1662884ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003D9D68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
        ctx->SetU64(5, ctx->GetU64(29) | 8ul);
        // The word that sub_003D9D68 left at sp+4 is taken before the second table call and
        // returned in register 2 at the end.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
        ctx->SetS32(6, 4);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 1662916ul);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>Recompiled from sub_00195FE8.</summary>
    public static unsafe void sub_00195FE8(CpuContext* ctx, byte* ram) {
        if (RuntimeDispatcher.CheckEntry(0x195FE8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // 131072 OR 32768 = 163840 is added to the context pointer in register 4 to reach the list
        // count at +22140.
        ctx->SetS32(2, 131072);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(2, ctx->GetU64(2) | 32768ul);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 22140u));
        // The walk starts at index count-1. A count of 0 gives -1, and the loop is skipped.
        ctx->SetS32(17, ctx->GetS32(3) + -1);
        bool isEmpty = ctx->GetS64(17) < 0L;
        ctx->SetS32(2, 131072);
        if (!isEmpty)  {
            ctx->SetS32(3, (int)(ctx->GetU32(17) << 2));
            // 131072 OR 46716 = 177788, which equals 163840 + 13948, the start of the slot array.
            // Register 16 points at the last used slot.
            ctx->SetU64(2, ctx->GetU64(2) | 46716ul);
            // The flags at offset 116 are masked with 24576, which keeps bits 0x4000 and 0x2000.
            // Only a node where exactly 0x2000 is set is processed.
            ctx->SetS32(18, 8192);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(4));
            while (true) {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 116u));
                ctx->SetU64(2, ctx->GetU64(2) & 24576ul);
                if (ctx->GetU64(2) != ctx->GetU64(18))  {
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                } else {
                    // For a matching node, the table entry at offsets 8 and 12 of the node's first
                    // word is called with the adjusted pointer, and its slot is then zeroed. The
                    // count at +22140 is left unchanged.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                    uint callTarget = ctx->GetU32(3);
                    ctx->SetU64(31, 1663064ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                    ctx->SetS32(17, ctx->GetS32(17) + -1);
                }
                // Walks slots from high to low. For example, a count of 3 visits indices 2, 1 and
                // 0, stepping register 16 back 4 bytes each time.
                bool hasMore = ctx->GetS64(17) >= 0L;
                ctx->SetS32(16, ctx->GetS32(16) + -4);
                if (!hasMore) {
                    break;
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
