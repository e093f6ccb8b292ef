/*
 * Decodes two code bytes of a record into (kind, index) pairs, using an emulated CPU context and
 * guest RAM. The record pointer arrives in register 6 and an object pointer in register 4. Each
 * pair goes to sub_00235968, which writes a 16-bit value into the stack frame. Those values are
 * passed to sub_00100B20 together with a signed byte, a 32-bit word and a shared pointer that is
 * created lazily and cached in guest memory. A result of -1 sets a global word and makes an
 * indirect call through a table reached from the object; a result of 1 with a zero byte at record
 * +4 decodes a third pair for sub_00235968 and sub_00238860. The sub_00100B20 result returns in
 * register 2 after callee-saved registers 16 to 21 and 31 are restored.
 */
using Castaway.Core;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Arguments follow the register convention: register 4 holds the object and register 6 the
        /// record, and register 2 carries the result back to the caller through the dispatcher.
        /// </summary>
        public static unsafe void sub_0023CC68(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports that it handled this entry address, the whole body is
            // skipped, including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0023CC68, ctx, ram)) return;
            // Reserves a 144-byte frame: registers 16 to 21 are saved as 128-bit values at offsets
            // 48 to 128 and the return address at 32, while offsets 0 to 20 hold scratch halfwords
            // and words used as call outputs.
            ctx->SetS32(29, ctx->GetS32(29) + -144);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18));
            // Adding register 0, which is zero, makes this a plain copy: callee-saved register 17
            // keeps the record pointer and register 18 the object pointer across all later calls.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            // Record byte +6 is the first code to decode; byte +4 is sign-extended for
            // sub_00100B20, and the word at +0 is the default third argument for that call.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 6u));
            ctx->SetS32(21, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));
            // The test uses the byte just loaded; the load of register 19 below runs on both
            // paths.
            bool b_001513 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (!b_001513)
            {
                // Code 0 maps to kind 3 with index 11.
                ctx->SetS32(2, 3);
                int c_10 = 1;
                ctx->SetS32(3, 11);
                // The flag is always 1, so this jump is unconditional; the assignments before it
                // run first.
                if (c_10 != 0)
                    goto loc_235A34;
            }

            // Code 1 maps to kind 10 with index 0; register 4 is preset to code-2 for the first
            // range test.
            ctx->SetS32(2, 1);
            bool d_001522 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, ctx->GetS32(3) + -2);
            if (!d_001522)
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
                int e_11 = 1;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                if (e_11 != 0)
                    goto loc_235A6C;
            }

            // Masking to 8 bits and testing below 8 accepts codes 2 to 9; codes 0 and 1 were
            // handled already, so code-2 is never negative here. For example, code 5 gives kind 8
            // and index 3, written by the shared stores after this block.
            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
            bool f_001547 = !(ctx->GetU64(2) == ctx->GetU64(0));
            // The kind is set before the test so that the shared stores pick up 8 when this range
            // matched.
            ctx->SetS32(2, 8);
            if (!f_001547)
            {
                // Codes 10 to 17 give kind 25 with index code-10.
                ctx->SetS32(4, ctx->GetS32(3) + -10);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                bool g_001564 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 25);
                if (!g_001564)
                {
                    // Codes 18 to 25 give kind 9 with index code-18; any other code jumps to the
                    // fallback.
                    ctx->SetS32(4, ctx->GetS32(3) + -18);
                    ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                    ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                    bool h_10 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 9);
                    if (h_10)
                        goto loc_235A2C;
                }
            }

            // Shared store for the three ranged kinds: the index from register 4 goes to sp+2 and
            // the kind to sp+0.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(4));
            int i_12 = 1;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            if (i_12 != 0)
                goto loc_235A6C;

        // Fallback for codes 26 to 255: kind 7 with index code-126, so code 130 gives 4 and code
        // 30 gives -96, kept as a 16-bit value.
        loc_235A2C:
            ctx->SetS32(3, ctx->GetS32(3) + -126);
            ctx->SetS32(2, 7);
        // Code 0 and the fallback store their pair here; the other cases wrote theirs before
        // jumping past.
        loc_235A34:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(3));
        loc_235A6C:
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            ctx->SetS32(9, ctx->GetS32(29) + 4);
            // Records the guest return address before the direct call, as each call site below
            // does.
            ctx->SetU64(31, 2346308UL);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            // The output at sp+4 is sign-extended into callee-saved register 20, the fourth
            // argument for sub_00100B20; record byte +5 is the second code, decoded below by the
            // same range steps.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 5u));
            ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
            bool j_001587 = !(ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(20, ctx->GetS32(2) >> 16);
            if (!j_001587)
            {
                ctx->SetS32(2, 3);
                int k_11 = 1;
                ctx->SetS32(3, 11);
                if (k_11 != 0)
                    goto loc_235ACC;
            }

            ctx->SetS32(2, 1);
            bool l_001596 = !(ctx->GetU64(3) == ctx->GetU64(2));
            ctx->SetS32(4, ctx->GetS32(3) + -2);
            if (!l_001596)
            {
                ctx->SetS32(2, 10);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
                int m_11 = 1;
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                if (m_11 != 0)
                    goto loc_235B04;
            }

            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
            bool n_001614 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 8);
            if (!n_001614)
            {
                ctx->SetS32(4, ctx->GetS32(3) + -10);
                ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                bool o_001631 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 25);
                if (!o_001631)
                {
                    ctx->SetS32(4, ctx->GetS32(3) + -18);
                    ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                    ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                    bool p_11 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, 9);
                    if (p_11)
                        goto loc_235AC4;
                }
            }

            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(4));
            int q_11 = 1;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            if (q_11 != 0)
                goto loc_235B04;

        loc_235AC4:
            ctx->SetS32(3, ctx->GetS32(3) + -126);
            ctx->SetS32(2, 7);
        loc_235ACC:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(3));
        loc_235B04:
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(6, ctx->GetS32(6) >> 16);
            ctx->SetS32(9, ctx->GetS32(29) + 4);
            // The second call reuses sp+4 as its output, overwriting the first value, which is
            // already held in register 20.
            ctx->SetU64(31, 2346492UL);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 7u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            bool r_11 = ctx->GetU64(2) == ctx->GetU64(0);
            // The second output is copied to sp+16, whose address becomes the fifth argument for
            // sub_00100B20 and whose value is reread on the success path.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16u, (ushort)ctx->GetU32(3));
            if (!r_11)
            {
                // When bit 0 of record byte +7 is set, the default word is replaced: the halfword
                // at object +114 fills the high 16 bits and the one at +116 the low 16 bits. For
                // example, 0x0002 and 0x8001 give 0x00028001; the low half is zero-extended, so it
                // never clobbers the high half.
                ctx->SetS32(19, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 114u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 116u));
                ctx->SetS32(19, (int)ctx->GetU32(19) << 16);
                ctx->SetU64(19, ctx->GetU64(19) | ctx->GetU64(2));
            }

            // The word at 4784128+7808 caches a shared pointer, and a non-zero value is used
            // directly.
            ctx->SetS32(16, 4784128);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7808u));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7808u));
            }
            else
            {
                // On first use, sub_003C03B0 is called with 952 and its result goes to
                // sub_00100100, whose result is stored in the cache slot and reread. If that
                // result is zero, the slot stays empty and creation repeats on the next call.
                ctx->SetU64(31, 2346552UL);
                ctx->SetS32(4, 952);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(31, 2346560UL);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00100100(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 7808u, (uint)ctx->GetU32(2));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 7808u));
            }

            // Arguments for sub_00100B20 are the cached pointer, the signed record byte +4, the
            // default or rebuilt word, the first decoded output, and the address sp+16.
            ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2346592UL);
            ctx->SetS32(8, ctx->GetS32(29) + 16);
            sub_00100B20(ctx, ram);
            // The result is kept in callee-saved register 19 and becomes the return value; -1
            // takes the else branch.
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, -1);
            if (!(ctx->GetU64(19) == ctx->GetU64(2)))
            {
                ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 4u));
            }
            else
            {
                ctx->SetS32(3, 5308416);
                ctx->SetS32(2, 1);
                // The 32-bit unsigned addition wraps, so 1 is written to the global word at
                // 5308416 - 22272.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294945024u, (uint)ctx->GetU32(2));
                ctx->SetU64(31, 2346628UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // sub_001024E8 is called with the cached pointer, and its result is stored as a
                // halfword at object +72.
                sub_001024E8(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 72u, (ushort)ctx->GetU32(2));
                // Register 4 still holds the cached pointer for the second sub_001024E8 call. The
                // word at object +80 points to a table: the signed halfword at table +56 is added
                // to the object address to form the first argument, and the word at table +60 is
                // the call target.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 56u));
                ctx->SetS32(16, ctx->GetS32(16) + 56);
                ctx->SetU64(31, 2346656UL);
                ctx->SetS32(17, ctx->GetS32(18) + ctx->GetS32(17));
                sub_001024E8(ctx, ram);
                // The second sub_001024E8 result, sign-extended from 16 bits, becomes the second
                // argument of the indirect call.
                ctx->SetS32(2, (int)ctx->GetU32(2) << 16);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                ctx->SetS32(5, ctx->GetS32(2) >> 16);
                uint s_10 = ctx->GetU32(3);
                ctx->SetU64(31, 2346676UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                RuntimeDispatcher.CallIndirect(s_10, ctx, ram);
                // After the indirect call, this path always returns -1.
                int t_12 = 1;
                ctx->SetS32(2, -1);
                if (t_12 != 0)
                    goto loc_235EC4;
            }

            // Register 2 holds the signed record byte +4 here; it is set to the result before each
            // test, so it is the return value whenever the extra work is skipped.
            bool u_001722 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            if (!u_001722)
            {
                // The extra work runs only when record byte +4 is zero and the result equals 1.
                ctx->SetS32(2, 1);
                bool v_10 = !(ctx->GetU64(19) == ctx->GetU64(2));
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!v_10)
                {
                    // Record byte +5 is decoded again into the stack pair. The word at sp+20 is
                    // zeroed before its address is passed as an output pointer, and the signed
                    // sp+16 value is held in register 17 for the last call.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 5u));
                    ctx->SetS32(17, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16u));
                    bool w_001741 = !(ctx->GetU64(3) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU32(0));
                    if (!w_001741)
                    {
                        ctx->SetS32(2, 3);
                        int x_12 = 1;
                        ctx->SetS32(3, 11);
                        if (x_12 != 0)
                            goto loc_235E38;
                    }

                    ctx->SetS32(2, 1);
                    bool y_11 = !(ctx->GetU64(3) == ctx->GetU64(2));
                    ctx->SetS32(4, ctx->GetS32(3) + -2);
                    if (!y_11)
                    {
                        ctx->SetS32(2, 10);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(0));
                        int z_15 = 1;
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                        if (z_15 != 0)
                            goto loc_235E70;
                    }

                    ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                    ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                    bool aa_001765 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 8);
                    if (!aa_001765)
                    {
                        ctx->SetS32(4, ctx->GetS32(3) + -10);
                        ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                        ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                        bool ab_001782 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(2, 25);
                        if (!ab_001782)
                        {
                            ctx->SetS32(4, ctx->GetS32(3) + -18);
                            ctx->SetU64(2, ctx->GetU64(4) & 255UL);
                            ctx->SetU64(2, ctx->GetU64(2) < 8UL ? 1UL : 0UL);
                            bool ac_10 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 9);
                            if (ac_10)
                                goto loc_235E30;
                        }
                    }

                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(4));
                    int ad_10 = 1;
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                    if (ad_10 != 0)
                        goto loc_235E70;

                loc_235E30:
                    ctx->SetS32(3, ctx->GetS32(3) + -126);
                    ctx->SetS32(2, 7);
                loc_235E38:
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2u, (ushort)ctx->GetU32(3));
                loc_235E70:
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                    // Register 16 holds sp+20 across both calls because it is callee-saved. The
                    // object, kind and index are reloaded before the second call, so it sees the
                    // same values whatever the first call leaves in those registers.
                    ctx->SetS32(16, ctx->GetS32(29) + 20);
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2346892UL);
                    ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
                    // This call gets sp+20 as its pointer and zeros in registers 8 to 10.
                    sub_00235968(ctx, ram);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 2u));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                    ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)ctx->GetU32(6) << 16);
                    ctx->SetU64(8, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2346924UL);
                    ctx->SetS32(6, ctx->GetS32(6) >> 16);
                    // sub_00238860 gets the same object, kind, index and sp+20, plus the sp+16
                    // value in register 8.
                    sub_00238860(ctx, ram);
                    // Restores the return value from register 19, which is 1 on this path.
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }

        loc_235EC4:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 144);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
