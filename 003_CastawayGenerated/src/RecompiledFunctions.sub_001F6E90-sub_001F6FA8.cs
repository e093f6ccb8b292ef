/*
 * Two routines work on an emulated register file and memory image. Both use a container whose
 * address sits at offset 312 of the object passed in register 4. The container is an array of
 * 24-byte records, and each record holds the begin and end pointers of a run of 88-byte entries.
 * sub_001F6FA8 finds or creates an entry and stamps it with a key at offset 12, a tag at offset 4
 * and a flag halfword at offset 8, whose high byte is a signed value and whose bit 4 is an option.
 * sub_001F6E90 searches every run for the entry whose key matches and returns that bit. Both first
 * make the same table call through the object, report a status to sub_001DFA00, and stop early
 * when sub_001DF9F8 returns nonzero.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Looks up the entry keyed by register 5 for the object in register 4 and leaves either 1
        /// or that entry's bit 4 in register 2. Registers 16, 17 and 31 are kept in a 64-byte frame
        /// below register 29, which serves as the stack pointer. The result is 1 when sub_001DF9F8
        /// returns nonzero, or when no entry carries the key, in which case status -99 is reported
        /// instead of 0.
        /// </summary>
        public static unsafe void sub_001F6E90(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely.
            if (RuntimeDispatcher.CheckEntry(2059920u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)unchecked((int)(-64)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            // The key and the object move into registers 16 and 17 because those survive the calls
            // below and are restored at exit.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            // Table call: the word at offset 12 of the object points to a table. The signed
            // halfword at 96 of that table is added to the object address, and the word at 100 is
            // the call target, so the callee receives an adjusted object pointer.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
            // Register 31 is loaded with a resume value before each call; the value used by
            // OnReturn at the end is the one saved in the frame.
            ctx->SetU64(31, 2059964ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // The object is reloaded into register 4 on both paths, so only the status in register
            // 5 differs: 0 when the table call returned nonzero, -49 when it returned zero.
            var bne_s000 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (bne_s000) goto L0;
            ctx->SetU64(31, 2059980ul);
            ctx->SetS32(5, unchecked((int)(-49)));
            sub_001DFA00(ctx, ram);
            goto L1;
        L0: ;
            ctx->SetU64(31, 2059996ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        L1: ;
            ctx->SetU64(31, 2060004ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DF9F8(ctx, ram);
            // Register 2 is preset to 1 before the branch, so a nonzero result from sub_001DF9F8
            // returns 1 straight through the restore path.
            var beq_s001 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(1));
            if (beq_s001) goto L2;
            var j_s002 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            if (j_s002) goto L4;
        L3: ;
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            var j_s003 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
            if (j_s003) goto L5;
        L2: ;
            // Outer scan: the container's words at 0 and 4 bound the array of 24-byte records, and
            // equal bounds end the search at once with no match.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u)));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0u)));
            var beq_s004 = ctx->GetU64(4) == ctx->GetU64(3);
            // Register 7 points at the frame slot at offset 0, which receives either the matching
            // record's word at offset 16 or 0.
            ctx->SetU64(7, ctx->GetU64(29) + ctx->GetU64(0));
            if (beq_s004) goto L6;
            ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
        L7: ;
            // Each record's words at 0 and 4 bound its own run of entries; an empty run is skipped
            // by advancing 24 bytes.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));
            var bne_s005 = ctx->GetU64(3) != ctx->GetU64(2);
            if (bne_s005) goto L8;
            ctx->SetS32(4, ctx->GetS32(4) + 24);
            goto L9;
        L8: ;
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
        L10: ;
            // Inner scan compares each entry's word at offset 12 with the key, stepping 88 bytes
            // until the run's end pointer held in register 5.
            var beq_s006 = ctx->GetU64(2) == ctx->GetU64(16);
            if (beq_s006) goto L11;
            ctx->SetS32(3, ctx->GetS32(3) + 88);
            var bne_s007 = ctx->GetU64(3) != ctx->GetU64(5);
            if (bne_s007) goto L12;
            ctx->SetS32(4, ctx->GetS32(4) + 24);
            goto L13;
        L12: ;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u)));
            goto L10;
        L11: ;
            // On a match, the path through L3 makes the entry register 16 and stores the record's
            // word at 16 into the frame slot.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u)));
            goto L3;
        L13: ;
        L9: ;
            // Reaching the array end saved in register 6 means every record was scanned without a
            // match.
            var beq_s008 = ctx->GetU64(4) == ctx->GetU64(6);
            if (beq_s008) goto L6;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0u)));
            goto L7;
        L6: ;
            // No match clears the slot and register 16, so the test below takes the -99 path.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(0));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        L5: ;
            var bne_s009 = !(ctx->GetU64(16) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (bne_s009) goto L14;
            ctx->SetU64(31, 2060148ul);
            // Key not found: status -99 is reported and the result is 1.
            ctx->SetS32(5, unchecked((int)(-99)));
            sub_001DFA00(ctx, ram);
            var j_s010 = true;
            ctx->SetS32(2, (int)(1));
            if (j_s010) goto L15;
        L14: ;
            ctx->SetU64(31, 2060164ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            // Found: the result is bit 4 of the halfword at offset 8. For example, 0x0310 >> 4 is
            // 0x31, and & 1 gives 1. sub_001F6FA8 writes 16 there when its register 10 argument is
            // nonzero.
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8u)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 4));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        L15: ;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        L4: ;
            // Every exit joins here; register 16 has already been reloaded on each path before
            // reaching this point.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Finds or creates an entry in the object's container and fills it in. Register 5 supplies
        /// the key and register 7 the tag (low 16 bits, sign-extended). Register 9 gives a signed
        /// byte, register 10 an option flag, and register 8 a value passed on to sub_00262D98.
        /// Register 6 is handed to both sub_001F53F8 and sub_001F5510. Registers 16 to 23 and 31
        /// live in a 144-byte frame. Three table calls act as gates, and any failed gate reports a
        /// status and returns; a nonzero sub_001DF9F8 result also returns early.
        /// </summary>
        public static unsafe void sub_001F6FA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2060200u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + (int)unchecked((int)(-144)));
            ctx->SetS32(7, (int)((uint)ctx->GetS32(7) << 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            ctx->SetS32(9, (int)((uint)ctx->GetS32(9) << 24));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            // Shifting left 16 and then arithmetic right 16 sign-extends the low half of register
            // 7: 0x0000FFFF becomes -1, while 0x00007FFF stays 32767.
            ctx->SetS32(18, (int)((int)ctx->GetS32(7) >> 16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            // The same is done for the low byte of register 9: 0x80 becomes -128, while 0x05 stays
            // 5.
            ctx->SetS32(19, (int)((int)ctx->GetS32(9) >> 24));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(23));
            ctx->SetU64(22, ctx->GetU64(10) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
            // First gate: the same table call at offsets 96 and 100 as in sub_001F6E90, reporting
            // 0 or -49.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
            ctx->SetU64(31, 2060296ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            var bne_s000 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (bne_s000) goto L0;
            ctx->SetU64(31, 2060312ul);
            ctx->SetS32(5, unchecked((int)(-49)));
            sub_001DFA00(ctx, ram);
            goto L1;
        L0: ;
            ctx->SetU64(31, 2060328ul);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        L1: ;
            ctx->SetU64(31, 2060336ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001DF9F8(ctx, ram);
            // A nonzero sub_001DF9F8 result returns at once, with register 16 reloaded before the
            // jump.
            var bne_s001 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (bne_s001) goto L4;
            // Second gate repeats that table call; a zero result reports -49 and returns.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
            ctx->SetU64(31, 2060364ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            var bne_s002 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (bne_s002) goto L3;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2060384ul);
            ctx->SetS32(5, unchecked((int)(-49)));
            sub_001DFA00(ctx, ram);
            var j_s003 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (j_s003) goto L4;
        L3: ;
            // Third gate uses the table slot at offsets 80 and 84; a zero result reports -45 and
            // returns.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u)));
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 84u)));
            ctx->SetU64(31, 2060408ul);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            var bne_s004 = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (!bne_s004) goto L5;
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u)));
            goto L6;
        L5: ;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2060428ul);
            ctx->SetS32(5, unchecked((int)(-45)));
            sub_001DFA00(ctx, ram);
            var j_s005 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (j_s005) goto L4;
        L6: ;
            // sub_001F53F8 receives the container, register 6's argument and 0. A result equal to
            // the container's word at 4 means no record was found, so no entry is reused.
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2060452ul);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_001F53F8(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u)));
            var bne_s006 = !(ctx->GetU64(3) == ctx->GetU64(2));
            if (bne_s006) goto L7;
            var j_s007 = true;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (j_s007) goto L8;
        L7: ;
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u)));
            // With a nonzero signed byte, the first pass looks for an entry whose word at 4 equals
            // the tag and whose flag halfword shifted right 8 equals that byte. A zero byte goes
            // straight to the second pass.
            var beq_s008 = ctx->GetU64(19) == ctx->GetU64(0);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u)));
            if (beq_s008) goto L9;
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            var beq_s009 = ctx->GetU64(5) == ctx->GetU64(4);
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (beq_s009) goto L8;
            ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
        L10: ;
            var bne_s010 = !(ctx->GetU64(2) == ctx->GetU64(18));
            if (bne_s010) goto L11;
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 8));
            var beq_s011 = ctx->GetU64(2) == ctx->GetU64(19);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (beq_s011) goto L8;
            ctx->SetS32(5, ctx->GetS32(5) + 88);
            goto L12;
        L11: ;
            ctx->SetS32(5, ctx->GetS32(5) + 88);
        L12: ;
            var beq_s012 = ctx->GetU64(5) == ctx->GetU64(6);
            if (beq_s012) goto L9;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
            goto L10;
        L9: ;
            // The second pass scans the same run and accepts a tag match whose high flag byte is
            // 0; register 16 ends at 0 when neither pass matches.
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            var bne_s013 = !(ctx->GetU64(5) == ctx->GetU64(4));
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!bne_s013) goto L8;
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
        L15: ;
            var beq_s015 = ctx->GetU64(2) == ctx->GetU64(18);
            if (beq_s015) goto L16;
            ctx->SetS32(5, ctx->GetS32(5) + 88);
            goto L17;
        L16: ;
            ctx->SetS32(2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 8u)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) >> 8));
            var beq_s016 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            if (beq_s016) goto L8;
            ctx->SetS32(5, ctx->GetS32(5) + 88);
        L17: ;
            var beq_s017 = ctx->GetU64(5) == ctx->GetU64(3);
            if (beq_s017) goto L14;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
            goto L15;
        L14: ;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        L8: ;
            // With no reusable entry, sub_001F5510 builds one from the container and register 6's
            // argument; otherwise the existing entry is prepared for reuse.
            var bne_s018 = !(ctx->GetU64(16) == ctx->GetU64(0));
            if (bne_s018) goto L18;
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 312u)));
            goto L19;
        L18: ;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u)));
            // If the existing entry already holds this key, the key is cleared before sub_0024D0D8
            // sees the entry; it is written again further down.
            var bne_s019 = !(ctx->GetU64(2) == ctx->GetU64(21));
            if (bne_s019) goto L20;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        L20: ;
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2060632ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0024D0D8(ctx, ram);
            // A nonzero result from sub_0024D0D8 becomes the status passed to sub_001DFA00 and
            // ends the call before the entry is refilled.
            var beq_s020 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            if (beq_s020) goto L21;
            ctx->SetU64(31, 2060648ul);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            var j_s021 = true;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            if (j_s021) goto L4;
        L21: ;
            ctx->SetU64(31, 2060664ul);
            // sub_002607D8 receives the address 16 bytes into the object; on both paths the tag is
            // then stored at entry offset 4.
            ctx->SetS32(4, ctx->GetS32(17) + 16);
            sub_002607D8(ctx, ram);
            var j_s022 = true;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(18));
            if (j_s022) goto L22;
        L19: ;
            ctx->SetU64(31, 2060680ul);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            sub_001F5510(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(18));
        L22: ;
            // Offset 8 first takes 16 or 0 from the register 10 flag, then that low byte is read
            // back and merged with the signed byte shifted left 8. For example, byte 3 with the
            // flag set gives 0x0310, and byte -1 gives 0xFF10, which the search above reads back
            // as -1.
            var bne_s023 = !(ctx->GetU64(22) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(16));
            if (!bne_s023) goto L23;
            var j_s024 = true;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(2));
            if (j_s024) goto L24;
        L23: ;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(0));
        L24: ;
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 8u)));
            ctx->SetS32(3, (int)(ctx->GetU32(19) << 8));
            // The key is stored at offset 12 and the halfword at 10 is zeroed.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(21));
            ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 10u, (ushort)ctx->GetU32(0));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8u, (ushort)ctx->GetU32(2));
            ctx->SetU64(31, 2060744ul);
            // sub_00262D98 receives the entry address plus 16 and register 8's argument.
            ctx->SetS32(4, ctx->GetS32(16) + 16);
            sub_00262D98(ctx, ram);
            ctx->SetS32(2, unchecked((int)(-1)));
            // As the final step, the entry's first word is set to -1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        L4: ;
            // Every exit path joins here to reload registers 17 to 23 and 31 and pop the 144-byte
            // frame; register 16 was reloaded before each jump.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
