/*
 * These methods act on a PS2 CPU state held in ctx and on the byte array ram. Each takes its
 * arguments from registers 4 to 8 and reads and writes memory through Ps2Memory. Except for
 * sub_003DFB80, each ends by passing register 31 to RuntimeDispatcher.OnReturn. sub_003DF7A0 and
 * sub_003DF8D0 fill an object's words +0 to +24 and can call sub_003DF840, which records a
 * buffer's base, end, count, stride and alignment and links every element into a list headed at
 * word +8. sub_003DF8D0 then calls routines on the words at +28 and +32. sub_003DF980 calls
 * routines on them in the reverse order, then ends like sub_003DF810: it stores a constant at +24
 * and calls sub_003C0480 when bit 0 of its second argument is set.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>Function at 0x3DF7A0.</summary>
        public static unsafe void sub_003DF7A0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true, the method returns before changing
            // any register or memory. Every method below opens the same way.
            if (RuntimeDispatcher.CheckEntry(0x3DF7A0, ctx, ram)) return;
            // Opens a 32-byte stack frame. r31 is saved at sp+0 and the 128-bit r16 at sp+16, and
            // both are restored before sp is raised by 32 again.
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            // Adding r0, which reads as zero, is a plain copy. r6, r7 and r8 shift down into r5,
            // r6 and r7, ready for sub_003DF840, so the caller's r5 is dropped. r16 keeps the
            // object pointer from r4.
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + -7152);
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
            // Word +24 gets 5242880 - 7152 = 5235728, and words +0, +8, +12, +16 and +20 are
            // cleared. Word +4 is not written here.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            // If any of the caller's r6, r7 or r8 is zero, sub_003DF840 is skipped and the cleared
            // fields stay zero. Every path still ends with the object pointer in r2.
            bool b_3DF810 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20, ctx->GetU32(0));
            if (b_3DF810) goto L_003DF810;
            bool b_3DF81C = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            if (b_3DF81C) goto L_003DF830;
            bool b_3DF828 = ctx->GetU64(7) == ctx->GetU64(0);
            // r31 is reloaded before the r7 test, so the jump to L_003DF838 already has the return
            // address in place.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (b_3DF828) goto L_003DF838;
            // This is reached only when all three shifted arguments are nonzero. r4 still holds
            // the object for sub_003DF840.
            ctx->SetU64(31, 0x3DF7F8u);
            sub_003DF840(ctx, ram);
        L_003DF810:
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        L_003DF830:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        L_003DF838:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DF810.</summary>
        public static unsafe void sub_003DF810(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DF810, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -7152);
            // Only bit 0 of r5 counts. For example, r5 = 3 calls sub_003C0480 with r4 still the
            // object and r5 = 1, while r5 = 2 skips the call and leaves the constant in r2.
            ctx->SetU64(5, ctx->GetU64(5) & 1);
            bool b_3DF824 = ctx->GetU64(5) == ctx->GetU64(0);
            // Stores the same +24 constant as sub_003DF7A0, before the optional call.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(2));
            if (b_3DF824) goto L_003DF83C;
            ctx->SetU64(31, 0x3DF834u);
            sub_003C0480(ctx, ram);
        L_003DF83C:
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DF840.</summary>
        public static unsafe void sub_003DF840(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DF840, ctx, ram)) return;
            // Expects r4 as the object, r5 as the buffer base, r6 as the element stride and r7 as
            // the element count. r9 keeps the stride and r8 walks the buffer as a cursor.
            ctx->SetU64(9, ctx->GetU64(6) + ctx->GetU64(0));
            ctx->SetS32(2, 16711680);
            // The stride times count product is signed 32-bit. LO and HI get its low and high
            // halves, but only the low half in r3 is used, to find the end address.
            long s64_3DF85C = (long)ctx->GetS32(9) * (long)ctx->GetS32(7);
            ctx->LO = (ulong)(int)s64_3DF85C; ctx->HI = (ulong)(int)(s64_3DF85C >> 32); ctx->SetS32(3, (int)s64_3DF85C);
            ctx->SetU64(2, ctx->GetU64(2) | 0xFFFF);
            ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(5) & ctx->GetU64(2));
            ctx->SetU64(2, ctx->GetU64(9) | ctx->GetU64(2));
            // Field layout: +0 is the base, +12 the count, +16 the stride, +4 the last byte of the
            // buffer, +20 the alignment, and +8 the list head, starting at 0.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(7));
            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(9));
            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(2));
            // For base 0x1000, stride 16 and count 3, word +4 = 0x1000 + 48 - 1 = 0x102F.
            ctx->SetS32(6, ctx->GetS32(6) + -1);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(2));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            bool b_3DF888 = ctx->GetU64(7) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            // With a count of zero, the method returns after the header fields are written,
            // without touching the buffer.
            if (b_3DF888) goto L_003DF8C8;
            // r5 becomes a 32-bit constant built from two halves. The loop writes it to the first
            // word of every element.
            ctx->SetS32(5, 1162149888);
            ctx->SetU64(5, ctx->GetU64(5) | 0x5246);
        // Each pass pushes the element at the cursor onto the list: its +0 gets the constant, its
        // +4 the old head, and object+8 becomes the element. For the example above the list ends
        // as 0x1020, then 0x1010, then 0x1000, then 0.
        L_003DF8B0:
            if (ctx->GetU64(8) == ctx->GetU64(0))
            {
                // A zero cursor skips the writes for that slot, but the slot is still counted.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(5));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(8));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            }
            // The count is read again from +12 on each pass and compared unsigned. The cursor then
            // moves by one stride, so a count above zero gives exactly that many passes.
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(2) ? 1u : 0u);
            bool b_3DF8C0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(8, ctx->GetS32(8) + ctx->GetS32(9));
            if (!b_3DF8C0) goto L_003DF8B0;
        L_003DF8C8:
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DF8D0.</summary>
        public static unsafe void sub_003DF8D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DF8D0, ctx, ram)) return;
            // Opens a 48-byte frame, with r31 at sp+0, r17 at sp+16 and r16 at sp+32.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // Makes the same argument shift and field stores as sub_003DF7A0, but keeps the object
            // in r17.
            ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(2, ctx->GetS32(2) + -7152);
            ctx->SetU64(6, ctx->GetU64(7) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
            ctx->SetU64(7, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16, ctx->GetU32(0));
            bool b_3DF98C = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20, ctx->GetU32(0));
            // The three zero tests only decide whether sub_003DF840 runs. Every path reaches
            // L_003DF95C with r2 = 5242880 and r4 = object + 28. When only r8 is zero, r4 is set
            // inside the branch.
            if (b_3DF98C) goto L_003DF978;
            bool b_3DF94C = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->SetS32(2, 5242880);
            if (b_3DF94C) goto L_003DF968;
            bool b_3DF958 = ctx->GetU64(7) == ctx->GetU64(0);
            if (b_3DF958)
            {
                ctx->SetS32(4, ctx->GetS32(17) + 28);
                goto L_003DF95C;
            }
            ctx->SetU64(31, 0x3DF92Cu);
            // r4 still holds the object here, since r17 was only a copy.
            sub_003DF840(ctx, ram);
        L_003DF978:
            ctx->SetS32(2, 5242880);
        L_003DF968:
            ctx->SetS32(4, ctx->GetS32(17) + 28);
        L_003DF95C:
            ctx->SetS32(2, ctx->GetS32(2) + -7176);
            // r16 gets object + 32. As a register saved in the frame, it keeps its value across
            // the calls that follow.
            ctx->SetS32(16, ctx->GetS32(17) + 32);
            ctx->SetU64(31, 0x3DF944u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
            // sub_003DF198 receives object + 28 in r4.
            sub_003DF198(ctx, ram);
            ctx->SetS32(3, 5242880);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -6912);
            ctx->SetU64(31, 0x3DF958u);
            // Word +28 is set to 5242880 - 6912 only after sub_003DF198 returns, so this value
            // replaces anything that call stored there.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(3));
            // sub_003E1D90 gets object + 32. sub_003E1E38 then gets the same pointer with r5 = 1
            // and r6 = -1.
            sub_003E1D90(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 1);
            ctx->SetU64(31, 0x3DF968u);
            ctx->SetS32(6, -1);
            sub_003E1E38(ctx, ram);
            // The object pointer is returned in r2.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DF980.</summary>
        public static unsafe void sub_003DF980(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DF980, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(3, 5242880);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetS32(2, ctx->GetS32(2) + -7176);
            // r17 keeps the object and r16 keeps r5. Word +24 and word +28 first get the same
            // constants that sub_003DF8D0 leaves there.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(3, ctx->GetS32(3) + -6912);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 32);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(3));
            ctx->SetU64(31, 0x3DF9BCu);
            ctx->SetS32(5, 2);
            // sub_003E1DD8 runs on object + 32 before sub_003DF1B0 runs on object + 28, each with
            // r5 = 2. This is the reverse of the order in which sub_003DF8D0 calls routines on
            // those words.
            sub_003E1DD8(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(17) + 28);
            ctx->SetU64(31, 0x3DF9C8u);
            ctx->SetS32(5, 2);
            sub_003DF1B0(ctx, ram);
            ctx->SetS32(2, 5242880);
            // The closing steps match sub_003DF810: word +24 gets 5242880 - 7152, and bit 0 of the
            // saved r5 decides whether sub_003C0480 runs. r4 is reloaded with the object first.
            ctx->SetU64(16, ctx->GetU64(16) & 1);
            ctx->SetS32(2, ctx->GetS32(2) + -7152);
            bool b_3DFA88 = ctx->GetU64(16) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 24, ctx->GetU32(2));
            if (b_3DFA88) goto L_003DFA94;
            ctx->SetU64(31, 0x3DF9E4u);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        L_003DFA94:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DF9F8.</summary>
        public static unsafe void sub_003DF9F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DF9F8, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(6, 2);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            // r16 keeps r5, an object whose word +40 points to a table. r17 keeps r4, the data
            // block whose bytes are passed on.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            // Each call reads the table from +40, a signed 16-bit offset at table+24 and a
            // function address at table+28. It then calls that address with r4 = object + offset,
            // r5 = data pointer and r6 = byte count.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t1_3DFA94 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFA2Cu);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t1_3DFA94, ctx, ram);
            // The table and its entries are read again before each call, so a change a callee
            // makes to them affects the calls after it.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            // The six calls pass data +0 (2 bytes), +2 (2), +4 (4), +8 (12), +20 (4) and +24 (4),
            // which together cover bytes 0 to 27 without gaps.
            ctx->SetS32(5, ctx->GetS32(17) + 2);
            ctx->SetS32(6, 2);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t2_3DFAB8 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFA48u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t2_3DFAB8, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(5, ctx->GetS32(17) + 4);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t3_3DFADC = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFA64u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t3_3DFADC, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(5, ctx->GetS32(17) + 8);
            ctx->SetS32(6, 12);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t4_3DFB00 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFA80u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t4_3DFB00, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(5, ctx->GetS32(17) + 20);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t5_3DFB24 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFA9Cu);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5_3DFB24, ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40));
            ctx->SetS32(5, ctx->GetS32(17) + 24);
            ctx->SetS32(6, 4);
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28));
            uint t6_3DFB48 = (uint)ctx->GetU32(2);
            ctx->SetU64(31, 0x3DFAB8u);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t6_3DFB48, ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DFAD8.</summary>
        public static unsafe void sub_003DFAD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DFAD8, ctx, ram)) return;
            // Returns the pointer in r2 and zeroes 14 words, bytes 0 to 55.
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 28, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 36, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 40, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 48, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 52, ctx->GetU32(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DFB18.</summary>
        public static unsafe void sub_003DFB18(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DFB18, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x3DFB2Cu);
            // r16 keeps the argument across sub_003BD250, which also receives it unchanged in r4.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003BD250(ctx, ram);
            // sub_003BD250's result in r2 becomes r4, the original argument becomes r5 and r6 is
            // zeroed. Whatever sub_003BFB58 leaves in r2 is passed back unchanged.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3DFB3Cu);
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003BFB58(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DFB50.</summary>
        public static unsafe void sub_003DFB50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DFB50, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x3DFB64u);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003BD250(ctx, ram);
            // This is the same chain into sub_003BFF60, but r6 is not set here, so that call sees
            // whatever r6 holds after sub_003BD250.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x3DFB70u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>Function at 0x3DFB80.</summary>
        public static unsafe void sub_003DFB80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x3DFB80, ctx, ram)) return;
            // Adds 99 to r2 and runs sub_003DFB88 with the registers as they stand. There is no
            // stack frame, no change to r31 and no OnReturn here after the call.
            ctx->SetS32(2, ctx->GetS32(2) + 99);
            sub_003DFB88(ctx, ram);
        }
    }
}
