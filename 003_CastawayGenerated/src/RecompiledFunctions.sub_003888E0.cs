/*
 * Reads a pointer table and, when register 5 holds a value below 4, fills in or updates a record
 * on the object found at offset 76 of the first argument (register 4). The table element chosen
 * goes on only when its first word has bit 4 set and its top seven bits equal 36. A missing record
 * is created through sub_003AD6B8, sub_00364288 and sub_00389938. An existing one takes only the
 * fields that differ from their default markers. Then the record's counted pointer is swapped, and
 * flag bits in the object's word at offset 108 are set from element fields 40, 44 and 48.
 */
namespace Castaway.Generated
{
    using System.Runtime.Intrinsics;
    using Castaway.Core;

    // Source: subroutine_sub_003888E0 @ 003888E0
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_003888E0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true for this entry address, the function returns at once,
            // before the stack frame is built, so nothing needs restoring.
            if (RuntimeDispatcher.CheckEntry(0x003888E0, ctx, ram))
            {
                return;
            }
            // Reserves a 112-byte frame. The saves below and the restores near the end use the
            // same offsets: 0 for register 31 and 16 through 96 for registers 16 to 21. Any offset
            // change has to be made in both places.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
            // Adding register 0, the zero register, is a plain copy. The first argument is kept in
            // register 6 because register 4 is reused before offset 76 is read from it.
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            // Registers 16 to 21 are saved as full 128-bit values because the body below
            // overwrites 16, 17, 18, 19, 20 and 21.
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 96)), ctx->GetVec(16));
            // Register 5 becomes 1 when its signed 64-bit value is below 4, else 0. For example, 3
            // gives 1 and 4 gives 0. The test below skips the whole body when the result is 0.
            ctx->SetU64(5, unchecked((ctx->GetS64(5) < 4 ? 1UL : 0UL)));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 80)), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 64)), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 48)), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 32)), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, unchecked((ctx->GetU32(29) + 16)), ctx->GetVec(21));
            {
                bool cond = ctx->GetU64(5) == ctx->GetU64(0);
                // The return address is saved before the branch, so both paths reach the same
                // epilogue with it stored.
                Ps2Memory.Write64(ctx, ram, unchecked((ctx->GetU32(29) + 0)), ctx->GetU64(31));
                if (!cond)
                {
                    // Register 3 gets the word at 0x530000 - 26280, and register 2 is moved to
                    // that same address so that offset 8 from it reads the table base.
                    ctx->SetS32(2, 5439488);
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294941016u))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + -26280));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 8))));
                    // The count is scaled by 4 and added to the base, and the load below subtracts
                    // 4. So register 19 gets element count-1: with count 2, the word at base+4.
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetS32(3) << 2)));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    ctx->SetS32(19, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294967292u))));
                    // Register 4 holds the element's first word. Bit 4 of it must be set, or the
                    // body ends here.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19))));
                    ctx->SetS32(2, unchecked((ctx->GetS32(4) >> 4)));
                    ctx->SetU64(2, unchecked(ctx->GetU64(2) & 1));
                    cond = ctx->GetU64(2) == ctx->GetU64(0);
                    // A logical shift keeps the top 7 bits. For example, 0x48000010 gives 36,
                    // which passes the check below.
                    ctx->SetS32(3, unchecked((int)((uint)ctx->GetU32(4) >>> 25)));
                    if (!cond)
                    {
                        // Register 5 starts at 0 and becomes bit 4 of the element word only when
                        // the top bits equal 36. Bit 4 is already known to be 1 at this point, so
                        // register 5 ends up 1 exactly when both conditions hold.
                        ctx->SetS32(2, 36);
                        cond = !(ctx->GetU64(3) == ctx->GetU64(2));
                        ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!cond)
                        {
                            ctx->SetS32(2, unchecked((ctx->GetS32(4) >> 4)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(2) & 1));
                        }
                        cond = ctx->GetU64(5) == ctx->GetU64(0);
                        ctx->SetS32(3, 5439488);
                        if (!cond)
                        {
                            // Register 18 is the object pointer found at offset 76 of the first
                            // argument. Its word at offset 104 holds the record pointer, or 0 when
                            // there is no record yet.
                            ctx->SetS32(18, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 76))));
                            ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 104))));
                            // A nonzero record pointer takes the update path. Register 2 meanwhile
                            // points at offset 36 inside the chosen element, which is the source
                            // used by both paths.
                            cond = !(ctx->GetU64(17) == ctx->GetU64(0));
                            ctx->SetS32(2, unchecked(ctx->GetS32(19) + 36));
                            if (!cond)
                            {
                                // Calls sub_003AD6B8 with register 4 loaded from 0x530000 - 26344
                                // and register 5 = 32. The value it returns in register 2 is kept
                                // in register 16 as the new record. Every field written below lies
                                // within offsets 0 to 31.
                                ctx->SetS32(2, 5439488);
                                ctx->SetS32(5, 32);
                                ctx->SetU64(31, 3705208UL);
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u))));
                                sub_003AD6B8(ctx, ram);
                                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                                // Register 17 becomes the element's offset-36 area, or 0 when the
                                // element pointer itself is 0. It is passed as the second argument
                                // to sub_00389938.
                                ctx->SetS32(17, unchecked(ctx->GetS32(19) + 36));
                                ctx->SetS32(5, 5111808);
                                if (ctx->GetU64(19) == 0UL)
                                {
                                    ctx->SetU64(17, ctx->GetU64(0));
                                }
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 7592));
                                ctx->SetU64(31, 3705236UL);
                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                sub_00364288(ctx, ram);
                                // The bit pattern 0xBF800000 is -1.0 in single precision. It goes
                                // into field 4. Fields 8, 20, 24 and 28 get -1, field 12 gets 3,
                                // and field 16 gets 2. The update path treats exactly these values
                                // as unset and skips copying them.
                                ctx->SetS32(1, -1082130432);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->SetS32(2, -1);
                                ctx->SetS32(3, 3);
                                ctx->SetS32(6, 2);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 12), ctx->GetU32(3));
                                ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 28), ctx->GetU32(2));
                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 8), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 20), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 24), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 4), ctx->GetFpuBits(0));
                                ctx->SetU64(31, 3705296UL);
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 16), ctx->GetU32(6));
                                // Called with the new record in register 4 and the source area in
                                // register 5. Only after it returns is the record stored at offset
                                // 104 of the object.
                                sub_00389938(ctx, ram);
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(18) + 104)), ctx->GetU32(16));
                                // Field 16 is read back after sub_00389938, and the element's word
                                // at 52 is ORed into it. The result in register 21 is written to
                                // record field 16 after the two paths join.
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 52u))));
                                ctx->SetU64(21, unchecked(ctx->GetU64(3) | ctx->GetU64(2)));
                            }
                            else
                            {
                                // Register 16 gets the element's offset-36 area, or stays 0 when
                                // the element pointer is 0. Register 17 still holds the existing
                                // record.
                                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                                if (ctx->GetU64(19) != 0UL)
                                {
                                    ctx->SetU64(16, unchecked(ctx->GetU64(2)));
                                }
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16))));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 52u))));
                                ctx->SetS32(2, 3);
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))));
                                cond = ctx->GetU64(5) == ctx->GetU64(2);
                                // Register 21 is built from the existing record's field 16 before
                                // that field can be overwritten further down.
                                ctx->SetU64(21, unchecked(ctx->GetU64(4) | ctx->GetU64(3)));
                                // Each copy below is skipped when the source field holds its
                                // creation default: 3 for field 12, -1 in register 20 for fields
                                // 8, 20, 24 and 28, -1.0 for field 4, and 2 for field 16.
                                if (!cond)
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 12), ctx->GetU32(5));
                                }
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8))));
                                ctx->SetS32(20, -1);
                                if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 8), ctx->GetU32(2));
                                }
                                ctx->SetS32(5, 5111808);
                                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                ctx->SetU64(31, 3705384UL);
                                ctx->SetS32(5, unchecked(ctx->GetS32(5) + 7592));
                                // Called with the source area and the fixed address 0x4E0000 +
                                // 7592. A nonzero result in register 2 leads to sub_00364340 with
                                // the record in register 4 and the source area in register 5.
                                sub_00389AB0(ctx, ram);
                                cond = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                if (!cond)
                                {
                                    ctx->SetU64(31, 3705400UL);
                                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                                    sub_00364340(ctx, ram);
                                }
                                // Field 4 is compared as a float with -1.0, so a source value of
                                // -1.0 leaves the record's field 4 unchanged.
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 4u)));
                                ctx->SetS32(1, -1082130432);
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                                if (!ctx->Cop1Condition)
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 4), ctx->GetFpuBits(1));
                                }
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 16u))));
                                ctx->SetS32(2, 2);
                                if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 16), ctx->GetU32(3));
                                }
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20))));
                                if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 20), ctx->GetU32(2));
                                }
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 24))));
                                if (!(ctx->GetU64(2) == ctx->GetU64(20)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 24), ctx->GetU32(2));
                                }
                                ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 28))));
                                if (!(ctx->GetU64(4) == ctx->GetU64(20)))
                                {
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(17) + 28), ctx->GetU32(4));
                                }
                            }
                            // The record is read back from offset 104, so the code from here on
                            // serves both the newly created record and the existing one.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 104u))));
                            ctx->SetS32(2, 4849664);
                            ctx->SetS32(2, unchecked(ctx->GetS32(2) + -2520));
                            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16), ctx->GetU32(21));
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 36u))));
                            // When the element's word at 36 equals the fixed address 0x4A0000 -
                            // 2520, the counter swap is skipped and only word 44 is read.
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
                            }
                            else
                            {
                                // The 16-bit counter at the new target is raised before the old
                                // one is lowered. If both are the same object with count 1, it
                                // goes 1 to 2 to 1 and never reaches 0.
                                ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 0u))));
                                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 104u))));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + 1));
                                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 0), (ushort)(ctx->GetU32(2)));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 0u))));
                                ctx->SetZ32(2, ((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 0u))));
                                ctx->SetS32(2, unchecked(ctx->GetS32(2) + -1));
                                ctx->SetU64(3, unchecked(ctx->GetU64(2) & 65535));
                                cond = !(ctx->GetU64(3) == ctx->GetU64(0));
                                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(5) + 0), (ushort)(ctx->GetU32(2)));
                                // The call happens only when the old target's counter drops to 0
                                // in its low 16 bits. It is made with the old target in register
                                // 5, that target's halfword at offset 4 plus 9 in register 6, and
                                // register 4 loaded from 0x530000 - 26344.
                                if (!cond)
                                {
                                    ctx->SetZ32(6, ((uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(5) + 4u))));
                                    ctx->SetS32(2, 5439488);
                                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4294940952u))));
                                    ctx->SetU64(31, 3705568UL);
                                    ctx->SetS32(6, unchecked(ctx->GetS32(6) + 9));
                                    sub_003AD7F8(ctx, ram);
                                }
                                // Record word 0 is switched to the new target only after the old
                                // target's counter has been handled.
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 36u))));
                                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0), ctx->GetU32(2));
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
                            }
                            // When element word 44 is not -1, the mask 0xFFFF...FFFE clears bit 0
                            // of word 108, and bits 16 and 10 are set. For example, 3 becomes
                            // 0x10402.
                            ctx->SetS32(2, -1);
                            cond = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(4, 65536);
                            if (!cond)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 108u))));
                                ctx->SetS32(3, -65536);
                                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 65534));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(4) | 1024));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(4)));
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(18) + 108)), ctx->GetU32(2));
                            }
                            // An element float at offset 40 equal to -1.0 leaves offset 96 and
                            // word 108 untouched. Register 5 still gets element word 48.
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 40u)));
                            ctx->SetS32(1, -1082130432);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 48u))));
                            }
                            else
                            {
                                // The float is converted to an integer only for the sign test. The
                                // stored value stays the original float unless the conversion
                                // gives 0 or less, in which case 1.0 (0x3F800000) replaces it. For
                                // example, 2.0 is kept and -3.0 becomes 1.0.
                                ctx->SetFpuBits(0, ((uint)Ps2Float.CvtWS(ctx->F[1])));
                                ctx->SetS32(2, unchecked((int)ctx->GetFpuBits(0)));
                                cond = ctx->GetS64(2) > 0;
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 96), ctx->GetFpuBits(1));
                                if (!cond)
                                {
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 96), ctx->GetFpuBits(0));
                                }
                                // Same bit-0 clear as above, but this time bits 16 and 2 are set
                                // (0x10004).
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 108u))));
                                ctx->SetS32(3, -65536);
                                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 65534));
                                ctx->SetS32(4, 65536);
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(4) | 4));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(4)));
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(18) + 108)), ctx->GetU32(2));
                                ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 48u))));
                            }
                            // A value other than 3 in element word 48 is copied to object offset
                            // 60. Word 108 then has bit 0 cleared and bits 17 and 2 set (0x20004).
                            ctx->SetS32(2, 3);
                            cond = ctx->GetU64(5) == ctx->GetU64(2);
                            ctx->SetS32(4, 131072);
                            if (!cond)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 108u))));
                                ctx->SetS32(3, -65536);
                                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 65534));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(3)));
                                ctx->SetU64(4, unchecked(ctx->GetU64(4) | 4));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(4)));
                                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 60), ctx->GetU32(5));
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(18) + 108)), ctx->GetU32(2));
                            }
                            // Word 44 is read again here because register 3 was reused. A value
                            // other than -1 sets bit 10 without clearing any bit.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(19) + 44u))));
                            ctx->SetS32(2, -1);
                            cond = ctx->GetU64(3) == ctx->GetU64(2);
                            ctx->SetS32(3, 5439488);
                            if (!cond)
                            {
                                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 108u))));
                                ctx->SetU64(2, unchecked(ctx->GetU64(2) | 1024));
                                Ps2Memory.Write32(ctx, ram, unchecked((ctx->GetU32(18) + 108)), ctx->GetU32(2));
                            }
                        }
                    }
                }
            }
            // Every exit path, including the early skips, leaves register 2 holding the word at
            // 0x530000 - 21524.
            ctx->SetS32(3, 5439488);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294945772u))));
            // Restores from the same offsets used by the saves at entry, before the frame is
            // released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 80))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 64))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 48))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 32))));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 16))));
            ctx->SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 0))));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
            // Control returns through the dispatcher using the restored register 31 rather than by
            // the C# return alone.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
