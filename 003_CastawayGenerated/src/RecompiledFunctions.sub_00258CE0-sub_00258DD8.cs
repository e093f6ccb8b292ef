/*
 * Two MIPS routines each operate on an object pointer passed in R4 and a record pointer passed in
 * R5, keeping guest registers in CpuContext and guest memory in ram. Each saves callee-saved
 * registers and R31 in an 80-byte stack frame and calls sub_0025C5E0 with object+88 and the
 * record. Each also passes the record's first word, together with one global word, to lookup
 * routines. sub_00258CE0 clears and rebuilds the handle at object+96 and the value at object+84,
 * then returns in R2 whether object+84 is nonzero. sub_00258DD8 instead makes up to three indirect
 * calls through a table reached from a lookup result, fills object+84 and object+4, and returns 1
 * or 0.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Tears down the object's handle if object+8 is set, builds a new one (with a fallback
        /// when the first attempt gives zero), and returns R2 = 1 only when object+84 ends nonzero.
        /// </summary>
        public static void sub_00258CE0(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x258CE0, ctx, ram)) return;
            // R29 is the MIPS stack pointer: R16 to R19 are saved at +64 down to +16 and R31 at
            // +0, mirroring the restores at the end.
            ctx->SetS32(R.R29, (ctx->GetS32(R.R29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 64, ctx->GetVec(R.R16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 48, ctx->GetVec(R.R17));
            // Adding R0, which always reads zero, is a register move; R16 keeps the object pointer
            // across calls, as R17 does with the record pointer from R5.
            ctx->SetU64(R.R16, ctx->GetU64(R.R4) + (ulong)(ctx->GetU64(R.R0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 32, ctx->GetVec(R.R18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 16, ctx->GetVec(R.R19));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.R29), ctx->GetU64(R.R31));
            // A nonzero word at object+8 means existing state is torn down first; zero skips the
            // teardown.
            ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 8)));
            bool isEmpty = ctx->GetU64(R.R2) == (ulong)(ctx->GetU64(R.R0));
            ctx->SetU64(R.R17, ctx->GetU64(R.R5) + (ulong)(ctx->GetU64(R.R0)));
            if (!isEmpty)
            {
                // A nonzero handle at object+96 is passed in R4 to sub_004525B8 before being
                // cleared; a zero handle is simply rewritten as zero.
                ctx->SetS32(R.R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 96)));
                if (ctx->GetU64(R.R4) == (ulong)(ctx->GetU64(R.R0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 96, ctx->GetU32(R.R0));
                }
                else
                {
                    // R31 is loaded with a return address before each call, as the MIPS calling
                    // convention does.
                    ctx->SetU64(R.R31, 2460956UL);
                    sub_004525B8(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 96, ctx->GetU32(R.R0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 96, ctx->GetU32(R.R0));
                }
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 8, ctx->GetU32(R.R0));
            }
            // R19 holds 5308416, and adding 4294944412u wraps in 32-bit arithmetic to subtract
            // 22884, so the global word is read from 5285532.
            ctx->SetS32(R.R19, 5308416);
            ctx->SetS32(R.R5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R17))));
            ctx->SetU64(R.R31, 2460988UL);
            ctx->SetS32(R.R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R19) + 4294944412u)));
            // sub_0021FD00 receives that global word and the record's first word; its result is
            // kept in R18 and passed to sub_00250800, whose result becomes the new object+96.
            sub_0021FD00(ctx, ram);
            ctx->SetU64(R.R18, ctx->GetU64(R.R2) + (ulong)(ctx->GetU64(R.R0)));
            ctx->SetU64(R.R31, 2461000UL);
            ctx->SetU64(R.R4, ctx->GetU64(R.R18) + (ulong)(ctx->GetU64(R.R0)));
            sub_00250800(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 96, ctx->GetU32(R.R2));
            ctx->SetS32(R.R4, (int)(ctx->GetS32(R.R16) + 88));
            ctx->SetU64(R.R31, 2461016UL);
            ctx->SetU64(R.R5, ctx->GetU64(R.R17) + (ulong)(ctx->GetU64(R.R0)));
            sub_0025C5E0(ctx, ram);
            ctx->SetS32(R.R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 96)));
            bool hasEntry = true;
            // When a handle exists, only the record's halfword at +4, zero-extended, is loaded
            // into R5 for the final call; otherwise the fallback below builds the handle.
            if (ctx->GetU64(R.R3) != (ulong)(ctx->GetU64(R.R0)))
            {
                ctx->SetZ32(R.R5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R17) + 4));
            }
            else
            {
                // Fallback: the same global and record word go to sub_0021D8E8, the result's +8
                // pointer is followed to its word at +12, and that word is passed with address
                // 5805960 (5832704 minus 26744) to sub_0040D9C0.
                ctx->SetS32(R.R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R19) + 4294944412u)));
                ctx->SetU64(R.R31, 2461040UL);
                ctx->SetS32(R.R5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R17))));
                sub_0021D8E8(ctx, ram);
                ctx->SetS32(R.R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R2) + 8)));
                ctx->SetS32(R.R4, 5832704);
                ctx->SetS32(R.R4, (int)(ctx->GetS32(R.R4) + -26744));
                ctx->SetU64(R.R31, 2461060UL);
                ctx->SetS32(R.R5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R3) + 12)));
                sub_0040D9C0(ctx, ram);
                // The fallback handle is stored in object+96 and passed, with the R18 value from
                // sub_0021FD00, to sub_00250808.
                ctx->SetU64(R.R5, ctx->GetU64(R.R2) + (ulong)(ctx->GetU64(R.R0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 96, ctx->GetU32(R.R2));
                ctx->SetU64(R.R31, 2461076UL);
                ctx->SetU64(R.R4, ctx->GetU64(R.R18) + (ulong)(ctx->GetU64(R.R0)));
                sub_00250808(ctx, ram);
                ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 96)));
                // A still-zero handle clears object+84 so the routine returns 0; object+8 is zero
                // on this path either way.
                if (ctx->GetU64(R.R2) == (ulong)(ctx->GetU64(R.R0)))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 84, ctx->GetU32(R.R0));
                    hasEntry = false;
                }
                else
                {
                    ctx->SetZ32(R.R5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R17) + 4));
                }
            }
            if (hasEntry)
            {
                // sub_00451028 gets the handle in R4 and the halfword in R5; its result becomes
                // object+84.
                ctx->SetU64(R.R31, 2461100UL);
                ctx->SetS32(R.R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 96)));
                sub_00451028(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 84, ctx->GetU32(R.R2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R16) + 8, ctx->GetU32(R.R0));
            }
            // object+84 is read while R16 still holds the object pointer; the unsigned test 0 <
            // value then gives 1 for any nonzero word, for example 0x80 gives 1, and 0 for zero.
            ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 84)));
            ctx->SetVec(R.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 64));
            ctx->SetVec(R.R17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 48));
            ctx->SetU64(R.R2, (ulong)(ctx->GetU64(R.R0) < ctx->GetU64(R.R2) ? 1 : 0));
            ctx->SetVec(R.R18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 32));
            ctx->SetVec(R.R19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 16));
            ctx->SetU64(R.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.R29)));
            ctx->SetS32(R.R29, (ctx->GetS32(R.R29) + 80));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(R.R31)));
            return;
        }

        /// <summary>
        /// Runs up to three indirect calls for the record; returns R2 = 1 when all ran, or 0 when
        /// the lookup or the first call gives zero, leaving object+4, +8 and +84 untouched.
        /// </summary>
        public static void sub_00258DD8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x258DD8, ctx, ram)) return;
            ctx->SetS32(R.R29, (ctx->GetS32(R.R29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 48, ctx->GetVec(R.R17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 32, ctx->GetVec(R.R18));
            // R17 keeps the record pointer and R18 the object pointer; R5 still holds the record
            // when sub_0025C5E0 gets object+88.
            ctx->SetU64(R.R17, ctx->GetU64(R.R5) + (ulong)(ctx->GetU64(R.R0)));
            ctx->SetU64(R.R18, ctx->GetU64(R.R4) + (ulong)(ctx->GetU64(R.R0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(R.R29) + 64, ctx->GetVec(R.R16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(R.R29) + 16, ctx->GetU64(R.R31));
            ctx->SetU64(R.R31, 2461180UL);
            ctx->SetS32(R.R4, (int)(ctx->GetS32(R.R18) + 88));
            sub_0025C5E0(ctx, ram);
            // Same global address as in sub_00258CE0: 5308416 plus the wrapping offset, which is
            // 5285532.
            ctx->SetS32(R.R3, 5308416);
            ctx->SetS32(R.R5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R17))));
            ctx->SetU64(R.R31, 2461196UL);
            ctx->SetS32(R.R4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R3) + 4294944412u)));
            sub_0021D8E8(ctx, ram);
            ctx->SetU64(R.R16, ctx->GetU64(R.R2) + (ulong)(ctx->GetU64(R.R0)));
            // R16 holds the lookup result; zero skips all work and returns 0.
            bool isMissing = ctx->GetU64(R.R16) == (ulong)(ctx->GetU64(R.R0));
            // R5 is built in two steps, the upper constant and then an OR with 16726 in the low 16
            // bits, as a 32-bit immediate is assembled in MIPS code.
            ctx->SetS32(R.R5, 1112014848);
            bool succeeded = false;
            if (!isMissing)
            {
                // The word at result+12 points to a table; each entry used pairs a signed halfword
                // added to R16 to form R4 with a following word used as the call target, here
                // +128/+132, with R6 holding the record's signed halfword and R7 zero.
                ctx->SetS32(R.R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 12)));
                ctx->SetS32(R.R6, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R17) + 4)));
                ctx->SetU64(R.R5, ctx->GetU64(R.R5) | 16726);
                ctx->SetS32(R.R4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R3) + 128)));
                ctx->SetU64(R.R7, ctx->GetU64(R.R0) + (ulong)(ctx->GetU64(R.R0)));
                ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R3) + 132)));
                uint jmp__000__001 = (uint)(ctx->GetU32(R.R2));
                ctx->SetU64(R.R31, 2461240UL);
                ctx->SetS32(R.R4, (ctx->GetS32(R.R16) + ctx->GetS32(R.R4)));
                RuntimeDispatcher.CallIndirect(jmp__000__001, ctx, ram);
                // A zero result ends the routine with 0; R5 is loaded first so the second call
                // receives the result.
                ctx->SetU64(R.R17, ctx->GetU64(R.R2) + (ulong)(ctx->GetU64(R.R0)));
                bool noResult = ctx->GetU64(R.R17) == (ulong)(ctx->GetU64(R.R0));
                ctx->SetU64(R.R5, ctx->GetU64(R.R17) + (ulong)(ctx->GetU64(R.R0)));
                if (!noResult)
                {
                    // The result's word at +4 becomes object+84, and object+8 is cleared before
                    // the second call through entry +160/+164 with R6 = object+12.
                    ctx->SetS32(R.R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R17) + 4)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R18) + 8, ctx->GetU32(R.R0));
                    ctx->SetS32(R.R6, (int)(ctx->GetS32(R.R18) + 12));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(R.R18) + 84, ctx->GetU32(R.R3));
                    ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 12)));
                    ctx->SetS32(R.R4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R2) + 160)));
                    ctx->SetS32(R.R3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R2) + 164)));
                    uint jmp__001__002 = (uint)(ctx->GetU32(R.R3));
                    ctx->SetU64(R.R31, 2461288UL);
                    ctx->SetS32(R.R4, (ctx->GetS32(R.R16) + ctx->GetS32(R.R4)));
                    RuntimeDispatcher.CallIndirect(jmp__001__002, ctx, ram);
                    ctx->SetS32(R.R7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R16) + 12)));
                    ctx->SetU64(R.R5, ctx->GetU64(R.R17) + (ulong)(ctx->GetU64(R.R0)));
                    // A halfword at the frame base is zeroed and its address passed in R6 to the
                    // third call, entry +176/+180; bytes +0 to +15 are free because R31 is saved
                    // at +16.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(R.R29), (ushort)ctx->GetU32(R.R0));
                    ctx->SetU64(R.R6, ctx->GetU64(R.R29) + (ulong)(ctx->GetU64(R.R0)));
                    ctx->SetS32(R.R4, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R7) + 176)));
                    ctx->SetS32(R.R2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(R.R7) + 180)));
                    uint jmp__002__003 = (uint)(ctx->GetU32(R.R2));
                    ctx->SetU64(R.R31, 2461320UL);
                    ctx->SetS32(R.R4, (ctx->GetS32(R.R16) + ctx->GetS32(R.R4)));
                    RuntimeDispatcher.CallIndirect(jmp__002__003, ctx, ram);
                    // The halfword is copied to object+4, so it stays 0 there if the callee leaves
                    // it unwritten; sign extension does not matter since only 16 bits are stored.
                    ctx->SetS32(R.R3, (int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(R.R29))));
                    ctx->SetS32(R.R2, 1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(R.R18) + 4, (ushort)ctx->GetU32(R.R3));
                    succeeded = true;
                }
            }
            if (!succeeded)
            {
                // Both failure paths return 0 in R2.
                ctx->SetU64(R.R2, ctx->GetU64(R.R0) + (ulong)(ctx->GetU64(R.R0)));
            }
            ctx->SetVec(R.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 64));
            ctx->SetVec(R.R17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 48));
            ctx->SetVec(R.R18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(R.R29) + 32));
            ctx->SetU64(R.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(R.R29) + 16));
            ctx->SetS32(R.R29, (ctx->GetS32(R.R29) + 80));
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(R.R31)));
            return;
        }
    }
}
