/*
 * Three routines that work on a table of 46 records, each 36 bytes, starting at byte offset 220 of
 * an object passed in register 4. They run against a CPU register context and a flat RAM buffer,
 * with register 29 as the stack pointer, register 31 as the return address and register 0 read as
 * zero. sub_00416190 claims a free record by a round-robin scan that starts after the index saved
 * at offset 1876, and returns the record's address. sub_004162B8 and sub_004163A8 each take a
 * record address in register 5 and turn it back into an index. Each then fills a 36-byte block
 * obtained from sub_003C03B0 and passes it to sub_003DC718 along with the object's address plus
 * 1920. Every table step is wrapped in a virtual call before it and one after it, on the
 * sub-object at offset 88 or 112.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00416190(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the body is skipped completely, so the frame is only built
        // after this test.
        if (RuntimeDispatcher.CheckEntry(0x416190u, ctx, ram)) return;

        // The 80-byte frame saves registers 16–18 as 128-bit values at 64, 48 and 32, and the
        // return address at 16; sp+0 keeps the sub-object pointer across the first call.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // SetS32 sign-extends, and the OR with 65535 two lines down leaves all ones (-1) in
        // register 5 as the second argument of the first virtual call.
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(5) | 65535L);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        // Register 16 counts busy records passed over, and register 17 receives the claimed
        // record's address; it stays zero if nothing is free.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(18) + 88);
        // In the dispatch, the sub-object's first word points to a table. The signed halfword at
        // +16 is added to the sub-object pointer to form register 4, and the word at +20 is the
        // target. Register 31 is set so the callee returns here.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 88u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint l000416210 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004161D4u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l000416210, ctx, ram);
        // The search starts one past the last claimed index; a saved 5 gives a start of 6.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1876u));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
        // A start of 46 or more (saved 45) skips this scan and goes straight to the wrap-around
        // scan from index 0.
        ctx->SetU64(2, (ctx->GetS64(3) < 46L) ? 1UL : 0UL);
        bool atEnd = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 36);
        bool found = false;
        if (!atEnd)
        {
            // The record address is object + 220 + index*36, so index 6 gives offset 436; LO and
            // HI receive the product exactly as a hardware multiply would.
            long tmpL_004162ac = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
            ctx->LO = unchecked((ulong)(int)tmpL_004162ac);
            ctx->HI = unchecked((ulong)(int)(tmpL_004162ac >> 32));
            ctx->SetS32(2, unchecked((int)tmpL_004162ac));
            ctx->SetS32(2, ctx->GetS32(2) + 220);
            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(18));
            bool more;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                // A zero first word marks a free record, and register 3 then holds its index.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                    found = true;
                    break;
                }
                ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
                ctx->SetS32(4, ctx->GetS32(4) + 36);
                ctx->SetU64(2, (ctx->GetS64(3) < 46L) ? 1UL : 0UL);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                // This count lets the wrap-around scan stop once 46 records have been examined in
                // total.
                ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 1u));
            } while (more);
        }
        if (!found)
        {
            // The wrap scan runs only if fewer than 46 records have been checked, and it restarts
            // register 3 at 0 so it again tracks the index.
            ctx->SetU64(2, (ctx->GetS64(16) < 46L) ? 1UL : 0UL);
            bool tableDone = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            if (!tableDone)
            {
                ctx->SetS32(4, ctx->GetS32(18) + 220);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                while (true)
                {
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetS32(3, (int)((uint)ctx->GetS32(3) + 1u));
                    }
                    else
                    {
                        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
                        break;
                    }
                    ctx->SetS32(4, ctx->GetS32(4) + 36);
                    ctx->SetU64(2, (ctx->GetS64(3) < 46L) ? 1UL : 0UL);
                    // The scan has two limits, index 46 or a total count of 46. Example: start 40
                    // with records 40–45 busy leaves the count at 6, so this loop examines indices
                    // 0–39 at most, and each record is seen once.
                    bool pastEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 1u));
                    if (pastEnd) break;
                    ctx->SetU64(2, (ctx->GetS64(16) < 46L) ? 1UL : 0UL);
                    if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
            }
        }
        // With no free record nothing is written, the saved index at 1876 keeps its value, and 0
        // is returned.
        bool noSlot = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (!noSlot)
        {
            // 0x3F800000 is the IEEE 754 single-precision pattern for 1.0, stored through FPU
            // register 0 into the fields at 8, 16 and 12. Word 0 is set to 1 to mark the record
            // busy, and the index goes to +32 and to 1876 as the next starting point.
            ctx->SetS32(1, unchecked((int)0x3F800000u));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1876u, ctx->GetU32(3));
        }
        // The sub-object pointer is reloaded from sp+0 because the first call may change argument
        // registers. The closing call uses the halfword at +24 and the target at +28, with
        // register 5 holding the unadjusted sub-object.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint l0004164f0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0041629Cu);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l0004164f0, ctx, ram);
        // Register 2 returns the claimed address or zero, the saved registers and frame are
        // restored, and OnReturn continues at register 31.
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004162B8(CpuContext* ctx, byte* ram)
    {
        // The same early exit applies: a true result from CheckEntry means no frame and no side
        // effects.
        if (RuntimeDispatcher.CheckEntry(0x004162B8u, ctx, ram)) return;

        // The 112-byte frame spills register 5, the record address, to sp+0 so it survives
        // sub_003C03B0.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, unchecked((int)0x38E30000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        // 0x38E38E39 times 9 is 1 modulo 2^32, so keeping only the low word of the product divides
        // an exact multiple of 9 by 9, and the shift by 2 then finishes a division by 36. Example:
        // a record at object+292 has offset 72, the low word gives 8, and 8>>2 is index 2. Offsets
        // that are not multiples of 36 give no valid index.
        ctx->SetU64(2, ctx->GetU64(2) | 36409L);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + -220);
        ctx->SetS32(16, ctx->GetS32(16) - ctx->GetS32(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        long tmpL_004162f0 = (long)ctx->GetS32(16) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)tmpL_004162f0);
        ctx->HI = unchecked((ulong)(int)(tmpL_004162f0 >> 32));
        ctx->SetS32(16, unchecked((int)tmpL_004162f0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(4, 36);
        // Object+1920 is kept in callee-saved register 19 for both sub_003DC718 calls.
        ctx->SetS32(19, ctx->GetS32(18) + 1920);
        ctx->SetU64(31, 0x00416300u);
        ctx->SetS32(16, ctx->GetS32(16) >> 2);
        // The call receives 36 in register 4, and the address it returns in register 2 becomes the
        // block filled below.
        sub_003C03B0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(16));
        ctx->SetS32(6, ctx->GetS32(18) + 112);
        // The word at +4 is read back right after 0 was stored there and ORed with 8, so the block
        // ends with 8 at +4, the index at 0, 1 at 28, and 0 at 20 and 32.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28u, ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(5) | 65535L);
        ctx->SetU64(2, ctx->GetU64(2) | 8L);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(0));
        // Register 4 was reloaded from sp+0, so this clears field 28 of the passed table record,
        // not of the new block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28u, ctx->GetU32(0));
        // The sub-object at 112 is kept at sp+16 for the closing call; the opening call uses slot
        // +20 with -1 in register 5, as in sub_00416190.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint l00416470 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416354u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l00416470, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416364u);
        ctx->SetS32(6, 1);
        // sub_003DC718 is called twice with object+1920 in register 4 and 1 in register 6, first
        // with the new block in register 5 and then with 0.
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416374u);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        // The closing call on the sub-object at 112 uses the halfword at +24 and the target at
        // +28; register 5 is the sub-object itself.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint l00416510 = ctx->GetU32(2);
        ctx->SetU64(31, 0x0041638Cu);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l00416510, ctx, ram);
        // No return value is set explicitly; the four saved vectors and register 31 are restored
        // before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004163A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004163A8u, ctx, ram)) return;

        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, unchecked((int)0x38E30000u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) | 36409L);
        // Register 16 keeps the record address, the index is derived into register 20 as in
        // sub_004162B8, and the third argument is moved from register 6 into register 5 for the
        // test below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(16) + -220);
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        long tmpL_00416418 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)tmpL_00416418);
        ctx->HI = unchecked((ulong)(int)(tmpL_00416418 >> 32));
        ctx->SetS32(3, unchecked((int)tmpL_00416418));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // A zero third argument leaves register 19 at 0. Otherwise sub_004127D8 is called with the
        // word at 5832704+28656 in register 4, the argument in register 5 and zeros in registers 6
        // and 7, and its result becomes register 19.
        bool noArgument = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(20, ctx->GetS32(3) >> 2);
        if (noArgument)
        {
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 5832704);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28656u));
            ctx->SetU64(31, 0x00416400u);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_004127D8(ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        }
        // This virtual call goes to the object itself, using the table at word 0, the halfword at
        // +176 and the target at +180, and passes the record address in register 5 before any
        // block exists.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(17, ctx->GetS32(18) + 1920);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
        uint l00416490 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416428u);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l00416490, ctx, ram);
        ctx->SetU64(31, 0x00416430u);
        ctx->SetS32(4, 36);
        sub_003C03B0(ctx, ram);
        // The 36-byte block receives the index at 0, register 19 at 32, and zeros at 4 and 28;
        // unlike sub_004162B8, field 28 of the table record is left as it is.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(18) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(20));
        ctx->SetS32(5, unchecked((int)0xFFFF0000u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(19));
        ctx->SetU64(5, ctx->GetU64(5) | 65535L);
        // The sub-object at 112 is saved at sp+0 for the closing call; register 5 still holds -1
        // from the OR above when the opening call is made.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 112u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        uint l004164d0 = ctx->GetU32(2);
        ctx->SetU64(31, 0x00416468u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l004164d0, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416478u);
        ctx->SetS32(6, 1);
        // The same pair of sub_003DC718 calls follows, with object+1920 held in register 17: first
        // the new block, then 0.
        sub_003DC718(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00416488u);
        ctx->SetS32(6, 1);
        sub_003DC718(ctx, ram);
        // After the closing slot +28 call, five saved vectors, including register 20, and the
        // return address are restored.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
        uint l00416510 = ctx->GetU32(2);
        ctx->SetU64(31, 0x004164A0u);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(l00416510, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
