using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments arrive in register 4 (object, kept in 16), register 5 (kept in 18) and
        /// register 6 (record, kept in 17); the result stays in register 2 through the epilogue.
        /// </summary>
        public static unsafe void sub_001AEC30(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true the body is skipped entirely, so no frame is built and
            // no registers are saved.
            if (RuntimeDispatcher.CheckEntry(0x001AEC30, ctx, ram)) return;
            // 96-byte frame: vectors 16–19 at offsets 80, 64, 48 and 32, register 31 at 16, and
            // the word at offset 0 used as a local slot holding an object pointer.
            ctx->SetS32(29, ctx->GetS32(29) + -96);
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(17));
            // Under the MIPS convention the PS2 register numbering follows, register 0 reads as
            // zero, so this sum is a plain copy of register 4; the same pattern moves values
            // throughout.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
            // The byte at offset 1 of the record selects the path: 1 jumps straight to
            // label_00175194, 0 calls sub_00246218, 2 calls sub_00246200, and any value of 3 or
            // more takes the failure path at label_0017515C.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
            bool bnel_cond = ctx->GetU64(3) == ctx->GetU64(2);
            // Placed before the branch so register 18 is set on every path, including the jump
            // taken for value 1.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            if (bnel_cond) goto bnel_delay2;
            // Signed less-than 2; the byte was zero-extended and is not 1, so passing this test
            // means it is 0.
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < 2 ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto blez_delay2;
            bool beq_cond = ctx->GetU64(3) == ctx->GetU64(0);
            // Loaded ahead of the branch because the failure store addresses memory from register
            // 4; the unsigned constant added there wraps modulo 2^32, so 5308416 + 4294945024
            // gives 5286144.
            ctx->SetS32(4, 5308416);
            if (beq_cond) goto beq_delay4;
            int branch_taken = 1;
            ctx->SetS32(2, 1);
            if ((branch_taken != 0)) goto label_0017515C;
            blez_delay2:
            ctx->SetS32(2, 2);
            bool bnel_cond2 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, 5308416);
            if (bnel_cond2) goto bnel_delay5;
            // Register 31 carries the return value handed to the callee; the argument is the word
            // at offset 16 of the register-5 object.
            ctx->SetU64(31, 1764492);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
            sub_00246200(ctx, ram);
            int branch_taken2 = 1;
            // The mode byte is read again after the call instead of reusing register 3, so a
            // change made by the callee is seen at label_00175194.
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
            if ((branch_taken2 != 0)) goto label_00175194;
            beq_delay4:
            ctx->SetU64(31, 1764508);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
            sub_00246218(ctx, ram);
            int branch_taken3 = 1;
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
            if ((branch_taken3 != 0)) goto label_00175194;
            bnel_delay5:
            ctx->SetS32(2, 1);
            label_0017515C:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 48);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
            ctx->SetS32(5, 48);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)ctx->GetU32(3));
            // The table pointer is the word at offset 80 of the object; the entry's first halfword
            // is added to the object address to form register 4, and the following word is the
            // call target.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)));
            uint apply_relocs_tmp_value = ctx->GetU32(3);
            ctx->SetU64(31, 1764556);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value, ctx, ram);
            int j_target = 1;
            // -1 is the value returned from this path.
            ctx->SetS32(2, -1);
            if ((j_target != 0)) goto label_001751F0;
            bnel_delay2:
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
            label_00175194:
            ctx->SetS32(19, 1);
            bool bnel_cond3 = !(ctx->GetU64(2) == ctx->GetU64(19));
            // For a mode byte other than 1, the local slot is zeroed and control goes to
            // bnel_delay11, which fills it.
            if (!bnel_cond3) goto bnel_fallthrough11;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            goto bnel_delay11;
            bnel_fallthrough11:
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2));
            ctx->SetS32(2, (int)((uint)(ctx->GetS32(2)) >> 1));
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool bne_cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (bne_cond) goto label_001751F0;
            // A nonzero word at offset 192 of the object found at offset 236 also ends with a
            // return of 1.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 192)));
            bool bne_cond2 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(2, 1);
            if (bne_cond2) goto label_001751F0;
            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0));
            // When the signed halfword at offset 1356 already equals the record's byte at offset
            // 0, sub_001DD9B8 is skipped; otherwise it is called with the object and 2.
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 1356));
            bool beq_cond2 = ctx->GetU64(2) == ctx->GetU64(6);
            if (beq_cond2) goto beq_delay5;
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1764644);
            ctx->SetS32(5, 2);
            sub_001DD9B8(ctx, ram);
            beq_delay5:
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520)));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92)));
            uint apply_relocs_tmp_value2 = ctx->GetU32(2);
            ctx->SetU64(31, 1764668);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value2, ctx, ram);
            int j_target2 = 1;
            // Register 16 is restored here because label_00175300 restores only the remaining
            // registers.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            if ((j_target2 != 0)) goto label_00175300;
            bnel_delay11:
            ctx->SetU64(31, 1764684);
            // sub_001DEA18 receives zero in register 4 here; on the later paths it receives the
            // object held in the local slot.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001DEA18(ctx, ram);
            ctx->SetU64(31, 1764692);
            // The slot is zeroed before sub_001DE9F0 runs and then overwritten with that call's
            // result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            sub_001DE9F0(ctx, ram);
            // The mode byte is read once more: 0 calls sub_00246218, 2 calls sub_00246200, and any
            // other value goes to the failure path at bnel_delay12.
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 1));
            bool bne_cond3 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(2)));
            if (bne_cond3) goto bnel_delay13;
            ctx->SetS32(2, 2);
            bool bnel_cond4 = !(ctx->GetU64(3) == ctx->GetU64(2));
            // The failure address is built from register 2 on this path, so 5308416 goes into
            // register 2 rather than register 4.
            ctx->SetS32(2, 5308416);
            if (bnel_cond4) goto bnel_delay12;
            ctx->SetU64(31, 1764724);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
            sub_00246200(ctx, ram);
            int branch_taken4 = 1;
            // Register 7 gets the object from the local slot; the next two table calls are made on
            // it.
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if ((branch_taken4 != 0)) goto label_001753C8;
            bnel_delay13:
            ctx->SetU64(31, 1764740);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16)));
            sub_00246218(ctx, ram);
            int branch_taken5 = 1;
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            if ((branch_taken5 != 0)) goto label_001753C8;
            bnel_delay12:
            ctx->SetS32(3, 48);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294945024u, ctx->GetU32(19));
            ctx->SetS32(5, 48);
            int branch_taken6 = 1;
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
            if ((branch_taken6 != 0)) goto label_00175378;
            label_001753C8:
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, 304);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
            uint apply_relocs_tmp_value3 = ctx->GetU32(2);
            ctx->SetU64(31, 1764796);
            ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value3, ctx, ram);
            // Entry 32 of the slot object's table receives the record's byte at offset 0; a zero
            // result leads to the failure path with code 49.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            ctx->SetZ32(5, Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 32));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 36)));
            uint apply_relocs_tmp_value4 = ctx->GetU32(2);
            ctx->SetU64(31, 1764824);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value4, ctx, ram);
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            bool bne_cond4 = !(ctx->GetU64(5) == ctx->GetU64(0));
            ctx->SetS32(4, 5308416);
            if (bne_cond4) goto label_00175390;
            // Code 49 tells this failure apart from the 48 written on the mode-byte paths; both
            // continue at label_00175378.
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 49);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
            ctx->SetS32(5, 49);
            label_00175378:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)));
            uint apply_relocs_tmp_value5 = ctx->GetU32(3);
            ctx->SetU64(31, 1764876);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value5, ctx, ram);
            ctx->SetU64(31, 1764884);
            // After the failure call, the slot object is passed to sub_001DEA18 and the slot is
            // cleared before -1 is returned.
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_001DEA18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            int j_target3 = 1;
            ctx->SetS32(2, -1);
            if ((j_target3 != 0)) goto label_001751F0;
            label_00175390:
            ctx->SetZ32(6, Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2));
            ctx->SetU64(2, ctx->GetU64(6) & 1);
            bool beq_cond3 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(6) >> 1);
            if (beq_cond3) goto label_001753E4;
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192));
            int branch_taken7 = 1;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196)));
            if ((branch_taken7 != 0)) goto label_00175424;
            label_001753E4:
            ctx->SetU64(2, ctx->GetU64(2) & 1);
            bool beq_cond4 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520)));
            if (beq_cond4) goto label_001753DC;
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188)));
            uint apply_relocs_tmp_value6 = ctx->GetU32(2);
            ctx->SetU64(31, 1764964);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value6, ctx, ram);
            // Only entry 184 can make the function return 0: a zero result passes the slot object
            // to sub_001DEA18 and returns 0, while a nonzero one joins label_00175418 and returns
            // 1.
            bool beq_cond5 = ctx->GetU64(2) == ctx->GetU64(0);
            if (!beq_cond5) goto label_00175418;
            ctx->SetU64(31, 1764980);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_001DEA18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            int j_target5 = 1;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if ((j_target5 != 0)) goto label_001751F0;
            label_001753DC:
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 176));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 180)));
            label_00175424:
            uint apply_relocs_tmp_value7 = ctx->GetU32(3);
            ctx->SetU64(31, 1765012);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value7, ctx, ram);
            label_00175418:
            ctx->SetU64(31, 1765020);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0)));
            sub_001DEA18(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU64(0)));
            ctx->SetS32(2, 1);
            label_001751F0:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
            label_00175300:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 96);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


        /// <summary>
        /// Arguments sit as in sub_001AEC30: object in register 4 (kept in 16), second object in 5
        /// (kept in 18), record in 6 (kept in 17); the frame is 80 bytes with register 31 at offset
        /// 0.
        /// </summary>
        public static unsafe void sub_001AEEC0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001AEEC0, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 1765096);
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            // sub_001AEAD0 receives the three arguments unchanged; its result, kept in register
            // 19, later chooses between the counter path and the hand-off to sub_001AEFD0.
            sub_001AEAD0(ctx, ram);
            // The signed index at offset 0 of the record must lie in 0 to limit-1, where the limit
            // is the byte at offset 7 of the register-5 object; with limit 4, indices 0 to 3 pass,
            // while -1 or 4 fail.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0));
            bool bgtz_cond = ctx->GetS64(3) < 0;
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            if (bgtz_cond) goto label_001752D8;
            ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 7));
            ctx->SetU64(2, (ulong)(ctx->GetS64(3) < ctx->GetS64(2) ? 1 : 0));
            if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto label_00175338;
            label_001752D8:
            ctx->SetS32(4, 5308416);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024u, ctx->GetU32(2));
            ctx->SetS32(3, 8);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80)));
            ctx->SetS32(5, 8);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 72, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60)));
            uint apply_relocs_tmp_value = ctx->GetU32(3);
            ctx->SetU64(31, 1765172);
            ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(apply_relocs_tmp_value, ctx, ram);
            int j_target = 1;
            ctx->SetS32(2, -1);
            if ((j_target != 0)) goto label_00175458;
            label_00175338:
            ctx->SetU64(31, 1765188);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // sub_001E38C8 returns the base of an array of 16-bit entries; the index is doubled
            // into a byte offset, so index 3 addresses base + 6.
            sub_001E38C8(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(3, (int)((uint)(ctx->GetS32(3)) << 1));
            // A nonzero sub_001AEAD0 result goes to label_001753F4; otherwise the 16-bit entry is
            // examined.
            bool beq_cond = !(ctx->GetU64(19) == ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(3));
            if (beq_cond) goto label_001753F4;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            bool bne_cond = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The same halfword is read signed to test for zero and unsigned for the decrement at
            // label_0017538C.
            ctx->SetZ32(3, Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 0));
            if (bne_cond) goto label_0017538C;
            // Zero entry: register 16 is advanced by 132 so both calls get the sub-object at that
            // offset with 8; the epilogue restores register 16 from the frame.
            ctx->SetS32(16, ctx->GetS32(16) + 132);
            ctx->SetS32(5, 8);
            ctx->SetU64(31, 1765232);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0));
            // -65 has every bit set except bit 6, so the AND clears only that bit of the halfword
            // read through sub_00215868's returned pointer; e.g. 200 becomes 136. The value goes
            // to sub_00215D90, then 1 is returned.
            ctx->SetS32(6, -65);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, 8);
            ctx->SetU64(31, 1765256);
            ctx->SetU64(6, ctx->GetU64(3) & ctx->GetU64(6));
            sub_00215D90(ctx, ram);
            int j_target2 = 1;
            ctx->SetS32(2, 1);
            if ((j_target2 != 0)) goto label_00175458;
            label_0017538C:
            ctx->SetS32(3, (ctx->GetS32(3) + -1));
            ctx->SetS32(2, 2);
            int j_target3 = 1;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(6) + 0, (ushort)ctx->GetU32(3));
            if ((j_target3 != 0)) goto label_00175458;
            label_001753F4:
            ctx->SetS32(7, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 2));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1765300);
            ctx->SetU64(7, (ulong)(ctx->GetU64(0) < ctx->GetU64(7) ? 1 : 0));
            sub_001AEFD0(ctx, ram);
            label_00175458:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }


    }
}
