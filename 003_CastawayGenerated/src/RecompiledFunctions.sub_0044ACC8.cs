/*
 * Sets up a 192-byte stack frame, saves registers 16 to 22 and 31, and keeps the incoming argument
 * registers 4 and 5 in registers 18 and 17 as two object pointers. It first calls a routine
 * through a table reached from the first object, then swaps the buffer held at offset 20 of that
 * object for a fresh 1420-byte one. The result of sub_003C5DA8 chooses one of two paths, each of
 * which reads an object pointer from offset 20 into register 20 and merges a new low 24-bit value
 * into the word at offset 16. Flags at offset 264 of that object then decide between resolving one
 * entry or a counted list of entries, with results stored from offset 28 onward. Finally it calls
 * sub_003D9AB0 on the local frame, restores the saved registers and returns through the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_0044ACC8(CpuContext* ctx, byte* ram)
        {
            // Returns at once when CheckEntry returns true, before the stack pointer or any saved
            // register is touched.
            if (RuntimeDispatcher.CheckEntry(0x44ACC8, ctx, ram)) return;
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 4294967104u));
            // Callee-saved registers go to sp+80 through sp+176 and the return address to sp+64,
            // so bytes sp+0 to sp+63 are local space handed to the helpers below.
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 176u), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 160u), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144u), ctx->GetVec(18));
            // Register 0 reads as zero, so adding it is a plain move; the incoming second argument
            // is kept in register 17 and the first in register 18.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128u), ctx->GetVec(19));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112u), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u), ctx->GetVec(22));
            Ps2Memory.Write64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u), ctx->GetU64(31));
            // Reads the pointer stored at offset 0 of the first object, then a signed halfword at
            // +104 that adjusts the object pointer and a word at +108 that is the call target.
            // Register 5 still holds the incoming second argument for this call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(18)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(2) + 104u)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2) + 108u)));
            uint proc_12 = (uint)ctx->GetU32(3);
            // Before every call, register 31 is set to this function's address plus the offset
            // just after the call site, as a MIPS jump-and-link would leave it.
            ctx->SetU64(31, 0x44ACC8u + 0x40u);
            ctx->SetS32(4, (int)((uint)ctx->GetS32(18) + (uint)ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(proc_12, ctx, ram);
            // Register 16 becomes 5832704 + 10536 and is kept across the next three calls as their
            // first argument.
            ctx->SetS32(16, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u)));
            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 10536u));
            ctx->SetU64(31, 0x44ACC8u + 0x54u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412CE0(ctx, ram);
            // The old buffer pointer at offset 20 was passed to sub_00412CE0 and is cleared here,
            // so the field holds zero until the new pointer is stored.
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u), ctx->GetU32(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_00412C50 receives the same register 16 value, a size of 1420 and 16 as its third
            // argument.
            ctx->SetS32(5, 1420);
            ctx->SetU64(31, 0x44ACC8u + 0x68u);
            ctx->SetS32(6, 16);
            sub_00412C50(ctx, ram);
            // The returned pointer is stored at offset 20 before sub_0047C480 runs with it, zero
            // and 1420 as arguments.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, 1420);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x44ACC8u + 0x7Cu);
            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u), ctx->GetU32(2));
            sub_0047C480(ctx, ram);
            ctx->SetU64(31, 0x44ACC8u + 0x84u);
            // The local frame at sp is passed to sub_003D9A80 before sub_003C5DA8 works with the
            // same frame.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9A80(ctx, ram);
            ctx->SetS32(6, 1346437120);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | (ulong)21076u);
            ctx->SetS32(7, 14);
            ctx->SetU64(31, 0x44ACC8u + 0xA0u);
            ctx->SetS32(8, 14);
            sub_003C5DA8(ctx, ram);
            // A zero result from sub_003C5DA8 takes the longer path; any non-zero result takes the
            // shorter one below.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 40u)));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(29) + 32u));
                ctx->SetS32(6, 20);
                // The call gets sp+32 as a buffer and 20 as a length, and the word later read back
                // at sp+48 lies inside that 20-byte span.
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 28u)));
                uint proc_14 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x44ACC8u + 0x10Cu);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(proc_14, ctx, ram);
                ctx->SetU64(31, 0x44ACC8u + 0x114u);
                // The result of sub_003BD250 and the word at sp+48 are passed to sub_003BFB58; its
                // result is kept in register 16 for the rest of this path.
                sub_003BD250(ctx, ram);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x44ACC8u + 0x124u);
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003BFB58(ctx, ram);
                // Calls the same table slot again, now with the register 16 pointer and the sp+48
                // word as arguments.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 40u)));
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(3) + 24u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(3) + 28u)));
                uint proc_15 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x44ACC8u + 0x144u);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(proc_15, ctx, ram);
                ctx->SetU64(31, 0x44ACC8u + 0x14Cu);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0047CA6C(ctx, ram);
                // With n as the result of sub_0047CA6C plus one, the length argument becomes the
                // sp+48 word minus n, and the source pointer becomes register 16 plus n.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 48u)));
                ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + 1u));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u)));
                // 16711680 ORed with 65535 gives 0x00FFFFFF and -16777216 is 0xFF000000, so the
                // word at offset 16 keeps its top byte and takes the low 24 bits of the new
                // length. For example, an old word 0xAB123456 and a length of 0x100 give
                // 0xAB000100.
                ctx->SetS32(3, 16711680);
                ctx->SetS32(6, (int)((uint)ctx->GetS32(6) - (uint)ctx->GetS32(2)));
                ctx->SetU64(3, ctx->GetU64(3) | (ulong)65535u);
                ctx->SetS32(4, -16777216);
                ctx->SetU64(3, ctx->GetU64(6) & ctx->GetU64(3));
                ctx->SetU64(7, ctx->GetU64(7) & ctx->GetU64(4));
                ctx->SetS32(5, (int)((uint)ctx->GetS32(16) + (uint)ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u)));
                ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(3));
                ctx->SetU64(31, 0x44ACC8u + 0x184u);
                // The merged word is written before sub_00463750 is called with the buffer at
                // offset 20, the source pointer and the length.
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u), ctx->GetU32(7));
                sub_00463750(ctx, ram);
                ctx->SetU64(31, 0x44ACC8u + 0x18Cu);
                sub_003BD250(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 0x44ACC8u + 0x198u);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003BFF60(ctx, ram);
                // Both paths leave register 20 holding the pointer at offset 20, which the flag
                // tests below read from.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u)));
            } else
            {
                // sub_003D9B48 gets the local frame, and the word it leaves at sp+16 becomes the
                // new length.
                ctx->SetU64(31, 0x44ACC8u + 0xB0u);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9B48(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(29) + 16u)));
                ctx->SetS32(2, 16711680);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u)));
                ctx->SetS32(4, -16777216);
                ctx->SetU64(2, ctx->GetU64(2) | (ulong)65535u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u)));
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 16u), ctx->GetU32(3));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(17) + 40u)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((uint)ctx->GetU32(7) + 24u)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(7) + 28u)));
                uint proc_13 = (uint)ctx->GetU32(2);
                ctx->SetU64(31, 0x44ACC8u + 0xECu);
                ctx->SetS32(4, (int)((uint)ctx->GetS32(17) + (uint)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(proc_13, ctx, ram);
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 20u)));
            }
            ctx->SetS32(2, 2097152);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 264u)));
            ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
            bool firstFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);
            bool singleEntry = true;
            bool entryFound = false;
            // With bit 21 set, a count of 1 goes to offset 24 and the entry at offset 220 is
            // looked up. For example, a flags word of 0x02200000 takes this branch.
            if (!firstFlagClear)
            {
                ctx->SetS32(16, (int)((uint)ctx->GetS32(20) + 220u));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24u), ctx->GetU32(2));
                ctx->SetU64(31, 0x44ACC8u + 0x1C0u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003E0188(ctx, ram);
                entryFound = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(4, 5832704);
                if (entryFound)
                {
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 4294950720u));
                }
            } else
            {
                ctx->SetS32(2, 33554432);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                bool secondFlagClear = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!secondFlagClear)
                {
                    // This branch handles a list, so the single-entry code after the branch is
                    // skipped.
                    singleEntry = false;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 360u)));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24u), ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 360u)));
                    // The count at offset 360 is copied to offset 24 first. A count of zero or
                    // less leaves register 19 at zero and stores no results.
                    bool noEntries = ctx->GetS64(2) <= 0;
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!noEntries)
                    {
                        // Register 17 walks the result slots from offset 28, register 16 walks
                        // 132-byte entries from offset 364, and register 21 is the byte offset of
                        // the current slot.
                        ctx->SetS32(22, 5832704);
                        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(17, (int)((uint)ctx->GetS32(18) + 28u));
                        ctx->SetS32(16, (int)((uint)ctx->GetS32(20) + 364u));
                        bool more;
                        do
                        {
                            ctx->SetU64(31, 0x44ACC8u + 0x210u);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_003E0188(ctx, ram);
                            bool notFound = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            // A found entry is passed to sub_004127D8 with the base argument and
                            // two zeros, and the returned value fills the current slot; otherwise
                            // the slot gets zero.
                            if (!notFound)
                            {
                                ctx->SetS32(4, (int)((uint)ctx->GetS32(22) + 4294950720u));
                                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 0x44ACC8u + 0x228u);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_004127D8(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(2));
                            } else
                            {
                                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(17), ctx->GetU32(0));
                            }
                            // Reads back the slot just written and copies it into the first word
                            // of the current entry.
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(18) + 28u));
                            ctx->SetS32(2, (int)((uint)ctx->GetS32(2) + (uint)ctx->GetS32(21)));
                            ctx->SetS32(19, (int)((uint)ctx->GetS32(19) + 1u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(2))));
                            ctx->SetS32(21, (int)((uint)ctx->GetS32(21) + 4u));
                            ctx->SetS32(17, (int)((uint)ctx->GetS32(17) + 4u));
                            Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(16)), ctx->GetU32(3));
                            // The count is reloaded from offset 360 on every pass, so a callee
                            // that changes it changes how many entries are handled. The signed
                            // test keeps looping while the index is below the count.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 360u)));
                            ctx->SetU64(2, (ulong)(ctx->GetS64(19) < ctx->GetS64(2) ? 1 : 0));
                            more = !(ctx->GetU64(2) == ctx->GetU64(0));
                            ctx->SetS32(16, (int)((uint)ctx->GetS32(16) + 132u));
                        } while (more);
                    }
                } else
                {
                    ctx->SetS32(16, (int)((uint)ctx->GetS32(20) + 220u));
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 24u), ctx->GetU32(2));
                    ctx->SetU64(31, 0x44ACC8u + 0x278u);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_003E0188(ctx, ram);
                    entryFound = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(4, 5832704);
                    if (entryFound)
                    {
                        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(4, (int)((uint)ctx->GetS32(4) + 4294960912u));
                    }
                }
            }
            // The single-entry case covers bit 21 set, or both bits clear, in which case the
            // lookup uses the same entry at 220 with the other base argument.
            if (singleEntry)
            {
                if (entryFound)
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x44ACC8u + 0x294u);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_004127D8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28u), ctx->GetU32(2));
                } else
                {
                    Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28u), ctx->GetU32(0));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28u)));
                // The offset 28 value is copied to offset 220 through register 16 and to offset
                // 364 as well, so the first list entry also holds it.
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((uint)ctx->GetU32(18) + 28u)));
                Ps2Memory.Write32(ctx, ram, (uint)((uint)ctx->GetU32(20) + 364u), ctx->GetU32(3));
            }
            // sub_003D9AB0 gets the local frame and 2, which completes the use of the frame set up
            // by sub_003D9A80.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x44ACC8u + 0x2BCu);
            ctx->SetS32(5, 2);
            sub_003D9AB0(ctx, ram);
            // Restores from the same slots written at entry, so all seven 128-bit registers and
            // register 31 get back their values from before the call.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 176u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 160u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 144u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 128u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 112u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 96u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)((uint)ctx->GetU32(29) + 80u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((uint)ctx->GetU32(29) + 64u)));
            // Releases the 192-byte frame before handing control to the return address restored in
            // register 31.
            ctx->SetS32(29, (int)((uint)ctx->GetS32(29) + 192u));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
