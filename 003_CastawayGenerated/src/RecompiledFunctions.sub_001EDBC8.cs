/*
 * Fills a record addressed by register 4 from a byte descriptor addressed by register 6, with
 * register 5 as an optional context object. It saves registers in a 224-byte frame and obtains a
 * working object into frame word sp+0. It resets five slots at record offsets 44 to 60 and the
 * words at 64, 72 and 80, then fills slots from descriptor bytes, where a byte of 0 or 254 selects
 * address 4951736. Bits 1 to 3 of byte 7 may set record+64, and the low nibble of byte 5 selects a
 * handler or a fallback. The record is then reset again, and register 2 returns 1 or 0.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Works only on emulated register and RAM state. Inputs arrive in registers 4 to 8, the
        /// result leaves in register 2, and control goes back through RuntimeDispatcher.OnReturn
        /// with the saved register 31, not through the C# return. Register 0 is read as zero, so
        /// each GetU64(n) + GetU64(0) below is a plain copy of register n.
        /// </summary>
        public static unsafe void sub_001EDBC8(CpuContext* ctx, byte* ram)
        {
            // Address-table entry check
            if (RuntimeDispatcher.CheckEntry(2022344u, ctx, ram)) return;
            // Reserves 224 bytes below register 29. Offsets used below: sp+0 is the working object
            // pointer, sp+16 a 16-byte scratch area, sp+32 a word passed by address, sp+36 a word
            // filled through its address, and sp+40/sp+44 hold copies of incoming registers 7 and
            // 8. sp+48 to sp+60 hold the five slot addresses, sp+64 holds register 31, and sp+80
            // to sp+208 hold the saved 128-bit registers.
            ctx->SetS32(29, ctx->GetS32(29) + -224);
            // Registers 16 to 23 and 30 are the ones this routine overwrites. Each is reloaded
            // from the same offset just before returning, so these offsets must stay in step with
            // the loads at the end.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
            // Register 17 starts as -65536. After the OR with 65535 two steps down, its low 32
            // bits are all ones (-1), the value kept when register 5 is zero.
            ctx->SetS32(17, -65536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
            // Keeps the three incoming pointers in saved registers for the whole routine: 21 is
            // the record (from register 4), 22 the descriptor bytes (register 6) and 30 the
            // context (register 5). These three are read again after many of the calls below,
            // while argument registers are reused freely.
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
            ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(17) | 65535ul);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
            // The incoming return address is parked at sp+64 because register 31 is overwritten
            // with a link value before every call here. It is restored at the end and handed to
            // OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
            // Bit 7 of descriptor byte 7 chooses which table word is taken below. Shifting the
            // zero-extended byte right by 7 leaves 0 or 1; for example, byte 200 gives 1.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 7u));
            // Incoming registers 7 and 8 are kept at sp+40 and sp+44 because register 7 is reused.
            // They come back as registers 4 and 9 of every sub_00227200 call, and sp+44 also
            // decides the id choice in the kind 2/3 path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 44u, ctx->GetU32(8));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 7));
            // highFlagClear must be taken before register 2 is reused by the loads in the next
            // block.
            bool highFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            // sp+32 starts at zero; its address is what every sub_00227200 call receives as
            // register 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
            // With a nonzero context, register 17 comes from three loads: context+16 gives a
            // pointer, its +4 word gives a table, and that table's word at +4 (bit clear) or +8
            // (bit set) is the value. With a zero context, register 17 stays at -1.
            if (ctx->GetU64(30) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (highFlagClear ? 4u : 8u)));
            }
            // Register 31 holds the link value the callee sees, and each call below sets it first.
            // sp+0 is zeroed just before this call, so the working object slot starts empty.
            ctx->SetU64(31, 2022484ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            sub_0025CB68(ctx, ram);
            // Uses the pointer sub_0025CB68 leaves in register 2. The first word at that pointer
            // is a table whose signed halfword at +40 and word at +44 form one entry. Register 18
            // becomes the returned pointer plus that halfword; for example, a halfword of -8 gives
            // the pointer minus 8. This adjusted value is the first argument of the call through
            // +44 below.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 40u));
            ctx->SetS32(16, ctx->GetS32(4) + 40);
            // sp+0 is read back after the call. Only when it holds a nonzero object is that object
            // called before the working object is requested.
            bool noOwner = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(2) + ctx->GetS32(3));
            if (!noOwner)
            {
                // Calls the object at sp+0 through its table entry at +24/+28. The signed halfword
                // at +24 is added to the object pointer to form register 4, and the word at +28 is
                // the target. The end of the routine uses the same pattern on sp+0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint ownerTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2022528ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ownerTarget, ctx, ram);
                // sp+0 is cleared after that call, so the request below starts from an empty slot.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            }
            // Calls the +44 entry of the table found above. Register 4 is the adjusted pointer,
            // register 5 a constant built by OR, register 6 the register 17 value from the start,
            // and register 7 the address sp+0, from which the callee's result is read next.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetS32(5, 1807941632);
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            uint createTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2022560ul);
            ctx->SetU64(5, ctx->GetU64(5) | 31685ul);
            RuntimeDispatcher.CallIndirect(createTarget, ctx, ram);
            // Stores the five slot addresses, record+44, +48, +52, +56 and +60, at sp+48 to sp+60.
            // Register 23 also keeps record+52, the slot the handlers below fill.
            ctx->SetS32(16, ctx->GetS32(21) + 44);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(16));
            // Register 5 takes the old register 17 value before register 17 is overwritten with
            // record+48 two lines later, so this order must hold.
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(17, ctx->GetS32(21) + 48);
            ctx->SetS32(19, ctx->GetS32(21) + 56);
            ctx->SetS32(6, 301);
            // Calls the working object at sp+0 through its table entry at +240/+244. The signed
            // halfword is added to the object pointer and the word is the target, with registers 5
            // and 6 carrying the register 17 value and 301.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
            ctx->SetS32(20, ctx->GetS32(21) + 60);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetU32(17));
            ctx->SetS32(18, ctx->GetS32(21) + 52);
            ctx->SetU64(23, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 240u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 244u));
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            uint setupTarget = ctx->GetU32(2);
            ctx->SetU64(31, 2022628ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetU32(19));
            RuntimeDispatcher.CallIndirect(setupTarget, ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022640ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60u, ctx->GetU32(20));
            // Runs the same three calls on each of the five slots in turn. First sub_00261588 on
            // the scratch at sp+16, then sub_0025EB10 with the slot as register 4 and the scratch
            // as register 5, then sub_00261698 on the scratch with 2.
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022652ul);
            // The slot goes in register 4 and the scratch in register 5 for sub_0025EB10, the
            // reverse of how the scratch is passed to the other two calls.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022664ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2022672ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022684ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022696ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2022704ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022716ul);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022728ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2022736ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022748ul);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022760ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2022768ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022780ul);
            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2022792ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            // Each of the words at record+64, +80 and +72 that is nonzero is passed to
            // sub_004525B8 and then set to zero, so later code can treat zero as empty for each of
            // them.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2022812ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2022836ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 80u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 72u));
            bool noThirdBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 2 is -1 whichever way the +72 test goes, and it is the value written to
            // record+24 below.
            ctx->SetS32(2, -1);
            if (!noThirdBuffer)
            {
                ctx->SetU64(31, 2022860ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 72u, ctx->GetU32(0));
                ctx->SetS32(2, -1);
            }
            // Resets the halfwords at record+88 and +90 to zero and record+24 to -1. The path
            // below rewrites +88 and +90 only when it also stores a nonzero word at +64.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 88u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 90u, (ushort)ctx->GetU32(0));

            // Fills the slot at record+44 from descriptor byte 2. Because the byte is
            // zero-extended, the <= 0 test only matches 0. Both 0 and 254 take the default branch,
            // and any other value is looked up.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 2u));
            bool firstUsesDefault = ctx->GetS64(5) <= 0L;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!firstUsesDefault)
            {
                ctx->SetS32(2, 254);
                firstUsesDefault = ctx->GetU64(5) == ctx->GetU64(2);
            }
            if (firstUsesDefault)
            {
                // Default: sub_00261A70 receives the slot in register 4 and the address 4951736
                // (4980736 - 29000) in register 5.
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(31, 2022920ul);
                ctx->SetS32(5, ctx->GetS32(5) + -29000);
                sub_00261A70(ctx, ram);
            }
            else
            {
                // Calls the object at sp+0 through its table entry at +136/+140, with the
                // descriptor byte still in register 5. The result in register 2 is kept in
                // register 16.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                uint firstLookup = ctx->GetU32(2);
                ctx->SetU64(31, 2022944ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(firstLookup, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                // The lookup result is used only if it is nonzero, its first word is nonzero, and
                // sub_003DEE90 given that word returns nonzero. Only then does that word go to
                // sub_00261A70 with the slot. Otherwise the slot keeps what the reset left, with
                // no fallback to 4951736.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    ctx->SetU64(31, 2022988ul);
                    // sub_003DEE90 receives the first word of the lookup result in register 4, and
                    // only its register 2 result is tested.
                    sub_003DEE90(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        ctx->SetU64(31, 2023016ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        sub_00261A70(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, 2023024ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            // If sub_00261F98 returns nonzero for the slot, sub_00227200 receives saved register
            // 7, the slot, the context, zero, sp+32 and saved register 8 in registers 4 to 9.
            // Register 4 is loaded before the test, so both branches see the same value.
            sub_00261F98(ctx, ram);
            bool firstEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            if (!firstEmpty)
            {
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                ctx->SetU64(31, 2023056ul);
                ctx->SetS32(8, ctx->GetS32(29) + 32);
                sub_00227200(ctx, ram);
            }

            // Same pattern for the slot at record+48, driven by descriptor byte 6, using sp+52
            // where the first block used sp+48.
            ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 6u));
            bool secondUsesDefault = ctx->GetS64(5) <= 0L;
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!secondUsesDefault)
            {
                ctx->SetS32(2, 254);
                secondUsesDefault = ctx->GetU64(5) == ctx->GetU64(2);
            }
            if (secondUsesDefault)
            {
                ctx->SetS32(5, 4980736);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetU64(31, 2023096ul);
                ctx->SetS32(5, ctx->GetS32(5) + -29000);
                sub_00261A70(ctx, ram);
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                uint secondLookup = ctx->GetU32(2);
                ctx->SetU64(31, 2023120ul);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(secondLookup, ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                }
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (ctx->GetU64(16) != ctx->GetU64(0))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    }
                    ctx->SetU64(31, 2023164ul);
                    sub_003DEE90(ctx, ram);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        if (ctx->GetU64(16) != ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                        }
                        ctx->SetU64(31, 2023192ul);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        sub_00261A70(ctx, ram);
                    }
                }
            }
            ctx->SetU64(31, 2023200ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            sub_00261F98(ctx, ram);
            bool secondEmpty = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            if (!secondEmpty)
            {
                ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                ctx->SetU64(31, 2023232ul);
                ctx->SetS32(8, ctx->GetS32(29) + 32);
                sub_00227200(ctx, ram);
            }

            // Takes bits 1 to 3 of descriptor byte 7 as a kind from 0 to 7; for example, byte 13
            // (binary 1101) gives 6. Kinds 1 and 0 skip this section. The others may produce a
            // word at sp+36 and two halfwords for record+64, +88 and +90.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 7u));
            ctx->SetS32(18, 1);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
            ctx->SetU64(3, ctx->GetU64(2) & 7ul);
            if (ctx->GetU64(3) != ctx->GetU64(18))
            {
                // Registers 19 and 20 default to 64 and are replaced only by a kind 4 table entry.
                // Descriptor byte 1, in register 16, is the index in both kind branches, and sp+36
                // is zeroed so an empty result stores nothing.
                bool noIcon = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(19, 64);
                if (!noIcon)
                {
                    ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 1u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
                    ctx->SetS32(2, 4);
                    bool tableIcon = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetS32(20, 64);
                    if (tableIcon)
                    {
                        // Kind 4: sub_00455030 receives the word at 5328584 (5308416+20168) and
                        // the address 4952304 (4980736-28432). Its result, in register 3, is the
                        // table. A zero result leaves register 2 at the zero read from sp+36, so
                        // nothing is stored.
                        ctx->SetS32(2, 5308416);
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20168u));
                        ctx->SetU64(31, 2023304ul);
                        ctx->SetS32(5, ctx->GetS32(5) + -28432);
                        sub_00455030(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        bool noTable = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                        // The table's +4 word points to a word holding an array address. The entry
                        // count sits in the word 4 bytes before the array (4294967292 wraps to
                        // -4), and a zero array address counts as 0 entries. The entry is read
                        // unless the count is less than the index.
                        if (!noTable && ctx->GetS64(16) >= 0L)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
                            }
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(16) ? 1ul : 0ul);
                            bool outOfRange = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            if (!outOfRange)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                                ctx->SetS32(4, 5832704);
                                // Entries are 8 bytes, so the index is shifted left by 3; for
                                // example, index 3 gives offset 24. The entry's first word goes to
                                // sub_004127D8 with address 5826320 (5832704-6384) and zeros in
                                // registers 6 and 7.
                                ctx->SetS32(3, (int)(ctx->GetU32(16) << 3));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(4, ctx->GetS32(4) + -6384);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(3));
                                ctx->SetU64(31, 2023396ul);
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                // The result of sub_004127D8 is stored at sp+36. The entry's
                                // signed halfwords at +4 and +6 become registers 19 and 20, later
                                // written to record+88 and +90.
                                sub_004127D8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(2));
                                ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 6u));
                                ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                            }
                        }
                    }
                    else
                    {
                        // Other kinds: register 17 starts at zero and is filled only when the
                        // index is non-negative and below the byte at context+6.
                        bool negativeIndex = ctx->GetS64(16) < 0L;
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!negativeIndex)
                        {
                            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 6u));
                            ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(2) ? 1ul : 0ul);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(31, 2023444ul);
                                ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                                // sub_001E38D0 receives the context, and its result is read as an
                                // array of signed halfwords. The index is doubled into a byte
                                // offset; for example, index 5 reads the halfword at +10, which
                                // becomes the id in register 5.
                                sub_001E38D0(ctx, ram);
                                ctx->SetS32(3, (int)(ctx->GetU32(16) << 1));
                                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 7u));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                                // The kind is recomputed from descriptor byte 7 because registers
                                // 3 and 4 were reused by the call, giving the same bits 1 to 3
                                // value as before.
                                ctx->SetS32(4, (int)(ctx->GetU32(4) >> 1));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                                ctx->SetS32(2, 2);
                                ctx->SetU64(4, ctx->GetU64(4) & 7ul);
                                bool kindTwo = ctx->GetU64(4) == ctx->GetU64(2);
                                // When saved register 8 at sp+44 is nonzero, the id is replaced by
                                // register 18, which holds 1 here.
                                if (ctx->GetU64(3) != 0ul)
                                {
                                    ctx->SetU64(5, ctx->GetU64(18));
                                }
                                // Kind 2 passes the word at 5285548 (5308416 plus 4294944428,
                                // which wraps to -22868) and the id to sub_00251578. A nonzero
                                // result supplies its +12 word to register 17.
                                if (kindTwo)
                                {
                                    ctx->SetS32(2, 5308416);
                                    ctx->SetU64(31, 2023496ul);
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944428u));
                                    sub_00251578(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
                                    }
                                    ctx->SetS32(4, 5832704);
                                    ctx->SetS32(5, -113377280);
                                    ctx->SetS32(4, ctx->GetS32(4) + -6384);
                                    ctx->SetU64(31, 2023524ul);
                                    ctx->SetU64(5, ctx->GetU64(5) | 50924ul);
                                    // sub_004128A0 is called with address 5826320 and a constant
                                    // built by OR, whether or not kind 2 found a word.
                                    sub_004128A0(ctx, ram);
                                }
                                else
                                {
                                    // Kind 3 passes the word at 5285508 (5308416-22908) to
                                    // sub_00255750 and takes the result's +236 word. Kinds other
                                    // than 2 and 3 leave register 17 at zero.
                                    ctx->SetS32(2, 3);
                                    bool kindThree = ctx->GetU64(4) == ctx->GetU64(2);
                                    ctx->SetS32(2, 5308416);
                                    if (kindThree)
                                    {
                                        ctx->SetU64(31, 2023552ul);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
                                        sub_00255750(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                                        }
                                    }
                                }
                            }
                        }
                        // A nonzero register 17 is passed to sub_0019E6C0 with sp+36 as its output
                        // address. The word then read from sp+36 decides the store below.
                        bool noIconSource = ctx->GetU64(17) == ctx->GetU64(0);
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!noIconSource)
                        {
                            ctx->SetU64(31, 2023576ul);
                            ctx->SetS32(5, ctx->GetS32(29) + 36);
                            sub_0019E6C0(ctx, ram);
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
                    }
                    // Only a nonzero word is stored. It goes to record+64, with registers 19 and
                    // 20 as the halfwords at +88 and +90; these are 64 and 64 unless a kind 4
                    // entry supplied them.
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64u, ctx->GetU32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 88u, (ushort)ctx->GetU32(19));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 90u, (ushort)ctx->GetU32(20));
                    }
                }
            }
            // Dispatch on the low nibble of descriptor byte 5. Values 0 to 5 read a target from
            // the 4-byte table at 4952416 (4980736-28320); for example, mode 3 reads the word at
            // 4952428. Values 6 to 15 take the else branch at the end.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 5u));

            ctx->SetU64(4, ctx->GetU64(2) & 15ul);
            ctx->SetU64(3, ctx->GetU64(4) < 6ul ? 1ul : 0ul);
            bool modeOutOfTable = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 4980736);
            if (!modeOutOfTable)
            {
                ctx->SetS32(3, (int)(ctx->GetU32(4) << 2));
                ctx->SetS32(2, ctx->GetS32(2) + -28320);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint modeTarget = ctx->GetU32(4);
                // The switch compares the target stored in the table with the three addresses
                // handled inline here.
                switch (modeTarget)
                {
                    // First handler: the word at record+64 is moved to record+80, and +64 is
                    // cleared.
                    case 2023644:
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64u));
                        ctx->SetS32(5, 3);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 80u, ctx->GetU32(3));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 5u));
                        ctx->SetU64(3, ctx->GetU64(2) & 15ul);
                        // Register 5 holds 3 here. It is both the comparison value for mode 3 and
                        // the count written when byte 0 is not 254.
                        bool styleThree = ctx->GetU64(3) == ctx->GetU64(5);
                        ctx->SetS32(2, 4);
                        // record+0 becomes a line count: 1 for mode 3, 2 for mode 4, otherwise 1.
                        // That count is raised to 2 if descriptor byte 4 is not 254, and then to 3
                        // if byte 0 is also not 254. For example, mode 5 with byte 4 of 10 and
                        // byte 0 of 254 gives 2.
                        if (styleThree)
                        {
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                        }
                        else
                        {
                            bool styleFour = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(3, 1);
                            if (styleFour)
                            {
                                ctx->SetS32(2, 2);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                            }
                            else
                            {
                                ctx->SetS32(4, 254);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 4u));
                                bool secondUnset = ctx->GetU64(2) == ctx->GetU64(4);
                                ctx->SetS32(2, 2);
                                if (!secondUnset)
                                {
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22)));
                                    if (ctx->GetU64(3) != ctx->GetU64(4))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(5));
                                    }
                                }
                            }
                        }
                        // Chooses the address passed to sub_0034A810: 4952344 when the count is 1,
                        // else 4952320. Register 19 keeps 4952328 for the second line.
                        ctx->SetS32(2, 4980736);
                        ctx->SetS32(5, 4980736);
                        ctx->SetS32(19, ctx->GetS32(2) + -28408);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetS32(2, 1);
                        bool singleLine = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(5, ctx->GetS32(5) + -28416);
                        if (singleLine)
                        {
                            ctx->SetS32(2, 4980736);
                            ctx->SetS32(5, ctx->GetS32(2) + -28392);
                        }
                        // sub_0034A810 receives 5328176 (5308416+19760), the chosen address and
                        // zero. A nonzero result's first word becomes register 17, the fallback
                        // source for the record+52 slot, and descriptor byte 3 goes to register 16
                        // as the index.
                        ctx->SetS32(4, 5308416);
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 3u));
                        ctx->SetS32(4, ctx->GetS32(4) + 19760);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 2023808ul);
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0034A810(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        }
                        // For the slot at record+52 (register 23), byte 3 of 0 uses register 17 if
                        // it is nonzero, else 4951736. Byte 3 of 254 uses 4951736. Any other byte
                        // goes through the object's +136/+140 lookup; if that gives no usable
                        // word, register 17 is used if nonzero, and otherwise the slot is left as
                        // it is.
                        bool mainHasIndex = ctx->GetS64(16) > 0L;
                        ctx->SetS32(2, 254);
                        bool mainUsesDefault;
                        if (!mainHasIndex)
                        {
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            mainUsesDefault = ctx->GetU64(17) == ctx->GetU64(0);
                            if (!mainUsesDefault)
                            {
                                ctx->SetU64(31, 2023964ul);
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                sub_00261A70(ctx, ram);
                            }
                        }
                        else
                        {
                            mainUsesDefault = ctx->GetU64(16) == ctx->GetU64(2);
                            if (!mainUsesDefault)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                                uint mainLookup = ctx->GetU32(2);
                                ctx->SetU64(31, 2023892ul);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(mainLookup, ctx, ram);
                                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                                // mainNamed records whether the lookup chain reached sub_00261A70,
                                // so the register 17 fallback runs only when it did not.
                                bool mainNamed = false;
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(16) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    ctx->SetU64(31, 2023936ul);
                                    sub_003DEE90(ctx, ram);
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (ctx->GetU64(16) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        }
                                        ctx->SetU64(31, 2023964ul);
                                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                        sub_00261A70(ctx, ram);
                                        mainNamed = true;
                                    }
                                }
                                if (!mainNamed)
                                {
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    if (ctx->GetU64(17) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 2023988ul);
                                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                        sub_00261A70(ctx, ram);
                                    }
                                }
                            }
                        }
                        // The default write runs for byte 3 of 254, or for byte 3 of 0 with a zero
                        // register 17.
                        if (mainUsesDefault)
                        {
                            ctx->SetS32(5, 4980736);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 2023864ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -29000);
                            sub_00261A70(ctx, ram);
                        }
                        // Register 20 keeps sp+32 so the later sub_00227200 calls in this handler
                        // can pass the same address after register 8 is reused.
                        ctx->SetS32(8, ctx->GetS32(29) + 32);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                        ctx->SetU64(31, 2024020ul);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_00227200(ctx, ram);
                        // A count of 2 or more fills the slot at record+56 the same way, from
                        // descriptor byte 4 and address 4952328. A smaller count instead calls
                        // sub_0025EC88 on that slot with 0 and -1 in the low 32 bits of register
                        // 6.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetU64(2, ctx->GetS64(2) < 2L ? 1ul : 0ul);
                        bool fewerThanTwo = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                        if (!fewerThanTwo)
                        {
                            ctx->SetS32(2, 5308416);
                            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(4, ctx->GetS32(2) + 19760);
                            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 4u));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024068ul);
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0034A810(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            bool secondHasIndex = ctx->GetS64(16) > 0L;
                            ctx->SetS32(2, 254);
                            bool secondLineDefault;
                            if (!secondHasIndex)
                            {
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                secondLineDefault = ctx->GetU64(17) == ctx->GetU64(0);
                                if (!secondLineDefault)
                                {
                                    ctx->SetU64(31, 2024100ul);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00261A70(ctx, ram);
                                }
                            }
                            else
                            {
                                secondLineDefault = ctx->GetU64(16) == ctx->GetU64(2);
                                if (!secondLineDefault)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                                    uint secondLineLookup = ctx->GetU32(2);
                                    ctx->SetU64(31, 2024160ul);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(secondLineLookup, ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(16) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    bool secondLineNamed = false;
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (ctx->GetU64(16) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        }
                                        ctx->SetU64(31, 2024204ul);
                                        sub_003DEE90(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (ctx->GetU64(16) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            }
                                            ctx->SetU64(31, 2024232ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                            sub_00261A70(ctx, ram);
                                            secondLineNamed = true;
                                        }
                                    }
                                    if (!secondLineNamed)
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                        if (ctx->GetU64(17) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(31, 2024256ul);
                                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                            sub_00261A70(ctx, ram);
                                        }
                                    }
                                }
                            }
                            if (secondLineDefault)
                            {
                                ctx->SetS32(5, 4980736);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                                ctx->SetU64(31, 2024132ul);
                                ctx->SetS32(5, ctx->GetS32(5) + -29000);
                                sub_00261A70(ctx, ram);
                            }
                            // The second line goes to sub_00227200 with the same arguments as the
                            // first, apart from the slot at record+56.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            ctx->SetU64(31, 2024284ul);
                            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                            sub_00227200(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(6, -65536);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024308ul);
                            ctx->SetU64(6, ctx->GetU64(6) | 65535ul);
                            sub_0025EC88(ctx, ram);
                        }
                        // A count of 3 fills record+60 from descriptor byte 0, using address
                        // 4952336 (4980736-28400) for sub_0034A810. A smaller count gives
                        // record+60 the same sub_0025EC88 call with 0 and -1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetU64(2, ctx->GetS64(2) < 3L ? 1ul : 0ul);
                        bool fewerThanThree = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                        if (!fewerThanThree)
                        {
                            ctx->SetS32(3, 5308416);
                            ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22)));
                            ctx->SetS32(4, ctx->GetS32(3) + 19760);
                            ctx->SetS32(5, 4980736);
                            ctx->SetS32(5, ctx->GetS32(5) + -28400);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024360ul);
                            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0034A810(ctx, ram);
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            }
                            bool thirdHasIndex = ctx->GetS64(16) > 0L;
                            ctx->SetS32(2, 254);
                            bool thirdLineDefault;
                            if (!thirdHasIndex)
                            {
                                thirdLineDefault = ctx->GetU64(17) == ctx->GetU64(0);
                                if (!thirdLineDefault)
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                    ctx->SetU64(31, 2024396ul);
                                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                    sub_00261A70(ctx, ram);
                                }
                            }
                            else
                            {
                                thirdLineDefault = ctx->GetU64(16) == ctx->GetU64(2);
                                if (!thirdLineDefault)
                                {
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                                    uint thirdLineLookup = ctx->GetU32(2);
                                    ctx->SetU64(31, 2024456ul);
                                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(thirdLineLookup, ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(16) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    bool thirdLineNamed = false;
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                        if (ctx->GetU64(16) != ctx->GetU64(0))
                                        {
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        }
                                        ctx->SetU64(31, 2024500ul);
                                        sub_003DEE90(ctx, ram);
                                        if (ctx->GetU64(2) != ctx->GetU64(0))
                                        {
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                            if (ctx->GetU64(16) != ctx->GetU64(0))
                                            {
                                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                            }
                                            ctx->SetU64(31, 2024528ul);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                            sub_00261A70(ctx, ram);
                                            thirdLineNamed = true;
                                        }
                                    }
                                    if (!thirdLineNamed && ctx->GetU64(17) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                        ctx->SetU64(31, 2024556ul);
                                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_00261A70(ctx, ram);
                                    }
                                }
                            }
                            if (thirdLineDefault)
                            {
                                ctx->SetS32(5, 4980736);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                                ctx->SetU64(31, 2024428ul);
                                ctx->SetS32(5, ctx->GetS32(5) + -29000);
                                sub_00261A70(ctx, ram);
                            }
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            ctx->SetU64(8, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                            ctx->SetU64(31, 2024584ul);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_00227200(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(6, -65536);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024608ul);
                            ctx->SetU64(6, ctx->GetU64(6) | 65535ul);
                            sub_0025EC88(ctx, ram);
                        }
                        // Sets the record's status words: +4, +8 and +16 to 0, +12 to 1 when the
                        // count at +0 is below 1, and +20 to 1. The record is then passed to
                        // sub_002BB5B8.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetS64(2) < 1L ? 1ul : 0ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(0));
                        // Register 16 is set to 1 here and is copied into register 2 as the
                        // routine's result at the end.
                        ctx->SetS32(16, 1);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(2));
                        ctx->SetU64(31, 2024652ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 20u, ctx->GetU32(3));
                        sub_002BB5B8(ctx, ram);
                        break;
                    }
                    // Second handler: fills the slot at record+52 from descriptor byte 3 with the
                    // same 0/254 default and lookup chain as bytes 2 and 6, with no register 17
                    // fallback.
                    case 2024660:
                    {
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 3u));
                        bool labelUsesDefault = ctx->GetS64(5) <= 0L;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!labelUsesDefault)
                        {
                            ctx->SetS32(2, 254);
                            labelUsesDefault = ctx->GetU64(5) == ctx->GetU64(2);
                        }
                        if (labelUsesDefault)
                        {
                            ctx->SetS32(5, 4980736);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024700ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -29000);
                            sub_00261A70(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                            uint labelLookup = ctx->GetU32(2);
                            ctx->SetU64(31, 2024724ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(labelLookup, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                                ctx->SetU64(31, 2024768ul);
                                sub_003DEE90(ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(16) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    ctx->SetU64(31, 2024796ul);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    sub_00261A70(ctx, ram);
                                }
                            }
                        }
                        // record+0 becomes 1 only if sub_00261F98 returns nonzero for the slot,
                        // and only then is sub_00227200 called for it. Otherwise record+0 stays 0,
                        // which makes +12 equal 1 below.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
                        ctx->SetU64(31, 2024808ul);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_00261F98(ctx, ram);
                        bool labelEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        if (!labelEmpty)
                        {
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024840ul);
                            ctx->SetS32(8, ctx->GetS32(29) + 32);
                            sub_00227200(ctx, ram);
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        ctx->SetS32(3, 2);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                        ctx->SetU64(2, ctx->GetS64(2) < 1L ? 1ul : 0ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(0));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 5u));
                        ctx->SetU64(2, ctx->GetU64(2) & 15ul);
                        // Mode 2 also writes -1 to record+24; register 3 holds 2 for that
                        // comparison.
                        bool styleTwo = ctx->GetU64(2) == ctx->GetU64(3);
                        ctx->SetS32(2, 5308416);
                        if (styleTwo)
                        {
                            ctx->SetS32(2, -1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetU32(2));
                            ctx->SetS32(2, 5308416);
                        }
                        // When the word at 5327876 (5308416+19460) is nonzero, it is passed with
                        // the record to sub_002BBBC8. A zero word skips the call, but register 16
                        // is still 1.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
                        bool noLabelManager = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(16, 1);
                        if (!noLabelManager)
                        {
                            ctx->SetU64(31, 2024924ul);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_002BBBC8(ctx, ram);
                            ctx->SetS32(16, 1);
                        }
                        break;
                    }
                    // Third handler: the same slot fill and record+0 setting as the second
                    // handler.
                    case 2024932:
                    {
                        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(22) + 3u));
                        bool valueUsesDefault = ctx->GetS64(5) <= 0L;
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        if (!valueUsesDefault)
                        {
                            ctx->SetS32(2, 254);
                            valueUsesDefault = ctx->GetU64(5) == ctx->GetU64(2);
                        }
                        if (valueUsesDefault)
                        {
                            ctx->SetS32(5, 4980736);
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(31, 2024972ul);
                            ctx->SetS32(5, ctx->GetS32(5) + -29000);
                            sub_00261A70(ctx, ram);
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 136u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 140u));
                            uint valueLookup = ctx->GetU32(2);
                            ctx->SetU64(31, 2024996ul);
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(valueLookup, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (ctx->GetU64(16) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            }
                            if (ctx->GetU64(2) != ctx->GetU64(0))
                            {
                                ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                if (ctx->GetU64(16) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                }
                                ctx->SetU64(31, 2025040ul);
                                sub_003DEE90(ctx, ram);
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                    if (ctx->GetU64(16) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                    }
                                    ctx->SetU64(31, 2025068ul);
                                    ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                    sub_00261A70(ctx, ram);
                                }
                            }
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
                        ctx->SetU64(31, 2025080ul);
                        ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                        sub_00261F98(ctx, ram);
                        bool valueEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
                        if (!valueEmpty)
                        {
                            ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 44u));
                            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2025112ul);
                            ctx->SetS32(8, ctx->GetS32(29) + 32);
                            sub_00227200(ctx, ram);
                            ctx->SetS32(2, 1);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(2));
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                        // record+24 becomes 10000 in every case here, and the record goes to
                        // sub_002BBB68 when the word at 5327876 is nonzero.
                        ctx->SetS32(3, 10000);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetU32(3));
                        ctx->SetS32(4, 5308416);
                        ctx->SetU64(2, ctx->GetS64(2) < 1L ? 1ul : 0ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 19460u));
                        bool noValueManager = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(16, 1);
                        if (!noValueManager)
                        {
                            ctx->SetU64(31, 2025176ul);
                            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                            sub_002BBB68(ctx, ram);
                            ctx->SetS32(16, 1);
                        }
                        break;
                    }
                    // Any other target read from the table is handed to
                    // RuntimeDispatcher.JumpIndirect, and this method returns at once. That skips
                    // the final slot pass, the reset and the register restore below.
                    default:
                        RuntimeDispatcher.JumpIndirect(modeTarget, ctx, ram);
                        return;
                }
            }
            else
            {
                // Fallback for modes 6 to 15: record+0 becomes 0, and sub_00261738 runs on
                // record+48 with 4952352 (4980736-28384) and on record+52 with 4951736.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
                ctx->SetS32(5, 4980736);
                ctx->SetS32(5, ctx->GetS32(5) + -28384);
                ctx->SetU64(31, 2025204ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                sub_00261738(ctx, ram);
                ctx->SetS32(5, 4980736);
                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 2025220ul);
                ctx->SetS32(5, ctx->GetS32(5) + -29000);
                sub_00261738(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
                ctx->SetU64(31, 2025232ul);
                // sub_0025EB10 is called on record+60 with record+52, then on record+56 with the
                // register 2 result of that first call.
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                sub_0025EB10(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
                ctx->SetU64(31, 2025244ul);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0025EB10(ctx, ram);
                // Status words: +4, +8 and +16 become 0 and +12 becomes 1. The record goes to
                // sub_002BBBC8 if the word at 5327876 is nonzero.
                ctx->SetS32(3, 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 12u, ctx->GetU32(3));
                ctx->SetS32(2, 5308416);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 16u, ctx->GetU32(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 19460u));
                bool noManager = ctx->GetU64(4) == ctx->GetU64(0);
                // Register 16 is 0 on this path, so the routine returns 0, unlike the three
                // handlers.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noManager)
                {
                    ctx->SetU64(31, 2025288ul);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_002BBBC8(ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
            }

            // Second pass over the five slots with the same three-call sequence as after setup.
            // The addresses are read back from sp+48 to sp+60, plus register 23 for record+52.
            ctx->SetU64(31, 2025300ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, 2025312ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025324ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2025332ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
            ctx->SetU64(31, 2025344ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025356ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2025364ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025376ul);
            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025388ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2025396ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u));
            ctx->SetU64(31, 2025408ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025420ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            ctx->SetU64(31, 2025428ul);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_00261588(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60u));
            ctx->SetU64(31, 2025440ul);
            ctx->SetS32(5, ctx->GetS32(29) + 16);
            sub_0025EB10(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 2025452ul);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
            // The words at record+64, +80 and +72 are again passed to sub_004525B8 when nonzero
            // and zeroed. After the first handler, record+80 holds the word moved there from +64.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 64u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2025472ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 64u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 80u));
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 2025496ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 80u, ctx->GetU32(0));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 72u));
            bool noLastBuffer = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 5 takes the working object from sp+0, and it is read again after the +72
            // call.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            if (!noLastBuffer)
            {
                ctx->SetU64(31, 2025520ul);
                sub_004525B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 72u, ctx->GetU32(0));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
            // record+24 ends as -1 and +88/+90 as 0 on every path that reaches here.
            ctx->SetS32(2, -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 24u, ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 88u, (ushort)ctx->GetU32(0));
            bool noFinalOwner = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(21) + 90u, (ushort)ctx->GetU32(0));
            // A nonzero working object is called through its table entry at +24/+28, the same
            // pattern used on sp+0 near the start.
            if (!noFinalOwner)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint finalOwnerTarget = ctx->GetU32(2);
                ctx->SetU64(31, 2025568ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(finalOwnerTarget, ctx, ram);
            }
            // The result is register 16: set to 1 by each handler and to 0 by the fallback. It
            // must be copied before register 16 is reloaded on the next lines.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            // Restores every register saved at entry from the same offsets, releases the 224-byte
            // frame, and returns through OnReturn with the restored register 31.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetS32(29, ctx->GetS32(29) + 224);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
