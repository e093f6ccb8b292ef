/*
 * Five routines work on objects reached through a pointer slot. Each object has a 16-bit counter
 * at offset 0, a 16-bit byte length at offset 2, and data bytes starting at offset 8. Arguments
 * arrive in registers 4 to 7 of the CpuContext and each routine returns its result in r2. Each
 * routine builds a frame below r29 to save r31 and the registers it uses, and hands r31 to
 * RuntimeDispatcher.OnReturn on exit. Storing an object pointer goes with raising its counter, and
 * dropping one lowers it, calling sub_003AD7F8 when it reaches zero. sub_003B4190 and sub_003B4268
 * pass ranges to sub_003B4FD8, sub_003B42C8 and sub_003B4478 shorten an object at its end through
 * sub_003B3FE0, and sub_003B4578 walks the data with repeated sub_003B5298 calls.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes r4 = destination slot, r5 = pointer to a source slot, r6 = start, r7 = length. It
    /// stores into *r4 either what sub_003B4FD8 builds or, when the clamped range is empty, the
    /// object at 4849664 - 2520, and returns r4 in r2.
    /// </summary>
    public static unsafe void sub_003B4190(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the body is skipped, with no frame pushed
        // and no registers changed here.
        if (RuntimeDispatcher.CheckEntry(0x003B4190u, ctx, ram)) return;
        // Opens a 48-byte frame; r16 goes to offset 32 and r31 to offset 16, and both are restored
        // before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        // Register 0 is read as zero, so adding it copies r5 into r2; r2 keeps the source slot
        // address for the read further down.
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        bool b_6_gez = ctx->GetS64(6) >= 0;
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        // A negative start is clamped: the length shrinks by the same amount and the start becomes
        // 0, so start -2 with length 3 gives start 0 and length 1. r6 itself is left as it was.
        if (!b_6_gez)
        {
            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(6));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // A length of zero or less after clamping goes straight to the empty-result path below.
        bool b_7_lez = ctx->GetS64(7) <= 0;
        ctx->SetS32(4, 4849664);
        bool b_5_gtz = false;
        if (!b_7_lez)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 2u));
            // r5 becomes the bytes available after the start, stored length minus start. If none
            // remain the empty path is taken; otherwise the source object pointer is kept in the
            // stack word at offset 0.
            ctx->SetS32(5, ctx->GetS32(2) - ctx->GetS32(5));
            b_5_gtz = ctx->GetS64(5) > 0L;
            if (b_5_gtz)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
            }
            else
            {
                ctx->SetS32(4, 4849664);
            }
        }
        // Empty result: the object at 4849664 - 2520 is written to the destination and its 16-bit
        // counter at offset 0 is raised by one.
        if (!b_5_gtz)
        {
            ctx->SetS32(3, ctx->GetS32(4) + -2520);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 4294964776u));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 4294964776u, (ushort)ctx->GetU32(2));
        }
        else
        {
            // The range length is the smaller of the requested length and the bytes available,
            // using a signed compare: start 2, requested 10 and stored length 5 give 3.
            ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(5) ? 1ul : 0ul);
            if (ctx->GetU64(2) != 0)
            {
                ctx->SetU64(5, ctx->GetU64(7));
            }
            // sub_003B4FD8 gets r4 pointing at the stack word, r5, r7 and r9 all equal to the
            // range length, and r8 = 1. The source object's counter is raised just before the
            // call.
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
            ctx->SetS32(8, 1);
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            ctx->SetU64(31, 0x003B4214ul);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            sub_003B4FD8(ctx, ram);
            // The object left in the stack word after the call goes into the destination with its
            // counter raised. The stack word's hold on it is then dropped by lowering the counter
            // again.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
            ctx->SetS32(2, ctx->GetS32(2) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
            // Only the low 16 bits of the lowered counter are tested. At zero, sub_003AD7F8 is
            // called with r4 = the word at 5439488 + 4294940952u (wrapping to 5439488 - 26344), r5
            // = the object and r6 = its halfword at offset 4 plus 9.
            bool b_3_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
            if (!b_3_ne)
            {
                ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                ctx->SetU64(31, 0x003B4254ul);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
        }
        // Returns the destination slot address in r2 and restores r31 and r16 from the frame.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes r4 = slot and calls sub_003B4FD8 with that slot as r4, r6 = 0, r8 = 1, and r5, r7 and
    /// r9 all set to the stored length, so the range covers the whole object. Returns the slot in
    /// r2.
    /// </summary>
    public static unsafe void sub_003B4268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4268u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        ctx->SetS32(8, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetZ32(5, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003B4294ul);
        ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
        sub_003B4FD8(ctx, ram);
        // The slot is read again after the call rather than reusing the earlier pointer, and the
        // address 8 bytes into that object goes to sub_0047DF10.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31, 0x003B42A0ul);
        ctx->SetS32(4, ctx->GetS32(4) + 8);
        sub_0047DF10(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes r4 = slot and r5 = a value passed to every sub_0047C668 test. It counts trailing bytes
    /// that pass the test, replaces the slot's object with the one sub_003B3FE0 builds from the
    /// remaining length, and returns the slot in r2.
    /// </summary>
    public static unsafe void sub_003B42C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B42C8u, ctx, ram)) return;
        // Opens a 160-byte frame holding r16 through r22 as 128-bit values plus r31; the stack
        // words at offsets 0 and 16 carry object pointers between calls.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        ctx->SetU64(22, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetZ32(18, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(18));
        // r16 starts at object + 8 + length - 1, the last data byte; length 5 at object 0x1000
        // gives 0x100C.
        ctx->SetS32(16, ctx->GetS32(2) + 7);
        ctx->SetS32(19, 4849664);
        ctx->SetS32(20, ctx->GetS32(29) + 16);
        // Scans backwards: each byte is sign-extended and passed to sub_0047C668 with r21, and a
        // zero result stops the scan; otherwise r17 counts one more trailing byte. The unsigned
        // bound r17 < r18 stops at the full length, so length 0 makes no calls.
        while (true)
        {
            ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(18) ? 1ul : 0ul);
            var b_2_eq = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
            if (b_2_eq) break;
            ctx->SetS32(5, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x003B4328ul);
            ctx->SetS32(16, ctx->GetS32(16) + -1);
            sub_0047C668(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            ctx->SetS32(17, ctx->GetS32(17) + 1);
        }
        // The object at 4849664 - 2520 is placed in stack word 0 with its counter raised, so that
        // word holds an object pointer while sub_003B3FE0 runs.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 4294964776u));
        ctx->SetS32(3, ctx->GetS32(19) + -2520);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
        ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        // The kept length is the stored length minus the trailing count, so 5 with 2 trailing
        // matches gives 3. sub_003B3FE0 gets r4 = stack word 16, r5 = the caller's slot and r6 =
        // that length.
        ctx->SetS32(6, ctx->GetS32(18) - ctx->GetS32(17));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 4294964776u, (ushort)ctx->GetU32(2));
        ctx->SetU64(31, 0x003B4354ul);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_003B3FE0(ctx, ram);
        // Counter changes follow in order. The new object gets +1 and the object in word 0 gets
        // -1. Word 0 then takes the new object and it gets -1 as word 16's hold ends. It gets +1
        // on its way to the caller's slot, the caller's old object gets -1, and finally -1 as word
        // 0's hold ends. Each zero calls sub_003AD7F8 as in sub_003B4190.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool b_4_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!b_4_ne)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 0x003B4390ul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool b_5_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!b_5_ne)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 0x003B43C0ul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
        // The caller's previous object is lowered only after the new one has been raised, so an
        // object held in both places cannot reach zero in between.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool b_6_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!b_6_ne)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 0x003B43FCul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(5));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
        bool b_7_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
        if (!b_7_ne)
        {
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
            ctx->SetS32(2, 5439488);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
            ctx->SetU64(31, 0x003B442Cul);
            ctx->SetS32(6, ctx->GetS32(6) + 9);
            sub_003AD7F8(ctx, ram);
        }
        // Returns the caller's slot address in r2 and restores r16 through r22 and r31 from the
        // frame.
        ctx->SetU64(2, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes r4 = slot and r5 = a second argument; r16 = the result of sub_0047CA6C(r5) is used as
    /// a byte count. The slot gets a shortened object and r2 = 1 only if the count fits in the
    /// stored length and sub_0047C2F0 returns 0 for the last r16 bytes with r5. Otherwise r2 = 0
    /// and the slot is not changed.
    /// </summary>
    public static unsafe void sub_003B4478(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4478u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetU64(31, 0x003B44A8ul);
        ctx->SetZ32(17, Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 2u));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Unsigned test: a count larger than the stored length returns 0 at once. r2 is cleared
        // before each branch, so both early exits return 0.
        ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(16) ? 1ul : 0ul);
        bool b_2_ne = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!b_2_ne)
        {
            // r4 = object + 8 + length - count, the first of the last count bytes; length 10 and
            // count 3 give object + 15.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(17));
            ctx->SetU64(31, 0x003B44D4ul);
            ctx->SetS32(4, ctx->GetS32(4) - ctx->GetS32(16));
            sub_0047C2F0(ctx, ram);
            bool b_2_ne2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!b_2_ne2)
            {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                // sub_003B3FE0 builds into stack word 0 from the caller's slot with length minus
                // count, 10 - 3 = 7 in the example.
                ctx->SetS32(6, ctx->GetS32(17) - ctx->GetS32(16));
                ctx->SetU64(31, 0x003B44ECul);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003B3FE0(ctx, ram);
                // The new object gets +1, the caller's old object gets -1 before the slot is
                // overwritten, and then the stack hold is dropped with another -1. A zero calls
                // sub_003AD7F8 as in sub_003B4190.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(3), (ushort)ctx->GetU32(2));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                bool b_4_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!b_4_ne)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 0x003B4528ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(5));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(3, ctx->GetU64(2) & 65535ul);
                bool b_5_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                if (!b_5_ne)
                {
                    ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952u));
                    ctx->SetU64(31, 0x003B4558ul);
                    ctx->SetS32(6, ctx->GetS32(6) + 9);
                    sub_003AD7F8(ctx, ram);
                }
                // Reached only after the slot was replaced, so r2 = 1 reports that the object was
                // shortened.
                ctx->SetS32(2, 1);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes r4 = slot and r5 = a repeat count. Starting from the address 8 bytes into the object,
    /// it calls sub_003B5298 up to r5 times. Each call gets the address the previous call returned
    /// and the stack word at offset 0 to fill.
    /// </summary>
    public static unsafe void sub_003B4578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003B4578u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // A count of zero or less (signed) skips the loop and returns the data address itself.
        bool b_17_lez = ctx->GetS64(17) <= 0;
        ctx->SetS32(4, ctx->GetS32(2) + 8);
        bool b_3_zero = false;
        if (!b_17_lez)
        {
            do
            {
                ctx->SetU64(31, 0x003B45A8ul);
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003B5298(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                bool b_3_ne = !(ctx->GetU64(3) == ctx->GetU64(0));
                // r4 takes the returned address before the check, so the next call continues from
                // it. A zero in the stack word ends the routine with r2 = 0.
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!b_3_ne)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    b_3_zero = true;
                    break;
                }
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                // Signed loop test: with r5 = 2, two calls run and the second call's result is
                // returned.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(17) ? 1ul : 0ul);
            } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        // Without an early zero, the last address held in r4 becomes the result.
        if (!b_3_zero)
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
